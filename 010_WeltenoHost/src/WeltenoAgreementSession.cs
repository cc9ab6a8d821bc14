using System.Net;
using System.Text.RegularExpressions;
using Renlarex;
using Welteno.Protocol;
using SysInfraType = Renlarex.RequestLogin.Types.SysInfraType;

namespace Welteno.Host;

/// <summary>
/// A login on the Repository Plant, the one plant Welteno lets in while agreements are pending:
/// lists the agreements the login has not accepted, shows their text and accepts them
/// (templates 500 to 507).
/// </summary>
public sealed partial class WeltenoAgreementSession : IAsyncDisposable
{
    private readonly WeltenoClient _client;
    private readonly WeltenoConnection _connection;
    private readonly TimeSpan _timeout;

    private WeltenoAgreementSession(WeltenoClient client, WeltenoConnection connection, TimeSpan timeout)
    {
        _client = client;
        _connection = connection;
        _timeout = timeout;
    }

    /// <summary>Logs in on the Repository Plant; fails with the server's reason when the login is refused.</summary>
    public static async Task<WeltenoAgreementSession> OpenAsync(WeltenoClientOptions options, FrameTransportFactory transport,
        WeltenoCredentials credentials, ILogSink? log = null, CancellationToken cancellationToken = default)
    {
        var client = new WeltenoClient(options.OnPlant(SysInfraType.RepositoryPlant), transport, null, log);
        var ready = new TaskCompletionSource<WeltenoConnection>(TaskCreationOptions.RunContinuationsAsynchronously);
        client.SessionReady += (connection, _) => { ready.TrySetResult(connection); return Task.CompletedTask; };
        client.StatusChanged += status =>
        {
            if (status.State is ConnectionState.Failed or ConnectionState.Stopped)
                ready.TrySetException(new WeltenoException(status.Detail));
        };
        try
        {
            await client.StartAsync(credentials);
            var connection = await ready.Task.WaitAsync(cancellationToken);
            return new WeltenoAgreementSession(client, connection, options.RequestTimeout);
        }
        catch
        {
            // Settled before the client stops, so the stop's status fails no task left unread.
            ready.TrySetCanceled();
            await client.DisposeAsync();
            throw;
        }
    }

    /// <summary>The agreements still waiting for the login's acceptance; empty when there are none.</summary>
    public async Task<IReadOnlyList<PendingAgreement>> ListUnacceptedAsync(CancellationToken ct = default)
    {
        var replies = await _connection.RequestAsync(
            new RequestListUnacceptedAgreements { TemplateId = TemplateIds.RequestListUnacceptedAgreements }, _timeout, ct,
            m => m is ResponseListUnacceptedAgreements { RpCode.Count: > 0 });
        return replies.OfType<ResponseListUnacceptedAgreements>()
            .Where(r => !string.IsNullOrEmpty(r.AgreementId))
            .Select(r => new PendingAgreement(r.AgreementId, r.AgreementTitle,
                string.IsNullOrEmpty(r.AgreementAcceptanceRequest) ? null : r.AgreementAcceptanceRequest))
            .ToList();
    }

    /// <summary>The agreement's text, its HTML reduced to plain lines.</summary>
    public async Task<AgreementText> ShowAsync(string agreementId, CancellationToken ct = default)
    {
        var replies = await _connection.RequestAsync(
            new RequestShowAgreement { TemplateId = TemplateIds.RequestShowAgreement, AgreementId = agreementId }, _timeout, ct);
        var reply = replies.OfType<ResponseShowAgreement>().FirstOrDefault()
            ?? throw new WeltenoException("accord sans réponse");
        Refused(reply.RpCode);
        var html = reply.AgreementHtml.ToStringUtf8();
        var text = WebUtility.HtmlDecode(Tags().Replace(LineBreaks().Replace(html, "\n"), "")).Trim();
        return new AgreementText(reply.AgreementTitle, text,
            string.Equals(reply.AgreementMandatoryFlag, "true", StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>Accepts an agreement; <paramref name="usageCapacity"/> is sent only when given.</summary>
    public async Task AcceptAsync(string agreementId, string? usageCapacity, CancellationToken ct = default)
    {
        var request = new RequestAcceptAgreement { TemplateId = TemplateIds.RequestAcceptAgreement, AgreementId = agreementId };
        if (usageCapacity is not null) request.MarketDataUsageCapacity = usageCapacity;
        var replies = await _connection.RequestAsync(request, _timeout, ct);
        Refused(replies.OfType<ResponseAcceptAgreement>().FirstOrDefault()?.RpCode
            ?? throw new WeltenoException("acceptation sans réponse"));
    }

    private static void Refused(IList<string> rpCode)
    {
        if (rpCode.Count > 0 && rpCode[0] != "0")
            throw new WeltenoException(rpCode.Count > 1 ? rpCode[1] : rpCode[0], rpCode[0]);
    }

    [GeneratedRegex(@"<\s*(br|/p|/div|/li|/h\d)\s*/?\s*>", RegexOptions.IgnoreCase)]
    private static partial Regex LineBreaks();

    [GeneratedRegex(@"<[^>]*>")]
    private static partial Regex Tags();

    public ValueTask DisposeAsync() => _client.DisposeAsync();
}
