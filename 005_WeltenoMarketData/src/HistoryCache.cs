using Microsoft.Data.Sqlite;
using Welteno.Protocol;

namespace Welteno.MarketData;

/// <summary>
/// The trade history store: one SQLite file holds every stored trade. Complete days are kept as compressed
/// day bands, the open tail (the newest days) as one row per trade, and buffered live ticks in their own
/// table. Provider history only ever adds.
/// </summary>
/// <remarks>
/// <para>
/// <b>The open tail.</b> The trailing days stay as <c>open_trades</c> rows carrying their arrival order, and
/// are compacted into day bands as they age past the tail.
/// </para>
/// <para>
/// <b>The day indexes.</b> Every band is cut on a UTC day boundary and keyed by its <c>yyyy-MM-dd</c> date,
/// so the store needs no query into a blob to know what it holds.
/// </para>
/// </remarks>
public sealed class HistoryCache : IDisposable
{
    private readonly SqliteConnection _db;

    /// <summary>
    /// The flag is set from another thread while a compaction loop reads it. Volatile makes each
    /// read see the latest value.
    /// </summary>
    private volatile bool _stopping;

    /// <summary>
    /// A running compaction stops before its next day; the days left over stay in the open tail.
    /// </summary>
    public void RequestStop() => _stopping = true;

    public const int Version = 2;
    /// <summary>
    /// Every use of the single connection goes through this lock, including Dispose.
    /// </summary>
    private readonly object _gate = new();
    private readonly Func<DateTimeOffset> _clock;

    public HistoryCache(string databasePath, Func<DateTimeOffset>? clock = null)
    {
        DatabasePath = databasePath;
        _clock = clock ?? (() => DateTimeOffset.UtcNow);
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(databasePath))!);
        // One connection is kept open for the life of the cache.
        _db = new SqliteConnection(new SqliteConnectionStringBuilder
        {
            DataSource = databasePath,
            // No pool: a Dispose at shutdown should mean the file is closed, not that a pooled connection is
            // keeping it open.
            Pooling = false,
        }.ToString());
        _db.Open();
        // Switching an existing file to incremental auto-vacuum only takes effect after a VACUUM.
        if (ScalarLong("PRAGMA auto_vacuum") != 2)
        {
            // Setting the mode on an existing file has no effect until the following VACUUM
            // rebuilds it.
            Exec("PRAGMA auto_vacuum = INCREMENTAL");
            Exec("VACUUM");
        }
        // ReSharper disable StringLiteralTypo
        Exec(
            """
            PRAGMA journal_mode = WAL;
            PRAGMA synchronous = NORMAL;
            PRAGMA journal_size_limit = 67108864;
            CREATE TABLE IF NOT EXISTS coverage (
                symbol TEXT PRIMARY KEY, oldest INTEGER, oldest_count INTEGER NOT NULL DEFAULT 0,
                newest INTEGER, newest_count INTEGER NOT NULL DEFAULT 0,
                complete INTEGER NOT NULL DEFAULT 0, trades INTEGER NOT NULL DEFAULT 0);
            CREATE TABLE IF NOT EXISTS day_blobs (
                symbol TEXT NOT NULL, day TEXT NOT NULL, trades INTEGER NOT NULL, bytes INTEGER NOT NULL,
                sha256 TEXT NOT NULL, data BLOB NOT NULL, PRIMARY KEY (symbol, day));
            CREATE TABLE IF NOT EXISTS open_trades (
                symbol TEXT NOT NULL, ord INTEGER NOT NULL, micros INTEGER NOT NULL, price REAL NOT NULL,
                size INTEGER NOT NULL, aggressor INTEGER NOT NULL, PRIMARY KEY (symbol, ord)) WITHOUT ROWID;
            CREATE INDEX IF NOT EXISTS open_trades_time ON open_trades (symbol, micros);
            CREATE TABLE IF NOT EXISTS live_trades (
                symbol TEXT NOT NULL, micros INTEGER NOT NULL, price REAL NOT NULL, size INTEGER NOT NULL, aggressor INTEGER NOT NULL);
            CREATE INDEX IF NOT EXISTS live_trades_time ON live_trades (symbol, micros);
            CREATE TABLE IF NOT EXISTS gap_stage (
                symbol TEXT NOT NULL, seq INTEGER NOT NULL, trades INTEGER NOT NULL, data BLOB NOT NULL, PRIMARY KEY (symbol, seq)) WITHOUT ROWID;
            CREATE TABLE IF NOT EXISTS quarantine (
                symbol TEXT NOT NULL, day TEXT NOT NULL, reason TEXT NOT NULL, at_utc TEXT NOT NULL, data BLOB);
            CREATE TABLE IF NOT EXISTS coverage_holes (
                symbol TEXT NOT NULL, from_us INTEGER NOT NULL, to_us INTEGER NOT NULL);
            CREATE INDEX IF NOT EXISTS coverage_holes_symbol ON coverage_holes (symbol, from_us);
            """);
        // ReSharper restore StringLiteralTypo
        Upgrade();
    }

    public string DatabasePath { get; }

    public int StoredVersion()
    {
        // The schema version is kept in the file's user_version header field.
        lock (_gate) return (int)ScalarLong("PRAGMA user_version");
    }

    /// <summary>
    /// A file older than <see cref="Version"/> has its stored trades, stage, coverage and holes dropped, and
    /// is stamped with the current version.
    /// </summary>
    private void Upgrade()
    {
        if (ScalarLong("PRAGMA user_version") >= Version)
        {
            return;
        }
        // The deletes and the version stamp commit together. A file is either fully cleared and
        // stamped, or left at its old version.
        Exec(
            $"""
             BEGIN;
             DELETE FROM day_blobs; DELETE FROM open_trades; DELETE FROM gap_stage; DELETE FROM coverage; DELETE FROM coverage_holes;
             PRAGMA user_version = {Version};
             COMMIT;
             """);
        // This runs after the commit and returns the pages the deletes freed.
        Exec("PRAGMA incremental_vacuum");
    }

    /// <summary>The UTC day a trade belongs to, and its key column form; the whole store uses this one.</summary>
    private static DateOnly DayOf(DateTimeOffset t) => DateOnly.FromDateTime(t.UtcDateTime);
    private static string Key(DateOnly d) => d.ToString("yyyy-MM-dd");
    private static long Micros(DateTimeOffset t) => UnixMicros.From(t);
    private static DateTimeOffset FromMicros(long m) => UnixMicros.ToTime(m);
    /// <summary>
    /// This is the microsecond count at 00:00 UTC on the given date.
    /// </summary>
    private static long DayStartMicros(DateOnly d) => Micros(new DateTimeOffset(d.ToDateTime(TimeOnly.MinValue), TimeSpan.Zero));

    public HistoryCacheIndex ReadIndex(string symbol)
    {
        lock (_gate) return ReadIndexUnlocked(symbol);
    }

    private HistoryCacheIndex ReadIndexUnlocked(string symbol, SqliteTransaction? tx = null)
    {
        using var cmd = Command("SELECT oldest, oldest_count, newest, newest_count, complete, trades FROM coverage WHERE symbol = $s", tx);
        cmd.Parameters.AddWithValue("$s", symbol);
        using var reader = cmd.ExecuteReader();
        if (!reader.Read())
        {
            return HistoryCacheIndex.Empty;
        }

        var trades = reader.GetInt64(5);
        var oldest = reader.IsDBNull(0) ? (DateTimeOffset?)null : FromMicros(reader.GetInt64(0));
        int oldestCount = reader.GetInt32(1);
        var newest = reader.IsDBNull(2) ? (DateTimeOffset?)null : FromMicros(reader.GetInt64(2));
        int newestCount = reader.GetInt32(3);
        // A symbol counts as complete only while it holds at least one trade. A complete flag set
        // on an empty coverage reads back as false.
        bool complete = reader.GetInt64(4) != 0 && trades > 0;

        return new HistoryCacheIndex(oldest, oldestCount, newest, newestCount, complete, trades);
    }

    private void WriteIndex(string symbol, HistoryCacheIndex i, SqliteTransaction? tx)
    {
        using var cmd = Command(
            """
            INSERT INTO coverage (symbol, oldest, oldest_count, newest, newest_count, complete, trades)
            VALUES ($s, $o, $oc, $n, $nc, $c, $t)
            ON CONFLICT(symbol) DO UPDATE SET oldest = $o, oldest_count = $oc, newest = $n, newest_count = $nc, complete = $c, trades = $t
            """,
            tx);
        cmd.Parameters.AddWithValue("$s", symbol);
        cmd.Parameters.AddWithValue("$o", i.Oldest is { } o ? Micros(o) : DBNull.Value);
        cmd.Parameters.AddWithValue("$oc", i.OldestCount);
        cmd.Parameters.AddWithValue("$n", i.Newest is { } n ? Micros(n) : DBNull.Value);
        cmd.Parameters.AddWithValue("$nc", i.NewestCount);
        cmd.Parameters.AddWithValue("$c", i.Complete ? 1 : 0);
        cmd.Parameters.AddWithValue("$t", i.Trades);
        cmd.ExecuteNonQuery();
    }

    public void AddHole(string symbol, DateTimeOffset from, DateTimeOffset to)
    {
        // An empty or inverted span is ignored, so no stored hole has to <= from.
        if (to <= from)
        {
            return;
        }
        lock (_gate)
        {
            using var cmd = Command("INSERT INTO coverage_holes (symbol, from_us, to_us) VALUES ($s, $a, $b)");
            cmd.Parameters.AddWithValue("$s", symbol);
            cmd.Parameters.AddWithValue("$a", Micros(from));
            cmd.Parameters.AddWithValue("$b", Micros(to));
            cmd.ExecuteNonQuery();
        }
    }

    public bool HasHole(string symbol, DateTimeOffset from, DateTimeOffset to)
    {
        lock (_gate)
        {
            // This is an overlap test. A hole that only touches the window at one end does not
            // match, because both comparisons are strict.
            using var cmd = Command("SELECT 1 FROM coverage_holes WHERE symbol = $s AND from_us < $b AND to_us > $a LIMIT 1");
            cmd.Parameters.AddWithValue("$s", symbol);
            cmd.Parameters.AddWithValue("$a", Micros(from));
            cmd.Parameters.AddWithValue("$b", Micros(to));
            return cmd.ExecuteScalar() is not null;
        }
    }

    public void MarkComplete(string symbol)
    {
        lock (_gate)
        {
            using var tx = _db.BeginTransaction();
            WriteIndex(symbol, ReadIndexUnlocked(symbol, tx) with { Complete = true }, tx);
            tx.Commit();
        }
    }

    /// <summary>The stored trades of a window, oldest first: the bands it covers, then the open tail.</summary>
    public List<TradeEvent> Read(string symbol, DateTimeOffset from, DateTimeOffset to)
    {
        var output = new List<TradeEvent>();
        lock (_gate)
        {
            // Keys are fixed-width yyyy-MM-dd strings, so comparing them as text orders them the
            // same way as the dates.
            using var cmd = Command("SELECT data FROM day_blobs WHERE symbol = $s AND day >= $a AND day <= $b ORDER BY day");
            cmd.Parameters.AddWithValue("$s", symbol);
            cmd.Parameters.AddWithValue("$a", Key(DayOf(from)));
            cmd.Parameters.AddWithValue("$b", Key(DayOf(to)));
            using (var reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    foreach (var trade in TickCodec.Decode((byte[])reader[0], symbol))
                    {
                        // A band holds a whole day, so trades on the first and last day outside
                        // the window are filtered out here.
                        if (trade.Time >= from && trade.Time <= to)
                        {
                            output.Add(trade);
                        }
                    }
                }
            }
            // Tail rows are read after the bands, so the result is oldest first only while every
            // band's day is older than every tail row.
            output.AddRange(ReadOpen(symbol, Micros(from), Micros(to)));
        }
        return output;
    }

    private List<TradeEvent> ReadOpen(string symbol, long fromMicros, long toMicros, SqliteTransaction? tx = null)
    {
        var output = new List<TradeEvent>();
        using var cmd = Command("SELECT micros, price, size, aggressor FROM open_trades WHERE symbol = $s AND micros >= $a AND micros <= $b ORDER BY micros, ord", tx);
        cmd.Parameters.AddWithValue("$s", symbol);
        cmd.Parameters.AddWithValue("$a", fromMicros);
        cmd.Parameters.AddWithValue("$b", toMicros);
        using var reader = cmd.ExecuteReader();
        while (reader.Read())
        {
            // The aggressor is stored as an integer and converted back through byte to the enum.
            output.Add(new TradeEvent(symbol, FromMicros(reader.GetInt64(0)), reader.GetDouble(1), reader.GetInt64(2), (Aggressor)(byte)reader.GetInt32(3)));
        }
        return output;
    }

    /// <summary>
    /// The day's stored trades in stored order: the band's trades if there is one, followed by the open
    /// tail's rows for that day, read inside the given transaction.
    /// </summary>
    private List<TradeEvent> ReadDayUnlocked(string symbol, DateOnly day, SqliteTransaction? tx = null)
    {
        using var cmd = Command("SELECT data FROM day_blobs WHERE symbol = $s AND day = $d", tx);
        cmd.Parameters.AddWithValue("$s", symbol);
        cmd.Parameters.AddWithValue("$d", Key(day));
        var blob = cmd.ExecuteScalar() as byte[];
        var output = blob is null ? new List<TradeEvent>() : TickCodec.Decode(blob, symbol);
        // A day can carry both kinds of row at once; the read path takes the union, so a replacement of the
        // day must too.
        output.AddRange(ReadOpen(symbol, DayStartMicros(day), DayStartMicros(day.AddDays(1)) - 1, tx));
        return output;
    }

    private void WriteBlob(
        string symbol,
        DateOnly day,
        byte[] data,
        long trades,
        SqliteTransaction tx)
    {
        using var cmd = Command(
            """
            INSERT INTO day_blobs (symbol, day, trades, bytes, sha256, data) VALUES ($s, $d, $t, $b, $h, $data)
            ON CONFLICT(symbol, day) DO UPDATE SET trades = $t, bytes = $b, sha256 = $h, data = $data
            """,
            tx);
        cmd.Parameters.AddWithValue("$s", symbol);
        cmd.Parameters.AddWithValue("$d", Key(day));
        cmd.Parameters.AddWithValue("$t", trades);
        cmd.Parameters.AddWithValue("$b", (long)data.Length);
        cmd.Parameters.AddWithValue("$h", Convert.ToHexString(System.Security.Cryptography.SHA256.HashData(data)));
        cmd.Parameters.AddWithValue("$data", data);
        cmd.ExecuteNonQuery();
        // The band is this day now; the open tail's rows for it are superseded.
        DeleteOpenDay(symbol, day, tx);
    }

    private void DeleteBlob(string symbol, DateOnly day, SqliteTransaction tx)
    {
        using var cmd = Command("DELETE FROM day_blobs WHERE symbol = $s AND day = $d", tx);
        cmd.Parameters.AddWithValue("$s", symbol);
        cmd.Parameters.AddWithValue("$d", Key(day));
        cmd.ExecuteNonQuery();
    }

    /// <summary>A day's rows after it has been committed to a band, or compacted into one.</summary>
    private void DeleteOpenDay(string symbol, DateOnly day, SqliteTransaction tx)
    {
        // This range is half-open, from the day's start up to but not including the next day's
        // start, so it covers the same microseconds as ReadDayUnlocked.
        using var cmd = Command("DELETE FROM open_trades WHERE symbol = $s AND micros >= $a AND micros < $b", tx);
        cmd.Parameters.AddWithValue("$s", symbol);
        cmd.Parameters.AddWithValue("$a", DayStartMicros(day));
        cmd.Parameters.AddWithValue("$b", DayStartMicros(day.AddDays(1)));
        cmd.ExecuteNonQuery();
    }

    /// <summary>Rows appended in the given order, numbered from <paramref name="firstOrd"/> up.</summary>
    private void InsertOpen(string symbol, IReadOnlyList<TradeEvent> trades, long firstOrd, SqliteTransaction tx)
    {
        using var cmd = Command(
            "INSERT INTO open_trades (symbol, ord, micros, price, size, aggressor) VALUES ($s, $o, $m, $p, $z, $a)",
            tx);
        var symbolParam = cmd.Parameters.Add("$s", SqliteType.Text);
        var ordParam = cmd.Parameters.Add("$o", SqliteType.Integer);
        var microsParam = cmd.Parameters.Add("$m", SqliteType.Integer);
        var priceParam = cmd.Parameters.Add("$p", SqliteType.Real);
        var sizeParam = cmd.Parameters.Add("$z", SqliteType.Integer);
        var sideParam = cmd.Parameters.Add("$a", SqliteType.Integer);
        // The statement is prepared once and run once per trade, with only the parameter values
        // changing.
        cmd.Prepare();
        symbolParam.Value = symbol;
        for (var i = 0; i < trades.Count; i++)
        {
            var t = trades[i];
            // Ords run consecutively from firstOrd, so a batch keeps its order within the tail.
            ordParam.Value = firstOrd + i;
            microsParam.Value = Micros(t.Time);
            priceParam.Value = t.Price;
            sizeParam.Value = t.Size;
            sideParam.Value = (int)t.Aggressor;
            cmd.ExecuteNonQuery();
        }
    }

    /// <summary>The newest or oldest stored <c>ord</c>; zero when the tail is empty, so a first row lands on 1.</summary>
    private long OpenOrd(string symbol, bool max, SqliteTransaction tx)
    {
        using var cmd = Command("SELECT " + (max ? "MAX" : "MIN") + "(ord) FROM open_trades WHERE symbol = $s", tx);
        cmd.Parameters.AddWithValue("$s", symbol);
        // MAX and MIN return NULL when the symbol has no rows, and that becomes 0 here.
        return cmd.ExecuteScalar() is long n ? n : 0;
    }

    /// <summary>
    /// Cuts every day before both the newest trade's day and today out of the open tail into a compressed
    /// band. A day band reads back as the rows it replaces, so a search over a range never sees which form
    /// a day is stored in.
    /// </summary>
    /// <returns>How many day bands were cut.</returns>
    public int Compact(string symbol)
    {
        lock (_gate)
        {
            var index = ReadIndexUnlocked(symbol);
            if (index.Newest is not { } newest)
            {
                return 0;
            }

            var today = DayOf(_clock());
            // The cut line is the start of whichever is earlier, the newest trade's day or today.
            // The day that holds the newest trade, and the current day, always stay in the open
            // tail even when the clock has moved past the newest trade.
            return CompactBeforeUnlocked(symbol, DayStartMicros(DayOf(newest) < today ? DayOf(newest) : today));
        }
    }

    /// <summary>Compacts every day before the newest trade's day.</summary>
    private int CompactBeforeNewest(string symbol)
    {
        lock (_gate)
        {
            if (ReadIndexUnlocked(symbol).Newest is not { } newest)
            {
                return 0;
            }
            return CompactBeforeUnlocked(symbol, DayStartMicros(DayOf(newest)));
        }
    }

    private int CompactBeforeUnlocked(string symbol, long limit)
    {
        var days = new List<DateOnly>();
        // 86,400,000,000 is the number of microseconds in a day, so integer division turns a
        // trade's time into its UTC day number since the Unix epoch. For example,
        // 1,700,000,000,000,000 µs gives 19675, and DateTime.UnixEpoch.AddDays(19675) maps it back
        // to that day's date.
        using (var cmd = Command("SELECT DISTINCT micros / 86400000000 FROM open_trades WHERE symbol = $s AND micros < $l"))
        {
            cmd.Parameters.AddWithValue("$s", symbol);
            cmd.Parameters.AddWithValue("$l", limit);
            using var reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                days.Add(DateOnly.FromDateTime(DateTime.UnixEpoch.AddDays(reader.GetInt64(0))));
            }
        }

        int cut = 0;
        foreach (var day in days)
        {
            // A stop was requested; the remaining days stay in the open tail, and the file is never left
            // mid-cut.
            if (_stopping)
            {
                break;
            }
            // The day is re-read inside the transaction that replaces it.
            using var tx = _db.BeginTransaction();
            var trades = ReadDayUnlocked(symbol, day, tx);
            // The band is encoded from the union of the day's band and tail rows, so trades
            // already in a band are not lost when tail rows for the same day are added to it.
            WriteBlob(symbol, day, TickCodec.Encode(trades, System.IO.Compression.CompressionLevel.SmallestSize), trades.Count, tx);
            tx.Commit();
            cut++;
        }
        // Freed pages go back to the file system once the transaction has committed.
        if (cut > 0 && !_stopping)
        {
            ReleaseSpaceUnlocked();
        }
        return cut;
    }

    /// <summary>
    /// Appends trades at the newer edge: rows for the open tail, a day that already has a band reopened
    /// with the new trades, and the coverage's edges and totals updated. Days before the new newest trade's
    /// day are then compacted.
    /// </summary>
    public void AppendNewer(string symbol, IReadOnlyList<TradeEvent> trades)
    {
        if (trades.Count == 0)
        {
            return;
        }
        lock (_gate)
        {
            using var tx = _db.BeginTransaction();
            var index = ReadIndexUnlocked(symbol, tx);
            foreach (var day in trades.GroupBy(t => DayOf(t.Time)))
            {
                var dayTrades = day.ToList();
                if (HasBlob(symbol, day.Key, tx))
                {
                    // The day is already a band: its stored trades and the new ones go back to the open
                    // tail together.
                    var combined = ReadDayUnlocked(symbol, day.Key, tx).Concat(dayTrades).ToList();
                    // The band and the day's tail rows are both removed before the combined list
                    // is reinserted. The combined list already contains them, so leaving either
                    // would store those trades twice.
                    DeleteBlob(symbol, day.Key, tx);
                    DeleteOpenDay(symbol, day.Key, tx);
                    InsertOpen(symbol, combined, OpenOrd(symbol, max: true, tx) + 1, tx);
                }
                else
                {
                    InsertOpen(symbol, dayTrades, OpenOrd(symbol, max: true, tx) + 1, tx);
                }
            }

            // The newest count carries the stored count over only when the edge instant is unchanged.
            var newest = trades[^1].Time;
            var onBatch = trades.Count(t => t.Time == newest);
            // Example: the stored newest edge is 10:00:00 with a count of 2, and this batch ends
            // at 10:00:00 with 3 trades at that instant, giving 5. If the batch ends at a later
            // instant, only the batch's 3 are counted.
            var newestCount = (index.Newest == newest ? index.NewestCount : 0) + onBatch;
            // The oldest edge is set from this batch only when the coverage had no edge yet, which
            // is the first append into an empty symbol.
            var oldest = index.Oldest ?? trades[0].Time;
            var oldestCount = index.Oldest is null ? trades.Count(t => t.Time == oldest) : index.OldestCount;

            WriteIndex(symbol, index with
            {
                Newest = newest,
                NewestCount = newestCount,
                Oldest = oldest,
                OldestCount = oldestCount,
                Trades = index.Trades + trades.Count,
            }, tx);
            tx.Commit();
        }
        // This runs after the lock is released. It takes the lock again and compacts in its own
        // transactions, so the append is already committed if the compaction stops or fails.
        CompactBeforeNewest(symbol);
    }

    /// <summary>
    /// Prepends trades at the older edge: days before the growing day are merged ahead of their stored
    /// trades and written as bands; trades in the growing day go to the open tail, numbered before its
    /// oldest row.
    /// </summary>
    public void PrependOlder(string symbol, IReadOnlyList<TradeEvent> trades)
    {
        if (trades.Count == 0)
        {
            return;
        }
        lock (_gate)
        {
            using var tx = _db.BeginTransaction();
            var index = ReadIndexUnlocked(symbol, tx);
            var partial = DayOf(index.Newest ?? trades[^1].Time);
            // The partial day is still growing only while its calendar date has not ended.
            var growing = partial < DayOf(_clock()) ? partial.AddDays(1) : partial;
            foreach (var day in trades.GroupBy(t => DayOf(t.Time)))
            {
                var dayTrades = day.ToList();
                // The new trades are placed before the day's stored trades, because the batch is
                // older than everything stored for that day.
                if (day.Key < growing)
                {
                    var combined = dayTrades.Concat(ReadDayUnlocked(symbol, day.Key, tx)).ToList();
                    WriteBlob(symbol, day.Key, TickCodec.Encode(combined, System.IO.Compression.CompressionLevel.SmallestSize), combined.Count, tx);
                }
                else
                {
                    // New rows get ords just below the current minimum, so they sort ahead of the
                    // rows already stored. For example, with a minimum ord of 1 and 3 trades, they
                    // get -2, -1 and 0. With an empty tail OpenOrd returns 0, so they get -3, -2
                    // and -1.
                    InsertOpen(symbol, dayTrades, OpenOrd(symbol, max: false, tx) - dayTrades.Count, tx);
                }
            }

            // The oldest count carries the stored count over only when the edge instant is unchanged.
            var oldest = trades[0].Time;
            var onBatch = trades.Count(t => t.Time == oldest);
            // Example: the stored oldest edge is 09:30:00 with a count of 4, and the batch starts
            // at 09:30:00 with 2 trades there, giving 6. If the batch starts earlier, only the
            // batch's count is kept.
            var oldestCount = (index.Oldest == oldest ? index.OldestCount : 0) + onBatch;
            // The newest edge is set from this batch only when the coverage was empty before.
            var newest = index.Newest ?? trades[^1].Time;
            var newestCount = index.Newest is null ? trades.Count(t => t.Time == newest) : index.NewestCount;

            WriteIndex(symbol, index with
            {
                Oldest = oldest,
                OldestCount = oldestCount,
                Newest = newest,
                NewestCount = newestCount,
                Trades = index.Trades + trades.Count,
            }, tx);
            tx.Commit();
        }
    }

    /// <summary>Drops every staged page of the symbol.</summary>
    public void ClearStage(string symbol)
    {
        lock (_gate)
        {
            using var cmd = Command("DELETE FROM gap_stage WHERE symbol = $s");
            cmd.Parameters.AddWithValue("$s", symbol);
            cmd.ExecuteNonQuery();
        }
    }

    public void Stage(string symbol, long seq, IReadOnlyList<TradeEvent> page)
    {
        if (page.Count == 0)
        {
            return;
        }
        // Staged pages use the fastest compression level; bands use the smallest size.
        var data = TickCodec.Encode(page, System.IO.Compression.CompressionLevel.Fastest);
        lock (_gate)
        {
            // Staging a sequence number again replaces that page.
            using var cmd = Command("INSERT OR REPLACE INTO gap_stage (symbol, seq, trades, data) VALUES ($s, $q, $t, $d)");
            cmd.Parameters.AddWithValue("$s", symbol);
            cmd.Parameters.AddWithValue("$q", seq);
            cmd.Parameters.AddWithValue("$t", page.Count);
            cmd.Parameters.AddWithValue("$d", data);
            cmd.ExecuteNonQuery();
        }
    }

    public List<long> StagedPages(string symbol)
    {
        var output = new List<long>();
        lock (_gate)
        {
            using var cmd = Command("SELECT seq FROM gap_stage WHERE symbol = $s ORDER BY seq");
            cmd.Parameters.AddWithValue("$s", symbol);
            using var reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                output.Add(reader.GetInt64(0));
            }
        }
        return output;
    }

    public List<TradeEvent> ReadStagedPage(string symbol, long seq)
    {
        lock (_gate)
        {
            using var cmd = Command("SELECT data FROM gap_stage WHERE symbol = $s AND seq = $q");
            cmd.Parameters.AddWithValue("$s", symbol);
            cmd.Parameters.AddWithValue("$q", seq);
            return cmd.ExecuteScalar() is byte[] data ? TickCodec.Decode(data, symbol).ToList() : new();
        }
    }

    /// <summary>
    /// Writes staged pages in descending sequence order, in chunks of at least <paramref name="maxTrades"/>
    /// trades, then drops the stage. Returns the number written.
    /// </summary>
    public long CommitStage(string symbol, int maxTrades)
    {
        var pages = new List<long>();
        lock (_gate)
        {
            using var cmd = Command("SELECT seq FROM gap_stage WHERE symbol = $s ORDER BY seq DESC");
            cmd.Parameters.AddWithValue("$s", symbol);
            using var reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                pages.Add(reader.GetInt64(0));
            }
        }

        long written = 0;
        var chunk = new List<TradeEvent>();
        foreach (var seq in pages)
        {
            byte[] data;
            // The lock is taken once per page, not held for the whole commit, so other callers can
            // interleave between pages.
            lock (_gate)
            {
                using var cmd = Command("SELECT data FROM gap_stage WHERE symbol = $s AND seq = $q");
                cmd.Parameters.AddWithValue("$s", symbol);
                cmd.Parameters.AddWithValue("$q", seq);
                // The page list was read under an earlier lock. The non-null assertion relies on
                // no other caller clearing the stage in between.
                data = (byte[])cmd.ExecuteScalar()!;
            }
            chunk.AddRange(TickCodec.Decode(data, symbol));
            // A chunk is flushed once it reaches maxTrades, so it can go over that limit by up to
            // one page.
            if (chunk.Count >= maxTrades)
            {
                AppendNewer(symbol, chunk);
                written += chunk.Count;
                chunk = new();
            }
        }
        if (chunk.Count > 0)
        {
            AppendNewer(symbol, chunk);
            written += chunk.Count;
        }

        // The stage is dropped only after every chunk has been appended. If an append throws, the
        // pages stay staged.
        ClearStage(symbol);
        return written;
    }

    /// <summary>Buffers live ticks until they are taken into the stored history.</summary>
    public void AppendLive(IReadOnlyList<TradeEvent> trades)
    {
        if (trades.Count == 0)
        {
            return;
        }
        lock (_gate)
        {
            using var tx = _db.BeginTransaction();
            using var cmd = Command(
                "INSERT INTO live_trades (symbol, micros, price, size, aggressor) VALUES ($s, $m, $p, $z, $a)",
                tx);
            var symbolParam = cmd.Parameters.Add("$s", SqliteType.Text);
            var microsParam = cmd.Parameters.Add("$m", SqliteType.Integer);
            var priceParam = cmd.Parameters.Add("$p", SqliteType.Real);
            var sizeParam = cmd.Parameters.Add("$z", SqliteType.Integer);
            var sideParam = cmd.Parameters.Add("$a", SqliteType.Integer);
            cmd.Prepare();
            foreach (var t in trades)
            {
                symbolParam.Value = t.Symbol;
                microsParam.Value = Micros(t.Time);
                priceParam.Value = t.Price;
                sizeParam.Value = t.Size;
                sideParam.Value = (int)t.Aggressor;
                cmd.ExecuteNonQuery();
            }
            tx.Commit();
        }
    }

    /// <summary>
    /// Returns the buffered live ticks newer than both the stored coverage and <paramref name="since"/>, and
    /// deletes the buffered ticks at or before that point.
    /// </summary>
    public List<TradeEvent> TakeUncoveredLive(string symbol, DateTimeOffset since)
    {
        lock (_gate)
        {
            var (rows, frozenTo) = UncoveredLiveUnlocked(symbol, since);
            // This uses the same cut point the returned rows were selected against, so no tick is
            // both returned and kept, and none is dropped without being either returned or
            // covered.
            using var delete = Command("DELETE FROM live_trades WHERE symbol = $s AND micros <= $f");
            delete.Parameters.AddWithValue("$s", symbol);
            delete.Parameters.AddWithValue("$f", Micros(frozenTo));
            delete.ExecuteNonQuery();
            return rows;
        }
    }

    public List<TradeEvent> ReadUncoveredLive(string symbol, DateTimeOffset since)
    {
        lock (_gate)
        {
            return UncoveredLiveUnlocked(symbol, since).Rows;
        }
    }

    private (List<TradeEvent> Rows, DateTimeOffset FrozenTo) UncoveredLiveUnlocked(string symbol, DateTimeOffset since)
    {
        // The cut point is the later of the coverage's newest trade and since. Ticks at or before
        // it are treated as already held in the stored history.
        var frozenTo = ReadIndexUnlocked(symbol).Newest is { } newest && newest > since ? newest : since;
        var rows = new List<TradeEvent>();
        // Ordering by rowid after micros keeps ticks with the same instant in the order they were
        // inserted.
        using var cmd = Command("SELECT micros, price, size, aggressor FROM live_trades WHERE symbol = $s AND micros > $f ORDER BY micros, rowid");
        cmd.Parameters.AddWithValue("$s", symbol);
        cmd.Parameters.AddWithValue("$f", Micros(frozenTo));
        using var reader = cmd.ExecuteReader();
        while (reader.Read())
        {
            rows.Add(new TradeEvent(
                symbol,
                FromMicros(reader.GetInt64(0)),
                reader.GetDouble(1),
                reader.GetInt64(2),
                (Aggressor)(byte)reader.GetInt32(3)));
        }
        return (rows, frozenTo);
    }

    /// <summary>Buffered live ticks of a symbol, for the size report.</summary>
    public long LiveCount(string symbol)
    {
        lock (_gate)
        {
            using var cmd = Command("SELECT COUNT(*) FROM live_trades WHERE symbol = $s");
            cmd.Parameters.AddWithValue("$s", symbol);
            return Convert.ToInt64(cmd.ExecuteScalar());
        }
    }

    private bool HasBlob(string symbol, DateOnly day, SqliteTransaction tx)
    {
        using var cmd = Command("SELECT 1 FROM day_blobs WHERE symbol = $s AND day = $d", tx);
        cmd.Parameters.AddWithValue("$s", symbol);
        cmd.Parameters.AddWithValue("$d", Key(day));
        return cmd.ExecuteScalar() is not null;
    }

    /// <summary>Each stored band's size and digest, plus each open-tail day's trade count.</summary>
    public IReadOnlyDictionary<string, HistoryDayEntry> ReadManifest(string symbol)
    {
        lock (_gate)
        {
            var rows = new SortedDictionary<string, HistoryDayEntry>();
            using (var cmd = Command("SELECT day, bytes, sha256, trades FROM day_blobs WHERE symbol = $s"))
            {
                cmd.Parameters.AddWithValue("$s", symbol);
                using var reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    rows[reader.GetString(0)] = new HistoryDayEntry("sxtz", reader.GetInt64(1), reader.GetString(2), reader.GetInt64(3));
                }
            }
            using (var cmd = Command("SELECT micros / 86400000000, COUNT(*) FROM open_trades WHERE symbol = $s GROUP BY 1"))
            {
                cmd.Parameters.AddWithValue("$s", symbol);
                using var reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    // Open-tail entries are written after band entries, so a day with both kinds
                    // of row is reported as open.
                    rows[Key(DateOnly.FromDateTime(DateTime.UnixEpoch.AddDays(reader.GetInt64(0))))] = new HistoryDayEntry("open", 0, "", reader.GetInt64(1));
                }
            }
            return rows;
        }
    }

    /// <summary>Re-checks stored days against their digests, quarantines mismatches and subtracts their counts.</summary>
    public IReadOnlyList<DateOnly> Verify(string symbol)
    {
        lock (_gate)
        {
            var rows = new List<(string Day, long Trades, string Reason)>();
            using (var cmd = Command("SELECT day, bytes, sha256, trades, data FROM day_blobs WHERE symbol = $s"))
            {
                cmd.Parameters.AddWithValue("$s", symbol);
                using var reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    var data = (byte[])reader[4];
                    // The reason text is stored exactly as written in the quarantine row.
                    var why = data.Length != reader.GetInt64(1) ? "taille"
                        : Convert.ToHexString(System.Security.Cryptography.SHA256.HashData(data)) != reader.GetString(2) ? "sha256"
                        : null;
                    if (why is not null)
                    {
                        rows.Add((reader.GetString(0), reader.GetInt64(3), why));
                    }
                }
            }
            if (rows.Count == 0)
            {
                return Array.Empty<DateOnly>();
            }
            using var tx = _db.BeginTransaction();
            foreach (var (day, _, reason) in rows)
            {
                // The blob is copied into quarantine and deleted in the same command, inside one
                // transaction, so a day is never in both tables or in neither.
                using var cmd = Command(
                    "INSERT INTO quarantine (symbol, day, reason, at_utc, data) SELECT symbol, day, $r, $at, data FROM day_blobs WHERE symbol = $s AND day = $d;\nDELETE FROM day_blobs WHERE symbol = $s AND day = $d;",
                    tx);
                cmd.Parameters.AddWithValue("$s", symbol);
                cmd.Parameters.AddWithValue("$d", day);
                cmd.Parameters.AddWithValue("$r", reason);
                cmd.Parameters.AddWithValue("$at", DateTime.UtcNow.ToString("O"));
                cmd.ExecuteNonQuery();
            }
            var index = ReadIndexUnlocked(symbol, tx);
            // The total is kept at zero or above when the quarantined counts go over the stored
            // total.
            WriteIndex(symbol, index with { Trades = Math.Max(0, index.Trades - rows.Sum(r => r.Trades)) }, tx);
            tx.Commit();
            return rows.Select(r => DateOnly.ParseExact(r.Day, "yyyy-MM-dd")).Order().ToList();
        }
    }

    /// <summary>
    /// The part of one UTC day that lies within the stored coverage, or null when the coverage is empty or
    /// does not reach that day.
    /// </summary>
    public (DateTimeOffset Oldest, DateTimeOffset Newest)? RepairRange(string symbol, DateOnly day)
    {
        var index = ReadIndex(symbol);
        if (index.Oldest is not { } oldest || index.Newest is not { } newest)
        {
            return null;
        }
        var dayStart = new DateTimeOffset(day.ToDateTime(TimeOnly.MinValue), TimeSpan.Zero);
        // This is the last microsecond of the day. For example, a day starting at 00:00:00.000000
        // ends at 23:59:59.999999, so the range stays inside one UTC day.
        var dayEnd = dayStart.AddDays(1).AddTicks(-TimeSpan.TicksPerMicrosecond);
        var from = dayStart > oldest ? dayStart : oldest;
        var to = dayEnd < newest ? dayEnd : newest;
        // When the coverage lies wholly before or after the day, from ends up after to and there
        // is no range.
        return from > to ? null : (from, to);
    }

    /// <summary>
    /// Replaces one UTC day: a day before the newest trade's day, or before today, is written as a band; any
    /// other day replaces its rows in the open tail. The coverage's edges are reset from the new trades when
    /// they lie on this day.
    /// </summary>
    public void ReplaceDay(string symbol, DateOnly day, IReadOnlyList<TradeEvent> trades)
    {
        if (trades.Count == 0)
        {
            return;
        }
        lock (_gate)
        {
            using var tx = _db.BeginTransaction();
            var index = ReadIndexUnlocked(symbol, tx);
            // A day before the newest trade's day, or before the current UTC day, counts as past.
            // With no stored trades, only the clock decides.
            if ((index.Newest is { } edge && day < DayOf(edge)) || day < DayOf(_clock()))
            {
                // A past day is stored as a band.
                WriteBlob(symbol, day, TickCodec.Encode(trades, System.IO.Compression.CompressionLevel.SmallestSize), trades.Count, tx);
            }
            else
            {
                // The current day stays in the open tail: its rows are replaced there.
                DeleteOpenDay(symbol, day, tx);
                InsertOpen(symbol, trades, OpenOrd(symbol, max: true, tx) + 1, tx);
            }
            // The day's previous trade count is not subtracted here; only the new trades are added
            // to the total.
            var updated = index with { Trades = index.Trades + trades.Count };
            // An edge is reset only when the replaced day holds it. The first and last of the new
            // trades then become the edge instants, each with the number of trades at that exact
            // instant.
            if (index.Oldest is { } oldest && DayOf(oldest) == day)
            {
                updated = updated with { Oldest = trades[0].Time, OldestCount = trades.Count(t => t.Time == trades[0].Time) };
            }
            if (index.Newest is { } newest && DayOf(newest) == day)
            {
                updated = updated with
                {
                    Newest = trades[^1].Time,
                    NewestCount = trades.Count(t => t.Time == trades[^1].Time),
                };
            }
            WriteIndex(symbol, updated, tx);
            tx.Commit();
        }
    }

    public void Checkpoint()
    {
        lock (_gate)
        {
            ReleaseSpaceUnlocked();
            // A truncating checkpoint copies the WAL into the main file and shrinks the WAL to
            // zero bytes.
            Exec("PRAGMA wal_checkpoint(TRUNCATE)");
        }
    }

    /// <summary>
    /// Returns free pages to the file system; the pragma does nothing outside incremental mode.
    /// </summary>
    private void ReleaseSpaceUnlocked() => Exec("PRAGMA incremental_vacuum");

    /// <summary>Main file plus WAL; a -journal is transient and not counted.</summary>
    public long DatabaseBytes => new[] { DatabasePath, DatabasePath + "-wal" }
        .Where(File.Exists)
        .Sum(f => new FileInfo(f).Length);

    private long ScalarLong(string sql)
    {
        using var cmd = Command(sql);
        return Convert.ToInt64(cmd.ExecuteScalar());
    }

    /// <summary>
    /// The size of a symbol's data: the compressed bytes of its bands plus 32 bytes per trade still in the
    /// open tail. Pages and WAL overhead are not counted.
    /// </summary>
    public long SizeOnDisk(string symbol)
    {
        lock (_gate)
        {
            // The figure is an estimate that charges each open-tail row a flat 32 bytes.
            using var cmd = Command(
                "SELECT COALESCE((SELECT SUM(bytes) FROM day_blobs WHERE symbol = $s), 0) + 32 * (SELECT COUNT(*) FROM open_trades WHERE symbol = $s)");
            cmd.Parameters.AddWithValue("$s", symbol);
            return (long)cmd.ExecuteScalar()!;
        }
    }

    private SqliteCommand Command(string sql, SqliteTransaction? tx = null)
    {
        var command = _db.CreateCommand();
        command.CommandText = sql;
        command.Transaction = tx;
        return command;
    }

    private void Exec(string sql)
    {
        using var cmd = Command(sql);
        cmd.ExecuteNonQuery();
    }

    public void Dispose()
    {
        lock (_gate)
        {
            // Disposing under the lock waits for any running operation to finish before the
            // connection is closed.
            _db.Dispose();
        }
    }
}
