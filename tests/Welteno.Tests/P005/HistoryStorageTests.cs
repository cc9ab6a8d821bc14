/*
 * Tests tick storage against a fresh temporary folder per test. HistoryCache compacts older days
 * into compressed bands. CachedTickSource keeps a sealed copy of a finished remote day and serves
 * it once the remote fails. RemoteTickSource sends its bearer token and reports a refused one as
 * an HTTP error. FakeRemote replaces the remote as an ITickSource that can be switched to throw,
 * and Relay replaces the network as an HttpMessageHandler that records the last request and
 * answers according to the token.
 */
using System.Net;
using Welteno.MarketData;

namespace Welteno.Tests.P005;

public sealed class HistoryStorageTests
{
    private string _dir = "";

    [SetUp]
    public void SetUp() => Directory.CreateDirectory(_dir = Path.Combine(Path.GetTempPath(), "p005-" + Guid.NewGuid().ToString("N")));

    [TearDown]
    public void TearDown() => Directory.Delete(_dir, true);

    [Test]
    public void CachedDaysAreCompactedIntoBandsAndReadBackUnchanged()
    {
        var day1 = new DateTimeOffset(2026, 3, 2, 14, 30, 0, TimeSpan.Zero);
        var day2 = day1.AddDays(1);
        // The trades include a 1.5 ms offset, a price with nine decimals and an Unknown aggressor,
        // so the read-back checks that compaction keeps times, prices and sides exactly.
        var trades = new List<TradeEvent>
        {
            new("ESM6", day1, 5_600.25, 3, Aggressor.Buy),
            new("ESM6", day1.AddMilliseconds(1.5), 5_599.75, 1, Aggressor.Sell),
            new("ESM6", day1.AddSeconds(2), 5_600.123456789, 7, Aggressor.Unknown),
            new("ESM6", day2, 5_610.5, 2, Aggressor.Buy),
        };
        // The clock is fixed an hour after the second day, so the first day counts as older and
        // goes into a band, while the second stays in the open tail.
        using var cache = new HistoryCache(Path.Combine(_dir, "h.db"), () => day2.AddHours(1));

        cache.AppendNewer("ESM6", trades);

        // The older day now sits in a compressed band, the newest in the open tail.
        Assert.That(cache.ReadManifest("ESM6")["2026-03-02"].Format, Is.EqualTo("sxtz"));
        var back = cache.Read("ESM6", day1.AddHours(-1), day2.AddHours(1));
        Assert.That(back.Select(t => (t.Time, t.Price, t.Size, t.Aggressor)),
            Is.EqualTo(trades.Select(t => (t.Time, t.Price, t.Size, t.Aggressor))));
        Assert.That(cache.ReadIndex("ESM6"), Is.EqualTo(new HistoryCacheIndex(day1, 1, day2, 1, false, 4)));
    }

    [Test]
    public async Task FinishedRemoteSessionIsKeptSealedAndServedWhenTheRemoteFails()
    {
        var day = new DateOnly(2026, 3, 2);
        var remote = new FakeRemote
        {
            Ticks = [new(1_772_461_800.5, 21_000.25, 2, Aggressor.Buy, 21_000, 21_000.25, 5, 7), new(1_772_461_801, 21_000, 1, Aggressor.Sell)],
        };
        // Both directions apply the same XOR, so opening a sealed copy returns the original bytes.
        var cipher = new TickCopyCipher(b => b.Select(x => (byte)(x ^ 0x5A)).ToArray(), b => b.Select(x => (byte)(x ^ 0x5A)).ToArray());
        // The clock is fixed after the requested day, which makes that day count as finished and
        // so kept on disk.
        var source = new CachedTickSource(remote, _dir, () => new DateTimeOffset(2026, 3, 4, 0, 0, 0, TimeSpan.Zero), null, cipher);

        var first = await source.ReadDayWithQuotesAsync("NQ", day);
        // From here the remote throws on every call, so the second read and the day list must come
        // from the local copy.
        remote.Fail = true;
        var kept = await source.ReadDayWithQuotesAsync("NQ", day);

        Assert.That(TickCopyCipher.IsSealed(File.ReadAllBytes(source.PathOf("NQ", day))), Is.True);
        Assert.That(kept, Is.EqualTo(first));
        Assert.That(kept, Is.EqualTo(remote.Ticks));
        Assert.That(await source.DaysAsync("NQ"), Is.EqualTo(new[] { day }));
    }

    [Test]
    public async Task RemoteSourceListsDaysWithItsBearerTokenAndReportsARefusedToken()
    {
        var handler = new Relay();
        // A zero pacing interval lets the requests go out without waiting.
        using var remote = new RemoteTickSource("http://127.0.0.1:9/relay", "good", handler, new RequestPacer(TimeSpan.Zero));

        var days = await remote.DaysAsync("NQ");

        // Seen records the method, the full URL built as base plus /ticks/NQ/days, and the
        // Authorization header.
        Assert.That(handler.Seen, Is.EqualTo("GET http://127.0.0.1:9/relay/ticks/NQ/days Bearer good"));
        // Relay sends the days newest first, but the result is expected in ascending order.
        Assert.That(days, Is.EqualTo(new[] { new DateOnly(2026, 3, 2), new DateOnly(2026, 3, 3) }));
        using var refused = new RemoteTickSource("http://127.0.0.1:9/relay", "bad", new Relay(), new RequestPacer(TimeSpan.Zero));
        // Relay answers 403 to any token other than "good", and the test expects that status on
        // the thrown HttpRequestException.
        Assert.That(() => refused.ReadDayAsync("NQ", new DateOnly(2026, 3, 2)), Throws.TypeOf<HttpRequestException>()
            .With.Property(nameof(HttpRequestException.StatusCode)).EqualTo(HttpStatusCode.Forbidden));
        Assert.That(RemoteTickSource.ValidateUrl("http://relay.example.com/"), Is.Not.Null);
    }

    private sealed class FakeRemote : ITickSource
    {
        public List<LocalTick> Ticks = [];
        public bool Fail;

        public Task<IReadOnlyList<DateOnly>> DaysAsync(string product, CancellationToken ct = default) =>
            Fail ? throw new HttpRequestException("down") : Task.FromResult<IReadOnlyList<DateOnly>>([]);

        public Task<List<LocalTick>> ReadDayAsync(string product, DateOnly day, CancellationToken ct = default) =>
            Fail ? throw new HttpRequestException("down") : Task.FromResult(Ticks.ToList());
    }

    private sealed class Relay : HttpMessageHandler
    {
        public string Seen = "";

        /// <summary>
        /// The request is answered locally without reaching any server. Seen is overwritten on each
        /// call, so it only ever holds the latest request.
        /// </summary>
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken ct)
        {
            Seen = $"{request.Method} {request.RequestUri} {request.Headers.Authorization}";
            return Task.FromResult(request.Headers.Authorization?.Parameter != "good"
                ? new HttpResponseMessage(HttpStatusCode.Forbidden)
                : new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent("""{"days":["2026-03-03","2026-03-02"]}""") });
        }
    }
}
