using System.Text.Json;
using Welteno.Host;
using Welteno.Protocol;
using Welteno.Recorder.Storage;

namespace Welteno.Tests.P010b;

public class LogUploadStandInTests
{
    private string _dir = "";

    [SetUp] public void SetUp() => Directory.CreateDirectory(_dir = Path.Combine(Path.GetTempPath(), "p010b-logs-" + Guid.NewGuid().ToString("N")));
    [TearDown] public void TearDown() { Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools(); Directory.Delete(_dir, true); }

    private sealed class Lines : ILogSink
    {
        public readonly List<string> All = [];
        public void Log(string level, string message) { lock (All) All.Add(level + " " + message); }
    }

    private static string[] Stored(StandIn stub, string install)
    {
        using var http = new HttpClient();
        return JsonSerializer.Deserialize<string[]>(http.GetStringAsync(new Uri(stub.Base, "stored/" + install)).Result)!;
    }

    [Test]
    public async Task ConsentUploadsTheLogsAndWithdrawingItDeletesThem()
    {
        using var stub = new StandIn("logs/logs_stub.py", "--folder", Path.Combine(_dir, "server"));
        var folder = Path.Combine(_dir, "logs");
        Directory.CreateDirectory(folder);
        // With the clock fixed at 10 Dec 2026, only that day's file is expected on the server. The
        // file of 1 Dec, nine days older, stays local.
        var today = new DateTime(2026, 12, 10, 12, 0, 0);
        File.WriteAllText(Path.Combine(folder, "app-20261210.log"), "12:00:00.000\tinfo\tconnexion\n");
        File.WriteAllText(Path.Combine(folder, "app-20261201.log"), "too old to be sent\n");
        using var store = new LocalStore(Path.Combine(_dir, "local.db"));
        using var handler = stub.Deliver();
        var log = new Lines();
        using var uploader = new LogUploader(store, folder, log, handler, clock: () => today, version: "1.0.0");

        await uploader.SetConsentAsync(true, "tester");
        // The install id exists once consent has been given, and the server's storage is keyed by
        // it.
        var install = store.Get(LogUploader.InstallKey)!;
        Assert.That(Stored(stub, install), Is.EqualTo(new[] { "app-20261210.log" }));

        await uploader.SetConsentAsync(false);
        Assert.That(Stored(stub, install), Is.Empty);
        // Withdrawing consent clears the record of sent files, leaving an empty JSON object.
        Assert.That(store.Get(LogUploader.SentKey), Is.EqualTo("{}"));
        Assert.That(log.All, Has.Some.Contains("supprimés du serveur"));
    }

    [Test]
    public async Task UnchangedFileIsNotSentTwiceAndARefusalKeepsItForTheNextPass()
    {
        var folder = Path.Combine(_dir, "logs");
        Directory.CreateDirectory(folder);
        var file = Path.Combine(folder, "app-20261210.log");
        File.WriteAllText(file, "a\n");
        using var store = new LocalStore(Path.Combine(_dir, "local.db"));
        // The first post gets 500 and the second 200. A third post would fail on the empty queue,
        // so the third pass must not send anything.
        var answers = new Queue<System.Net.HttpStatusCode>([System.Net.HttpStatusCode.InternalServerError, System.Net.HttpStatusCode.OK]);
        using var handler = new Answering(answers);
        using var uploader = new LogUploader(store, folder, new Lines(), handler, clock: () => new DateTime(2026, 12, 10, 12, 0, 0), version: "1.0.0");
        store.Set(LogUploader.ConsentKey, LogUploader.Yes);

        Assert.That(await uploader.SendAsync(), Is.EqualTo(0));   // refused: left unmarked
        Assert.That(await uploader.SendAsync(), Is.EqualTo(1));   // sent on the next pass
        Assert.That(await uploader.SendAsync(), Is.EqualTo(0));   // unchanged since
        // One refused post plus one accepted post. The unchanged file is not posted again.
        Assert.That(handler.Posts, Is.EqualTo(2));
    }

    private sealed class Answering(Queue<System.Net.HttpStatusCode> answers) : HttpMessageHandler
    {
        public int Posts;
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken ct)
        {
            Posts++;
            return Task.FromResult(new HttpResponseMessage(answers.Dequeue()));
        }
    }
}
