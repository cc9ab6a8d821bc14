using System.Diagnostics;

namespace Welteno.Tests.P010b;

/// <summary>Starts one of the python stand-ins under stubs/ on a free 127.0.0.1 port, and stops it.</summary>
internal sealed class StandIn : IDisposable
{
    private readonly Process _process;
    public int Port { get; }
    public Uri Base => new($"http://127.0.0.1:{Port}/");

    public StandIn(string script, params string[] arguments)
    {
        // The repository holding stubs/: above the test binaries, or above this source file when
        // the binaries are built elsewhere.
        var root = Above(TestContext.CurrentContext.TestDirectory) ?? Above(Source());
        Assert.That(root, Is.Not.Null, "stubs/ folder not found");
        var info = new ProcessStartInfo("python3") { RedirectStandardOutput = true, UseShellExecute = false };
        info.ArgumentList.Add(Path.Combine(root!.FullName, "stubs", script));
        info.ArgumentList.Add("--port");
        info.ArgumentList.Add("0");
        foreach (var a in arguments) info.ArgumentList.Add(a);
        _process = Process.Start(info)!;
        var line = _process.StandardOutput.ReadLine() ?? "";
        Assert.That(line, Does.StartWith("listening "), "stand-in did not start: " + script);
        Port = int.Parse(line["listening ".Length..]);
    }

    private static DirectoryInfo? Above(string? folder)
    {
        var dir = folder is null ? null : new DirectoryInfo(folder);
        while (dir is not null && !Directory.Exists(Path.Combine(dir.FullName, "stubs"))) dir = dir.Parent;
        return dir;
    }

    private static string? Source([System.Runtime.CompilerServices.CallerFilePath] string file = "") => Path.GetDirectoryName(file);

    /// <summary>Delivers every request to the stand-in, whatever address the program's client names.</summary>
    public HttpMessageHandler Deliver() => new Redirect(Port);

    private sealed class Redirect(int port) : DelegatingHandler(new SocketsHttpHandler { AllowAutoRedirect = false })
    {
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken ct)
        {
            request.RequestUri = new UriBuilder(request.RequestUri!) { Scheme = "http", Host = "127.0.0.1", Port = port }.Uri;
            return base.SendAsync(request, ct);
        }
    }

    public void Dispose()
    {
        try { _process.Kill(); _process.WaitForExit(5000); }
        catch (InvalidOperationException) { }
        _process.Dispose();
    }
}
