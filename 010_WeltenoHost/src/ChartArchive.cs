using System.IO.Compression;
using System.Text.Json;
using Microsoft.Data.Sqlite;
using Welteno.Analytics;
using Welteno.Analytics.Engine;
using Welteno.MarketData;
using Welteno.Protocol;

namespace Welteno.Host;

/// <summary>
/// How far back the chart goes, for one product : what the tick files recorded from DXFeed hold about it.
/// <para>
/// Pourquoi des jours entiers : les ticks sont rangés jour par jour, c'est le seul rangement qui existe, et une
/// page, pour la remplir, lit la séance d'un produit et la range comme le graphique en a besoin. Les mettre en
/// cache ne change rien au résultat : la séance est ce qu'elle est.
/// </para>
/// <para>
/// Le jour en cours et la veille n'entrent pas dans le cache : leurs ticks peuvent encore changer. On les garde
/// seulement en mémoire pendant <see cref="RecentFor"/>.
/// </para>
/// <para>
/// Une page lit au plus <see cref="MaxDaysPerPage"/> jours, et s'arrête dès qu'elle tient <see cref="PageCandles"/>
/// bougies.
/// </para>
/// </summary>
public sealed class ChartArchive : IDisposable
{
    /// <summary>
    /// How long the list of days read from the folders is trusted when a range asks for days it lacks.
    /// </summary>
    public static TimeSpan DaysRefresh { get; set; } = TimeSpan.FromMinutes(2);

    /// <summary>
    /// How long a day that isn't closed is kept once read for this or that timeframe. We scroll back and
    /// forth over the same candles, and reading them back each time is as much waiting for nothing.
    /// </summary>
    public static TimeSpan RecentFor { get; set; } = TimeSpan.FromMinutes(2);

    /// <summary>The version the cache file is stamped with.</summary>
    public const int Version = 5;

    /// <summary>Up to this version, the stored candles and profiles are forgotten on upgrade.</summary>
    private const int LastUnsafeVersion = 3;

    /// <summary>A page stops reading days once it holds this many candles.</summary>
    public const int PageCandles = 500;

    /// <summary>A page reads at most this many days, however many candles it has found by then.</summary>
    public const int MaxDaysPerPage = 10;

    /// <summary>The timeframe a closed day is built in first, to cut longer ones from.</summary>
    public const int MinuteUnit = 60;

    private readonly SemaphoreSlim _gate = new(1, 1);
    private readonly Dictionary<string, ITickSource> _sources = [];
    private readonly Dictionary<string, IReadOnlyList<DateOnly>> _days = [];
    private readonly Dictionary<string, DateTime> _daysReadAt = [];
    private readonly Dictionary<(string Product, DateOnly Day, int Timeframe), (DateTime Read, UiCandle[] Candles)> _recent = [];
    private readonly HashSet<(string Product, int Timeframe, int From)> _derivedSaid = [];
    private SqliteConnection? _db;
    private bool _opened;
    private Func<string, CancellationToken, Task<ITickSource?>> sourceOf;
    private string cachePath;
    private ILogSink? log;
    private Func<DateOnly> today;

    public ChartArchive(Func<string, CancellationToken, Task<ITickSource?>> sourceOf, string? cachePath, ILogSink? log = null, Func<DateOnly>? today = null)
    {
        this.sourceOf = sourceOf; this.cachePath = cachePath!; this.log = log; this.today = today!;
    }

    /// <summary>
    /// What folders hold. Read again only when a range asks for days the list lacks, and then at most once
    /// every <see cref="DaysRefresh"/>.
    /// </summary>
    private async Task<IReadOnlyList<DateOnly>> DaysAsync(ITickSource source, string product, DateOnly? first, DateOnly? last, CancellationToken ct)
    {
        var now = DateTime.UtcNow;
        // The cached list is reused when no range is given, or when every day from first to last
        // is already in it, or when it was read less than DaysRefresh ago. Only a range with days
        // the list lacks, on a list that is old enough, goes back to the source.
        if (_days.TryGetValue(product, out var days)
            && (first is not { } f || last is not { } c || !Enumerable.Range(0, c.DayNumber - f.DayNumber + 1).Any(i => !days.Contains(f.AddDays(i)))
                || now - _daysReadAt.GetValueOrDefault(product) < DaysRefresh))
            return days;
        _days[product] = days = await source.DaysAsync(product, ct);
        _daysReadAt[product] = now;
        return days;
    }

    /// <summary>
    /// The candles that open before <paramref name="before"/>, oldest first and with their volumes -
    /// a formation space or the absence of trades brings no empty candle, as on the current day.
    /// Null when no source serves the product.
    /// </summary>
    public async Task<ArchivePage?> LoadOlderAsync(string product, int timeframe, double tick, long before, CancellationToken ct = default)
    {
        await _gate.WaitAsync(ct);
        try
        {
            if (!_sources.TryGetValue(product, out var source))
            {
                if ((source = await sourceOf(product, ct)) is null) return null;
                _sources[product] = source;
            }
            var days = await DaysAsync(source, product, null, null, ct);
            // One day is added past the date of before. This way a page whose cut-off falls just
            // after midnight UTC still reads the day before it.
            var limit = DateOnly.FromDateTime(DateTimeOffset.FromUnixTimeSeconds(before).UtcDateTime).AddDays(1);
            var candidates = days.Where(d => d <= limit).OrderDescending().ToList();
            var pages = new List<UiCandle[]>();
            var found = 0;
            var read = 0;

            foreach (var day in candidates)
            {
                // Both limits are checked before a day is read. The page can go over PageCandles
                // by up to one day's candles, and it reads at most MaxDaysPerPage days.
                if (found >= PageCandles || read >= MaxDaysPerPage) break;
                read++;
                var page = (await DayAsync(source, product, day, timeframe, tick, ct)).Where(c => c.Time < before).ToArray();
                pages.Add(page);
                found += page.Length;
            }

            var sorted = pages.SelectMany(p => p).OrderBy(c => c.Time).ToList();
            var candles = new List<UiCandle>(sorted.Count);
            foreach (var candle in sorted)
                if (candles.Count == 0 || candle.Time > candles[^1].Time) candles.Add(candle);
            // The flag is true when every candidate day was read, meaning the page reaches the
            // first recorded day.
            return new ArchivePage(candles.ToArray(), read == candidates.Count);
        }
        finally { _gate.Release(); }
    }

    /// <summary>
    /// The volume profile of a past or closed session, read from DXFeed ticks. This is what Welteno fills in
    /// instead when it is connected.
    /// <para>
    /// Once the session's last day is closed, the answer never changes again : we keep it. The end is in the
    /// key, so a profile stored for another end is not given back, unless it was stored without one.
    /// </para>
    /// </summary>
    public async Task<StoredSessionProfile?> SessionProfileAsync(string product, double tick, long start, long end, CancellationToken ct = default, bool store = true)
    {
        await _gate.WaitAsync(ct);
        try
        {
            // When store is false, the cache is neither read nor written; the profile is always
            // computed again from the ticks.
            if (store && ReadProfileCache(product, start, end) is { } cached) return cached;
            if (!_sources.TryGetValue(product, out var source))
            {
                if ((source = await sourceOf(product, ct)) is null)
                    throw new InvalidDataException("Aucune source de ticks pour l'instant.");
                _sources[product] = source;
            }
            var first = DateOnly.FromDateTime(DateTimeOffset.FromUnixTimeSeconds(start).UtcDateTime);
            var last = DateOnly.FromDateTime(DateTimeOffset.FromUnixTimeSeconds(end).UtcDateTime);
            var days = await DaysAsync(source, product, first, last, ct);
            var profile = new VolumeProfile(tick);
            foreach (var day in days.Where(d => d >= first && d <= last).Order())
            {
                var ticks = LocalTickFiles.DropStale(await source.ReadDayAsync(product, day, ct));
                foreach (var localTick in ticks)
                    if (localTick.Size > 0 && localTick.Ts >= start && localTick.Ts < end && !ContractChain.IsWeekend(localTick.Ts))
                        profile.Add(TickMath.ToTicks(localTick.Price, tick), localTick.Size, LocalTickHistory.AggressorOf(localTick));
            }
            // 0.7 is the share of the volume the value area covers, from which Vah and Val are
            // computed.
            var result = profile.Compute(0.7);
            // With no trade in range, the result is null and nothing is cached.
            if (result.Levels.Count == 0) return null;
            var data = new UiProfile(
                [.. result.Levels.Select(l => new UiProfileLevel(l.Price, l.Volume, l.BuyVolume, l.SellVolume))],
                result.Poc, result.Vah, result.Val, result.TotalVolume);
            if (store)
            {
                // Same rule as DayAsync: a profile is stored only when its last day is before
                // yesterday.
                var seanceFinie = last < (today?.Invoke() ?? DateOnly.FromDateTime(DateTime.UtcNow)).AddDays(-1);
                if (seanceFinie) WriteProfileCache(product, start, end, data, "dxfeed");
            }
            return new StoredSessionProfile(data, "dxfeed");
        }
        finally { _gate.Release(); }
    }

    /// <summary>
    /// The footprint candles of a session between <paramref name="start"/> and <paramref name="end"/>, built
    /// from the ticks of its days.
    /// </summary>
    public async Task<IReadOnlyList<FootprintCandle>> SessionFootprintAsync(string product, int timeframe, double tick, long start, long end, CancellationToken ct = default)
    {
        await _gate.WaitAsync(ct);
        try
        {
            if (!_sources.TryGetValue(product, out var source))
            {
                if ((source = await sourceOf(product, ct)) is null)
                    throw new InvalidDataException("Aucune source de ticks pour l'instant.");
                _sources[product] = source;
            }
            var first = DateOnly.FromDateTime(DateTimeOffset.FromUnixTimeSeconds(start).UtcDateTime);
            var last = DateOnly.FromDateTime(DateTimeOffset.FromUnixTimeSeconds(end).UtcDateTime);
            var days = await DaysAsync(source, product, first, last, ct);
            var series = new CandleSeries(timeframe, tick);

            foreach (var day in days.Where(d => d >= first && d <= last).Order())
            {
                var ticks = await source.ReadDayAsync(product, day, ct);
                // Building runs on the thread pool while the gate is still held, so no other
                // request runs until the day is done.
                await Task.Run(() =>
                {
                    foreach (var localTick in LocalTickFiles.DropStale(ticks))
                    {
                        if (localTick.Size <= 0 || localTick.Ts < start || localTick.Ts >= end) continue;
                        if (ContractChain.IsWeekend(localTick.Ts)) continue;
                        // Tick times in seconds become whole microseconds. 1.5 s becomes 1 500
                        // 000.
                        var time = (long)Math.Round(localTick.Ts * 1_000_000);
                        series.Add(new(time, TickMath.ToTicks(localTick.Price, tick),
                            localTick.Size, LocalTickHistory.AggressorOf(localTick)),
                            SessionCalendar.SessionDate(UnixMicros.ToTime(time)));
                    }
                }, ct);
            }
            // int.MaxValue lets every candle between start and end through.
            return series.Footprint(start, end, int.MaxValue);
        }
        finally { _gate.Release(); }
    }

    /// <summary>
    /// Keeps a profile Welteno has computed, so that the session reopens from the cache at the next launch.
    /// </summary>
    public async Task SaveWeltenoSessionAsync(string product, long start, long end, UiProfile profile, CancellationToken ct = default)
    {
        await _gate.WaitAsync(ct);
        try { WriteProfileCache(product, start, end, profile, "welteno"); }
        finally { _gate.Release(); }
    }

    private StoredSessionProfile? ReadProfileCache(string product, long start, long end)
    {
        var db = Db();
        if (db is null) return null;
        using var command = db.CreateCommand();
        // finish = 0 matches rows stored before the column existed; they answer for any end.
        command.CommandText = "SELECT data, source FROM archive_profiles WHERE product = $p AND start = $s AND finish IN ($e, 0)";
        command.Parameters.AddWithValue("$p", product);
        command.Parameters.AddWithValue("$s", start);
        command.Parameters.AddWithValue("$e", end);
        using var reader = command.ExecuteReader();
        if (!reader.Read()) return null;
        var data = JsonSerializer.Deserialize<UiProfile>(reader.GetString(0));
        return data is null ? null : new StoredSessionProfile(data, reader.GetString(1));
    }

    private void WriteProfileCache(string product, long start, long end, UiProfile profile, string source)
    {
        var db = Db();
        if (db is null) return;
        using var command = db.CreateCommand();
        // The key is product and start only, so a write for another end replaces the stored row
        // for that start.
        command.CommandText = "INSERT OR REPLACE INTO archive_profiles (product, start, data, source, finish) VALUES ($p, $s, $d, $o, $e)";
        command.Parameters.AddWithValue("$p", product);
        command.Parameters.AddWithValue("$s", start);
        command.Parameters.AddWithValue("$e", end);
        command.Parameters.AddWithValue("$d", JsonSerializer.Serialize(profile));
        command.Parameters.AddWithValue("$o", source);
        command.ExecuteNonQuery();
    }

    /// <summary>Forgets the readers and what they reported, once the program is listening elsewhere.</summary>
    public void ForgetSources()
    {
        // This is a blocking wait on the same gate as the async methods; it waits for any running
        // request to finish.
        _gate.Wait();
        try
        {
            foreach (var source in _sources.Values) (source as IDisposable)?.Dispose();
            // Only the source readers and memory are cleared. The disk cache and the _derivedSaid
            // log set stay.
            _sources.Clear(); _days.Clear(); _daysReadAt.Clear(); _recent.Clear();
        }
        finally { _gate.Release(); }
    }

    public void Dispose()
    {
        ForgetSources();
        _db?.Dispose(); _db = null;
        _gate.Dispose();
    }

    private async Task<UiCandle[]> DayAsync(ITickSource source, string product, DateOnly day, int timeframe, double tick, CancellationToken ct)
    {
        // A day counts as final only when it is before yesterday, by the injected clock or else by
        // the UTC date. The current day and yesterday are never written to the candle cache.
        var final = day < (today?.Invoke() ?? DateOnly.FromDateTime(DateTime.UtcNow)).AddDays(-1);
        // Order of lookups: the exact timeframe in the cache, then a finer cached timeframe, then
        // the in-memory recent days, and only then the tick files.
        if (final && ReadCache(product, day, timeframe) is { } cached) return cached;
        if (final && FinerCached(product, day, timeframe) is { } stored)
        {
            var (from, storedCandles) = stored;
            var derived = Derive(storedCandles, timeframe);
            // The derived candles are stored under their own timeframe, so the next request for
            // that timeframe is a direct hit.
            WriteCache(product, day, timeframe, derived);
            SayDerived(product, timeframe, from);
            return derived;
        }
        var now = DateTime.UtcNow;
        if (!final)
        {
            // A day not yet closed never goes to the cache : what has just been read is kept for a while, so
            // going up and down in time does not read that day back at every movement.
            foreach (var key in _recent.Where(r => now - r.Value.Read > RecentFor).Select(r => r.Key).ToList()) _recent.Remove(key);
            if (_recent.TryGetValue((product, day, timeframe), out var again)) return again.Candles;

            // La bougie la plus fine déjà construite pour ce jour se découpe en celle demandée, sans relire ni
            // redécouper les ticks.
            var finer = _recent.Keys.Where(k => k.Product == product && k.Day == day && CanDerive(timeframe, k.Timeframe)).Select(k => k.Timeframe).DefaultIfEmpty(0).Max();
            if (finer > 0)
            {
                SayDerived(product, timeframe, finer);
                // The derived result is not put in _recent, so it is cut again on each request
                // while the finer entry lasts.
                return Derive(_recent[(product, day, finer)].Candles, timeframe);
            }
        }
        var ticks = await source.ReadDayAsync(product, day, ct);
        UiCandle[] candles;
        // Un jour clos se construit d'abord en bougies d'une minute, gardées dans le cache, puis se découpe à la
        // hauteur demandée : les autres hauteurs en repartiront sans relire les ticks.
        if (final && timeframe > MinuteUnit && CanDerive(timeframe, MinuteUnit))
        {
            var minutes = await Task.Run(() => Build(LocalTickFiles.DropStale(ticks), MinuteUnit, tick), ct);
            // Empty results are never cached, so a day with no trades is read from the ticks every
            // time.
            if (minutes.Length > 0) WriteCache(product, day, MinuteUnit, minutes);
            candles = Derive(minutes, timeframe);
        }
        else
            candles = await Task.Run(() => Build(LocalTickFiles.DropStale(ticks), timeframe, tick), ct);
        if (final && candles.Length > 0) WriteCache(product, day, timeframe, candles);
        else if (!final) _recent[(product, day, timeframe)] = (now, candles);
        return candles;
    }

    /// <summary>
    /// Says, once per product and pair of timeframes, that candles were cut from finer ones already built.
    /// </summary>
    private void SayDerived(string product, int timeframe, int from)
    {
        // The set is never cleared, so each message appears at most once for the life of the
        // object.
        if (_derivedSaid.Add((product, timeframe, from)))
            log?.Log("info", $"séances anciennes {product} : bougies de {timeframe} s refaites depuis celles de {from} s déjà calculées, sans relire les ticks");
    }

    /// <summary>
    /// Whether a candle of <paramref name="timeframe"/> can be built from pieces of a shorter one : its duration
    /// divides evenly by it, and that one itself divides an hour, so that nothing counts across one.
    /// </summary>
    public static bool CanDerive(int timeframe, int from)
        => from > 0 && timeframe > from && timeframe % from == 0 && from <= 3600 && 3600 % from == 0;

    /// <summary>
    /// Merges candles of some duration into candles of a longer one : volumes add up, high and low widen, the
    /// close, CVD and VWAP are those of the last piece.
    /// <para>
    /// Comme <see cref="SessionCalendar.SessionDate"/> le donne : une bougie ne fusionne jamais avec une autre
    /// séance. Quand la nouvelle tomberait au même instant ou avant la précédente, elle glisse d'une seconde
    /// après elle.
    /// </para>
    /// </summary>
    public static UiCandle[] Derive(UiCandle[] finer, int timeframe)
    {
        var all = new List<UiCandle>(finer.Length);
        var session = default(DateOnly);
        foreach (var candle in finer)
        {
            // Flooring to the timeframe: with a 300 s timeframe, a candle at 1000 s goes to 900 s
            // and one at 1250 s to 1200 s. Consecutive pieces with the same floored time and the
            // same session merge into one candle.
            var time = candle.Time / timeframe * timeframe;
            var day = SessionCalendar.SessionDate(DateTimeOffset.FromUnixTimeSeconds(candle.Time));
            // A piece merges only into the last candle, and only when its session matches. The
            // session is updated after the test, so the first piece of a new session always starts
            // a new candle, even when it floors onto the previous time.
            var same = all.Count > 0 && time <= all[^1].Time && day == session;
            session = day;
            if (same)
            {
                var last = all[^1];
                all[^1] = last with
                {
                    High = Math.Max(last.High, candle.High), Low = Math.Min(last.Low, candle.Low), Close = candle.Close,
                    Volume = last.Volume + candle.Volume, Buy = last.Buy + candle.Buy, Sell = last.Sell + candle.Sell,
                    Delta = last.Delta + candle.Delta, Cvd = candle.Cvd, Vwap = candle.Vwap, VwapSd = candle.VwapSd,
                };
            }
            else
                all.Add(candle with { Time = all.Count == 0 ? time : Math.Max(time, all[^1].Time + 1) });
        }
        return all.ToArray();
    }

    /// <summary>
    /// The longest cached shorter duration of the same product and day that divides this one, and its candles :
    /// what is left to cut instead of going back to the ticks.
    /// </summary>
    private (int TimeFrame, UiCandle[] Candles)? FinerCached(string product, DateOnly day, int timeframe)
    {
        if (timeframe <= 0 || Db() is not { } db) return null;
        try
        {
            int from = 0;
            using (var command = db.CreateCommand())
            {
                // Only shorter timeframes are listed. The loop keeps the longest one that
                // CanDerive accepts, which leaves the fewest pieces to merge.
                command.CommandText = "SELECT timeframe FROM archive_candles WHERE product = $p AND day = $d AND timeframe > 0 AND timeframe < $t";
                command.Parameters.AddWithValue("$p", product);
                command.Parameters.AddWithValue("$d", day.ToString("yyyy-MM-dd"));
                command.Parameters.AddWithValue("$t", timeframe);
                using var reader = command.ExecuteReader();
                while (reader.Read())
                {
                    var next = reader.GetInt32(0);
                    if (next > from && CanDerive(timeframe, next)) from = next;
                }
            }
            // If the chosen timeframe's blob can't be read, this returns null and the caller reads
            // the ticks again.
            return from > 0 && ReadCache(product, day, from) is { } candles ? (from, candles) : null;
        }
        catch (SqliteException error)
        {
            log?.Log("warn", "cache des séances anciennes illisible : " + error.Message);
            return null;
        }
    }

    /// <summary>
    /// Candles out of ticks, each tick on the session of its own instant and not of the file's day.
    /// Ticks without size and ticks that land on a weekend are dropped.
    /// </summary>
    public static UiCandle[] Build(IEnumerable<LocalTick> ticks, int timeframe, double tick)
    {
        var series = new CandleSeries(timeframe, tick);
        foreach (var t in ticks)
        {
            if (t.Size <= 0 || ContractChain.IsWeekend(t.Ts)) continue;
            var time = (long)Math.Round(t.Ts * 1_000_000);
            series.Add(new(time, TickMath.ToTicks(t.Price, tick), t.Size, LocalTickHistory.AggressorOf(t)),
                SessionCalendar.SessionDate(UnixMicros.ToTime(time)));
        }
        return [.. series.Candles.Select(c => new UiCandle(c.Time, c.Open, c.High, c.Low, c.Close, c.Volume,
            c.BuyVolume, c.SellVolume, c.Delta, c.Cvd, Math.Round(c.Vwap, 4), Math.Round(c.VwapSd, 4)))];
    }

    private SqliteConnection? Db()
    {
        // The cache is opened once only. After a failure, _db stays null for good and every cache
        // call acts as a miss.
        if (_opened) return _db;
        _opened = true;
        if (cachePath is null) return null;
        try
        {
            // This creates the cache's folder before SQLite opens the file, which it would not do
            // itself.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(cachePath))!);
            var db = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = cachePath, Pooling = false }.ToString());
            db.Open();
            using var command = db.CreateCommand();
            command.CommandText = """
                PRAGMA journal_mode = WAL;
                CREATE TABLE IF NOT EXISTS archive_candles (
                    product TEXT NOT NULL, timeframe INTEGER NOT NULL, day TEXT NOT NULL, data BLOB NOT NULL,
                    PRIMARY KEY (product, timeframe, day)) WITHOUT ROWID;
                CREATE TABLE IF NOT EXISTS archive_profiles (
                    product TEXT NOT NULL, start INTEGER NOT NULL, data TEXT NOT NULL, source TEXT NOT NULL, finish INTEGER NOT NULL DEFAULT 0,
                    PRIMARY KEY (product, start)) WITHOUT ROWID;
                """;
            command.ExecuteNonQuery();
            Upgrade(db);
            _db = db;
        }
        catch (Exception error) when (error is SqliteException or IOException or UnauthorizedAccessException)
        {
            log?.Log("warn", "cache des séances anciennes : " + error.Message);
        }
        return _db;
    }

    /// <summary>
    /// Brings the cache to <see cref="Version"/>, and says so.
    /// <para>
    /// Adds the column that holds a profile's end when it is missing. Up to <see cref="LastUnsafeVersion"/>,
    /// the stored candles and profiles are forgotten, to be computed again; later versions keep them.
    /// </para>
    /// </summary>
    private void Upgrade(SqliteConnection db)
    {
        using var check = db.CreateCommand();
        check.CommandText = "PRAGMA user_version";
        var version = check.ExecuteScalar() is long v ? (int)v : 0;
        // The version is stamped only at the end. If this fails partway, the next opening tries
        // again.
        if (version >= Version) return;
        using (var add = db.CreateCommand())
        {
            add.CommandText = "SELECT COUNT(*) FROM pragma_table_info('archive_profiles') WHERE name = 'finish'";
            // A column is added only if it is missing, because SQLite has no ADD COLUMN IF NOT
            // EXISTS and would fail on a second add.
            if (add.ExecuteScalar() is long has && has == 0)
            {
                using var alter = db.CreateCommand();
                alter.CommandText = "ALTER TABLE archive_profiles ADD COLUMN finish INTEGER NOT NULL DEFAULT 0";
                alter.ExecuteNonQuery();
            }
        }
        using var clear = db.CreateCommand();
        var fixing = version <= LastUnsafeVersion;
        // The tables are cleared and the version stamped in a single command, so they stay
        // together.
        clear.CommandText = (fixing ? "DELETE FROM archive_candles; DELETE FROM archive_profiles; " : "")
            + $"PRAGMA user_version = {Version};";
        clear.ExecuteNonQuery();
        log?.Log("info", fixing
            ? $"cache des séances anciennes : version {version} → {Version}, bougies et profils enregistrés oubliés, ils seront recalculés"
            : $"cache des séances anciennes : version {version} → {Version}, bougies et profils gardés");
    }

    /// <summary>What the cache file is stamped with; -1 without a cache.</summary>
    public int StoredVersion()
    {
        if (Db() is not { } db) return -1;
        using var command = db.CreateCommand();
        command.CommandText = "PRAGMA user_version";
        // An unstamped file reads 0.
        return command.ExecuteScalar() is long v ? (int)v : 0;
    }

    private UiCandle[]? ReadCache(string product, DateOnly day, int timeframe)
    {
        if (Db() is not { } db) return null;
        try
        {
            using var command = db.CreateCommand();
            command.CommandText = "SELECT data FROM archive_candles WHERE product = $p AND timeframe = $t AND day = $d";
            command.Parameters.AddWithValue("$p", product);
            command.Parameters.AddWithValue("$t", timeframe);
            command.Parameters.AddWithValue("$d", day.ToString("yyyy-MM-dd"));
            return command.ExecuteScalar() is byte[] bytes ? Decode(bytes) : null;
        }
        catch (Exception error) when (error is SqliteException or InvalidDataException or EndOfStreamException)
        {
            log?.Log("warn", "cache des séances anciennes illisible : " + error.Message);
            return null;
        }
    }

    private void WriteCache(string product, DateOnly day, int timeframe, UiCandle[] candles)
    {
        if (Db() is not { } db) return;
        try
        {
            using var command = db.CreateCommand();
            command.CommandText = "INSERT OR REPLACE INTO archive_candles (product, timeframe, day, data) VALUES ($p, $t, $d, $b)";
            command.Parameters.AddWithValue("$p", product);
            command.Parameters.AddWithValue("$t", timeframe);
            command.Parameters.AddWithValue("$d", day.ToString("yyyy-MM-dd"));
            command.Parameters.AddWithValue("$b", Encode(candles));
            command.ExecuteNonQuery();
        }
        catch (Exception error) when (error is SqliteException or IOException)
        {
            log?.Log("warn", "cache des séances anciennes : " + error.Message);
        }
    }

    private static byte[] Encode(UiCandle[] candles)
    {
        using var memory = new MemoryStream();
        // leaveOpen keeps the memory stream alive after the Brotli stream closes; the inner block
        // must end before ToArray, because the compressed tail is only flushed when the Brotli
        // stream is disposed.
        using (var stream = new BrotliStream(memory, CompressionLevel.Fastest, leaveOpen: true))
        using (var writer = new BinaryWriter(stream))
        {
            writer.Write(candles.Length);
            foreach (var c in candles)
            {
                writer.Write(c.Time); writer.Write(c.Open); writer.Write(c.High); writer.Write(c.Low);
                writer.Write(c.Close); writer.Write(c.Volume); writer.Write(c.Buy); writer.Write(c.Sell);
                writer.Write(c.Delta); writer.Write(c.Cvd); writer.Write(c.Vwap); writer.Write(c.VwapSd);
            }
        }
        return memory.ToArray();
    }

    private static UiCandle[] Decode(byte[] data)
    {
        using var stream = new BrotliStream(new MemoryStream(data), CompressionMode.Decompress);
        using var reader = new BinaryReader(stream);
        // Decode must read the fields in exactly the order and types Encode writes them: a count,
        // then per candle Time as 64-bit, four doubles for open, high, low and close, five 64-bit
        // volumes, then VWAP and its deviation as doubles. A short or corrupt blob ends in
        // EndOfStreamException or InvalidDataException, which ReadCache turns into a miss.
        var candles = new UiCandle[reader.ReadInt32()];
        for (var i = 0; i < candles.Length; i++)
            candles[i] = new(reader.ReadInt64(), reader.ReadDouble(), reader.ReadDouble(), reader.ReadDouble(), reader.ReadDouble(),
                reader.ReadInt64(), reader.ReadInt64(), reader.ReadInt64(), reader.ReadInt64(), reader.ReadInt64(), reader.ReadDouble(), reader.ReadDouble());
        return candles;
    }
}
