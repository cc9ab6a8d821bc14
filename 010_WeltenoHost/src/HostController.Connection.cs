using Welteno.MarketData;
using Welteno.Protocol;

namespace Welteno.Host;

public sealed partial class HostController
{
    /// <summary>
    /// Makes a market connection the current one and starts it: its market events feed the engine,
    /// the demo account's fills, the assistant, the book acts and the tick journal; its contracts
    /// reach the engine and get their feed report; its status is shown and watched; its raw frames
    /// go to the recording. <paramref name="started"/> runs once the connection is in place, before
    /// it logs in (the trading side that rides on it).
    /// </summary>
    private async Task StartConnectionAsync(string mode, IMarketConnection client, Action<IMarketConnection>? started,
        bool allowGatewayRedirect)
    {
        _mode = mode;
        _client = client;
        var md = _marketData = client.Market;
        _mbo = client.DepthByOrder;
        var tally = new FeedTally();
        var engine = _engine;
        md.MarketEventReceived += e =>
        {
            // Events of a connection already replaced are dropped.
            if (!ReferenceEquals(md, _marketData)) return;
            tally.OnEvent(e);
            engine.Process(e);
            Trading.FeedDemo(e);
            Trading.AssistantObserve(e);
            FeedBookActs(e);
            QueueLiveTick(e);
        };
        md.ContractResolved += contract =>
        {
            if (!ReferenceEquals(md, _marketData)) return;
            engine.RegisterContract(contract);
            _log.Log("info", $"contrat {contract.Product} : {contract.Symbol}");
            Ui(() => ((IHistoryHost)this).ContractChanged(contract.Product));
            // The feed is judged once it had time to deliver its first book.
            _ = Task.Delay(FeedTallyDelay).ContinueWith(_ => Ui(() => ReportFeed(tally, md, contract)), TaskScheduler.Default);
        };
        md.ContractReleased += contract =>
        {
            if (ReferenceEquals(md, _marketData)) Ui(() => History.ContractReleased(contract, DateTimeOffset.UtcNow));
        };
        md.StreamInterrupted += symbol => Ui(() => OnBookStale(symbol, "flux interrompu"));
        md.Error += message => _log.Log("warn", $"flux ({mode}) : {message}");
        client.StatusChanged += status => Ui(() =>
        {
            if (!ReferenceEquals(client, _client)) return;
            _log.Log("info", $"connexion {mode} : {status.State} {status.Detail}".TrimEnd());
            OnFeedStatus(client, status);
            SendStatus();
        });
        client.RawFrameReceived += (frame, at) => _recorder?.Append(frame, at);
        started?.Invoke(client);
        // A new feed starts with nothing wanted: the products of the workspace are asked again.
        _wantedKey = "";
        UpdateWanted();
        ApplyMbo();
        await client.StartAsync();
        if (mode == "live" && _store.Get(RecordingAutoKey) == "1") SetRecording(true);
        SendStatus();
    }
}

public sealed partial class HostController
{
    void ITradingHost.StopFeedFor(string loginKey)
    {
        // Without a watched feed on that login there is nothing to stop.
        if (_feed is { } feed && feed.Credentials.LoginKey() == loginKey) StopFeedWatch();
    }
}
