using Welteno.Host;

namespace Welteno.Tests.P010b;

public class UpdateStandInTests
{
    private string _dir = "";

    [SetUp] public void SetUp() => Directory.CreateDirectory(_dir = Path.Combine(Path.GetTempPath(), "p010b-upd-" + Guid.NewGuid().ToString("N")));
    [TearDown] public void TearDown() => Directory.Delete(_dir, true);

    [Test]
    public void ManifestFromTheStandInIsRefusedForItsSignature()
    {
        using var stub = new StandIn("updates/updates_stub.py");
        using var handler = stub.Deliver();
        using var service = new UpdateService("1.0.0", "linux-x64", _dir, handler);

        var refused = Assert.ThrowsAsync<UpdateException>(() => service.CheckAsync(UpdateTrust.ManifestUrl));

        Assert.That(refused!.Message, Does.Contain("Signature du manifeste invalide"));
        Assert.That(refused.Temporary, Is.True);
        Assert.That(Directory.Exists(Path.Combine(_dir, "updates")), Is.False, "nothing may be downloaded");
    }

    [Test]
    public void AddressThatIsNotHttpsIsRefusedBeforeAnyRequest()
    {
        // Any request fails the test, so the http address must be refused before the handler is
        // reached.
        using var service = new UpdateService("1.0.0", "linux-x64", _dir, new ThrowingHandler());
        var refused = Assert.ThrowsAsync<UpdateException>(() => service.CheckAsync("http://127.0.0.1:1/latest.json"));
        Assert.That(refused!.Message, Does.Contain("HTTPS"));
    }

    private sealed class ThrowingHandler : HttpMessageHandler
    {
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken ct) =>
            throw new AssertionException("no request expected: " + request.RequestUri);
    }
}
