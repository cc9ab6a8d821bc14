using System.IO;
using System.Text.Json;

namespace Welteno.Host;

/// <summary>
/// The host's complete, checked-in configuration: every endpoint, timeout and
/// cadence lives in an installed document, not in its source. One knob lives
/// outside it — <c>SXC_DATA_DIR</c>, which relocates where data is written
/// (see <see cref="DataDirectory"/>). Values with a default below honour
/// omission by staying at the canned value, so an older document keeps
/// working; the class itself is both the schema and that fallback.
/// A file that is present but unreadable is still an error: guessing past
/// corrupt configuration would run the host against one no one deployed.
/// </summary>
public sealed class AppConfig
{
    public bool DemoFlat { get; init; }

    public bool KeepWeekendTrades { get; init; }

    /// <summary>How far back from <paramref name="now"/> history is kept in
    /// memory, stretched over any weekend in between.</summary>
    public TimeSpan HistoryMemory(DateTimeOffset now) =>
        now - Welteno.MarketData.ContractChain.BackOverWeekends(now, TimeSpan.FromDays(HistoryMemoryDays));

    public string? LocalTicksFolder { get; init; }

    public string? BookActLogFolder { get; init; }

    public string? RecordingFolder { get; init; }

    public double ReplaySpeed { get; init; }

    /// <summary>Where every on-disk file the application owns lives — the
    /// database, the recordings and the local settings. They used to sit in
    /// the install folder itself, which a reinstall or an upgrade has no
    /// reason — and, through Program Files, no right — to delete.
    /// <para>
    /// <c>SXC_DATA_DIR</c> relocates it wholesale — the one knob here that is
    /// not a document setting, because it must answer <em>before</em> that
    /// document has been found: it is where the document lives. Docker and CI
    /// set it to a mounted path; an operator on two machines can point both at
    /// one synced folder. Empty counts as unset. See
    /// <see cref="ResolveDataDirectory"/>.
    /// </para></summary>
    public static string DataDirectory { get; }

    static AppConfig()
    {
        var overridden = Environment.GetEnvironmentVariable("SXC_DATA_DIR");
        // An empty SXC_DATA_DIR is treated as unset and falls through to the standard location.
        DataDirectory = overridden is { Length: > 0 }
            ? overridden
            : ResolveDataDirectory(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create));
    }

    public AppConfig()
    {
    }

    /// <summary>Where the data lives when the environment says nothing. The
    /// older folder name is renamed to the current one when only it exists;
    /// if that rename fails, the data stays where it is and is used there.</summary>
    public static string ResolveDataDirectory(string root)
    {
        // The DEMO has to be unable to touch live data: its own folder, its
        // own connection, nothing shared but the image. Overriding with
        // SXC_DATA_DIR is always respected — that is exactly the per-session
        // Docker demo it exists for.
        if (AppInfo.IsDemo) return Path.Combine(root, "SquirrelX-Demo");

        var current = Path.Combine(root, "SquirrelX");
        var older = Path.Combine(root, "StringXChart");
        // The current folder wins whenever it exists, even if the older one is still there, so the
        // two are never merged.
        if (Directory.Exists(current) || !Directory.Exists(older)) return current;
        try
        {
            // A move that fails through IO or access errors leaves the data in the older folder
            // and uses it there; any other exception propagates.
            Directory.Move(older, current);
            return current;
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException)
        {
            return older;
        }
    }

    /// <summary>Where trading recordings are written.</summary>
    public static string RecordingsDirectory =>
        Path.Combine(DataDirectory, "recordings");

    public static string VideosDirectory =>
        Path.Combine(DataDirectory, "videos");

    public Welteno.Protocol.WeltenoClientOptions ToClientOptions() => new()
    {
        GatewayUri = GatewayUri,
        AppName = AppName,
        AppVersion = AppVersion,
        TemplateVersion = TemplateVersion,
    };

    /// <summary>Reads one checked-in per-machine setting — see
    /// <see cref="ReadLocalFolder"/>. Null when it never said anything.</summary>
    public static string? ReadLocalTicksFolder(string path) => ReadLocalFolder(path, "History", "LocalTicksFolder");

    /// <summary>The recording folder the admin chose — see
    /// <see cref="ReadLocalFolder"/>.</summary>
    public static string? ReadLocalRecordingFolder(string path) => ReadLocalFolder(path, "Recording", "Folder");

    /// <summary>An address the economic calendar reads (section "Econ" of the per-machine settings),
    /// or <paramref name="fallback"/> when the settings do not say.</summary>
    public static string EconAddress(string key, string fallback) => ReadLocalFolder(LocalSettingsPath, "Econ", key) ?? fallback;

    /// <summary>One string setting, read where the admin put it.
    ///
    /// The admin installer picks the folder and writes its choice — section
    /// and key as the caller names them — into <c>appsettings.local.json</c>,
    /// which the product does not own and no update overwrites. Returns null
    /// when the document does not say, so the standard location applies.</summary>
    static string? ReadLocalFolder(string path, string section, string key)
    {
        try
        {
            if (!File.Exists(path)) return null;
            // Comments are skipped so a hand-edited local file with comments still parses.
            using var doc = JsonDocument.Parse(File.ReadAllText(path), new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip });
            // An empty string counts as unsaid. A non-string value makes GetString throw
            // InvalidOperationException, which the JsonException handler does not catch.
            return doc.RootElement.TryGetProperty(section, out var h) && h.TryGetProperty(key, out var f)
                && f.GetString() is { Length: > 0 } folder
                    ? folder : null;
        }
        // An unreadable document leaves every setting in it unsaid, and the
        // folder falls back to the standard location all the same.
        catch (JsonException)
        {
            // Say which file could not be read, so the fallback is not silent.
            LocalSettingsProblem = Welteno.Protocol.Lang.T($"{Path.GetFileName(path)} est illisible : réglages locaux ignorés.");
            // The message is kept in a static property, so it outlasts this call and a later
            // successful read does not clear it.
            return null;
        }
    }

    /// <summary>Surfaced to the window when the per-machine settings file
    /// could not be used — null when it was fine or absent.</summary>
    public static string? LocalSettingsProblem { get; private set; }

    /// <summary>Where the per-machine settings live, beside everything else
    /// the product writes rather than in the install folder.</summary>
    public static string LocalSettingsPath => Path.Combine(DataDirectory, "appsettings.local.json");

    public static AppConfig Load(string path)
    {
        var local = LocalWelteno();
        // With no main document, the built-in defaults apply, yet the machine-local folders are
        // still honoured.
        if (!File.Exists(path) && local is null) return new AppConfig
        {
            LocalTicksFolder = ReadLocalTicksFolder(LocalSettingsPath),
            BookActLogFolder = Path.Combine(DataDirectory, "logs"),
            RecordingFolder = ReadLocalRecordingFolder(LocalSettingsPath),
        };
        // Unlike the local settings, a present but malformed main document throws out of Load
        // instead of falling back.
        using var doc = JsonDocument.Parse(File.Exists(path) ? File.ReadAllText(path) : "{}",
            new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip });
        var root = doc.RootElement;
        // The "Welteno" section of the per-machine settings, when there is one, stands for the
        // installed document's.
        var gatewayRoot = local ?? root;

        // Read defensively with the canned values as fallbacks, which is what
        // makes the added settings backward compatible: a document written
        // before a knob existed still loads, and every value that is present
        // is honoured instead of overwritten.
        static string? Str(JsonElement r, string section, string key) =>
            r.TryGetProperty(section, out var s) && s.TryGetProperty(key, out var v)
                ? v.GetString() : null;
        // A value that is present but not a number counts as absent and takes the default rather
        // than failing.
        static double? Num(JsonElement r, string section, string key) =>
            r.TryGetProperty(section, out var s) && s.TryGetProperty(key, out var v)
                && v.TryGetDouble(out var d) ? d : null;

        var defaults = new AppConfig();
        var host = Str(gatewayRoot, "Welteno", "GatewayUri");

        // Older documents had no Gateways, and a shipped appsettings.json stays
        // the older one after an upgrade, so the catalogue falls back to the
        // built-in one. An empty catalogue is no catalogue.
        var gateways = new List<GatewayOption>();
        // Only absolute wss URIs are kept; an entry without a usable Name is labelled with its
        // host.
        if (gatewayRoot.TryGetProperty("Welteno", out var welteno) && welteno.TryGetProperty("Gateways", out var gws) && gws.ValueKind == JsonValueKind.Array)
            foreach (var g in gws.EnumerateArray())
                if (g.TryGetProperty("Uri", out var gu) && Uri.TryCreate(gu.GetString(), UriKind.Absolute, out var u) && u.Scheme == "wss")
                    gateways.Add(new(g.TryGetProperty("Name", out var gn) ? gn.GetString() ?? u.Host : u.Host, u));

        var config = new AppConfig
        {
            GatewayUri = host is null ? defaults.GatewayUri : new Uri(host),
            Gateways = gateways.Count > 0 ? gateways : defaults.Gateways,
            DefaultSystem = Str(gatewayRoot, "Welteno", "DefaultSystem") ?? defaults.DefaultSystem,
            AppName = Str(gatewayRoot, "Welteno", "AppName") ?? defaults.AppName,
            TemplateVersion = Str(gatewayRoot, "Welteno", "TemplateVersion") ?? defaults.TemplateVersion,
            BookStaleSeconds = (int)(Num(root, "MarketData", "BookStaleSeconds") ?? defaults.BookStaleSeconds),
            PushIntervalMs = Math.Clamp((int)(Num(root, "MarketData", "PushIntervalMs") ?? defaults.PushIntervalMs), 16, 2000),
            ProfileIntervalMs = Math.Clamp((int)(Num(root, "MarketData", "ProfileIntervalMs") ?? defaults.ProfileIntervalMs), 100, 10_000),
            KeepWeekendTrades = root.TryGetProperty("MarketData", out var ms)
                && ms.TryGetProperty("KeepWeekendTrades", out var kw) && kw.ValueKind == JsonValueKind.True,
            DemoHistoryHours = Math.Clamp(Num(root, "Demo", "HistoryHours") ?? defaults.DemoHistoryHours, 0, 24),
            HistoryEnabled = !root.TryGetProperty("History", out var hs)
                || !hs.TryGetProperty("Enabled", out var he) || he.ValueKind != JsonValueKind.False,
            HistoryContinuousMonths = (int)Math.Clamp(Num(root, "History", "ContinuousMonths") ?? defaults.HistoryContinuousMonths, 0, 120),
            HistoryWeltenoDays = (int)Math.Clamp(Num(root, "History", "WeltenoDays") ?? defaults.HistoryWeltenoDays, 1, 400),
            HistoryMemoryDays = Math.Clamp(Num(root, "History", "MemoryDays") ?? defaults.HistoryMemoryDays, 0.1, 365),
            HistoryDatabase = Environment.ExpandEnvironmentVariables(
                Str(root, "History", "Database") is { Length: > 0 } db ? db : defaults.HistoryDatabase),
            ReplaySpeed = Math.Max(0, Num(root, "Replay", "Speed") ?? 0),
            // Machine-local overrides, if any.
            LocalTicksFolder = ReadLocalTicksFolder(LocalSettingsPath),
            BookActLogFolder = Path.Combine(DataDirectory, "logs"),
            RecordingFolder = ReadLocalRecordingFolder(LocalSettingsPath),
        };
        return config;
    }

    /// <summary>The per-machine settings (<see cref="LocalSettingsPath"/>) when they hold a "Welteno"
    /// section (GatewayUri, Gateways, DefaultSystem…, as in appsettings.json): a gateway on this
    /// machine, say. Null when they hold none or cannot be read.</summary>
    static JsonElement? LocalWelteno()
    {
        try
        {
            if (!File.Exists(LocalSettingsPath)) return null;
            using var doc = JsonDocument.Parse(File.ReadAllText(LocalSettingsPath), new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip });
            return doc.RootElement.ValueKind == JsonValueKind.Object && doc.RootElement.TryGetProperty("Welteno", out _) ? doc.RootElement.Clone() : null;
        }
        catch (JsonException) { return null; }
    }

    /// <summary>The Welteno TRADING gateway — order entry, fills, accounts,
    /// PnL.</summary>
    public Uri GatewayUri { get; init; } = new("wss://rprotocol.welteno.com:443");

    /// <summary>The gateways offered to the admin at first run — the trading
    /// front ends, not the bare test servers: an operator pressing TEST
    /// connects and reports, he cannot be asked to choose between endpoints
    /// he has never heard of.</summary>
    public IReadOnlyList<GatewayOption> Gateways { get; init; } =
    [
        new GatewayOption("Chicago Area", new Uri("wss://rprotocol.welteno.com:443")),
        new GatewayOption("Welteno Test", new Uri("wss://rituz00100.welteno.com:443")),
    ];

    /// <summary>The trading system selected by default, and the only system
    /// this product is ever intended to trade on.</summary>
    public string DefaultSystem { get; init; } = "Welteno Paper Trading";

    /// <summary>Identity reported to Welteno on login — required for a
    /// supported company/product pairing rather than a rejected anonymous one.</summary>
    public string AppName { get; init; } = "SquirrelX";
    /// <summary>Follows <see cref="AppInfo.Version"/> by default, so the value
    /// actually sent to the gateway cannot drift from the release.</summary>
    public string AppVersion { get; init; } = AppInfo.Version;
    /// <summary>
    /// Sent to the gateway as the protocol template version on login through ToClientOptions.
    /// </summary>
    public string TemplateVersion { get; init; } = "3.9";

    /// <summary>After this long with no fresh quote a market shows itself as
    /// not updating — the day a quote goes stale it looks live and is wrong.</summary>
    public int BookStaleSeconds { get; init; } = 60;
    /// <summary>Interval between market-data pushes to the display, in
    /// milliseconds; 20 ms is a live frame rate.</summary>
    public int PushIntervalMs { get; init; } = 20;
    /// <summary>Interval between Volume Profile refreshes, in milliseconds —
    /// the cost is a sort per tick, so never per quote.</summary>
    public int ProfileIntervalMs { get; init; } = 200;
    /// <summary>Hours of history the demo starts with.</summary>
    public double DemoHistoryHours { get; init; } = 4;

    /// <summary>Whether history is loaded at all — on by default, off only
    /// when the document says so.</summary>
    public bool HistoryEnabled { get; init; } = true;
    public double HistoryMemoryDays { get; init; } = 2;
    /// <summary>Daily-continuous lookback months (0 off).</summary>
    public int HistoryContinuousMonths { get; init; } = 0;
    /// <summary>Days of ticks pulled from Welteno per request when filling a
    /// gap — days, not hours: a session carries hundreds of thousands of
    /// ticks.</summary>
    public int HistoryWeltenoDays { get; init; } = 1;
    /// <summary>Where the history cache keeps what Welteno returned — under
    /// <see cref="DataDirectory"/> by default. A configured path may contain
    /// environment variables.</summary>
    public string HistoryDatabase { get; init; } = Path.Combine(DataDirectory, "market.db");

    /// <summary>The smallest amount of free space the recorder will start a
    /// capture into — below it the start is refused, so a recording begun at
    /// the last moment can never be what fills the drive.</summary>
    public long RecordingMinFreeBytes { get; init; } = 5L * 1024 * 1024 * 1024;
}

/// <summary>A gateway the admin can connect to — the catalogue the first-run
/// window offers, and the one <c>appsettings.json</c> carries.</summary>
public sealed record GatewayOption(string Name, Uri Uri)
{
    /// <summary>
    /// The host, not the full URI, is shown so two entries with the same name stay distinguishable.
    /// </summary>
    public override string ToString() => Name + " — " + Uri.Host;

    /// <summary>Brokers Welteno serves besides Chicago Area — questioned of
    /// Welteno itself rather than carried here as one more pair to keep
    /// current. <c>Value</c> sometimes names the host alone, so a scheme is
    /// added when missing; only wss endpoints are kept, each once.</summary>
    public static IReadOnlyList<GatewayOption> FromWelteno(
        IEnumerable<(string Name, string Value)> found)
    {
        var options = new List<GatewayOption>();
        foreach (var (name, value) in found)
        {
            // «rprotocol.welteno.com» nu, adresse complète ou bien autre chose :
            // on ne garde que les passerelles wss.
            var url = value.Trim();
            // A bare host gets the wss scheme; a value with a different scheme is kept as written
            // and then dropped by the check below.
            if (!url.Contains("://")) url = "wss://" + url;
            // Uri equality drops a gateway already listed under another name, so the first name
            // seen is the one kept.
            if (Uri.TryCreate(url, UriKind.Absolute, out var uri)
                && uri.Scheme == "wss" && options.All(o => o.Uri != uri))
                options.Add(new GatewayOption(string.IsNullOrWhiteSpace(name) ? uri.Host : name.Trim(), uri));
        }
        return options;
    }
}
