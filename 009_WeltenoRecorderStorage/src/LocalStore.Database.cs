/*
 * Keeps the application's persistent state in one SQLite connection: settings, layouts, drawings,
 * encrypted-secret blobs, economic calendar events, a trade journal, trade notes and per-account
 * journal profiles. The constructor opens the file and creates any missing tables, so it must
 * finish before any other call. Each method after that runs under the _gate lock, so threads take
 * turns on the one connection. The key/JSON tables share the Upsert, Delete, Scalar and Column
 * helpers. Event and journal batches run in a transaction so a batch commits as a whole.
 */
using System.Security.Cryptography;
using System.Text;
using Microsoft.Data.Sqlite;

namespace Welteno.Recorder.Storage;

/// <summary>
/// The local database. One SQLite file holds everything the application remembers, so a
/// backup is a single file.
///
/// Settings are JSON rather than a column per option: new switches do not need a migration,
/// and versions of the application that read an unknown key simply ignore it.
/// </summary>
public sealed class LocalStore : IDisposable
{
    /// <summary>
    /// The only connection, opened in the constructor and used by every method; SqliteConnection is
    /// not meant for concurrent use, hence the lock.
    /// </summary>
    private readonly SqliteConnection _db;
    /// <summary>
    /// Set only by Dispose; AddJournal reads it and returns 0 instead of touching a disposed
    /// connection.
    /// </summary>
    private bool _closed;
    public string Path { get; }
    private readonly object _gate = new();

    public LocalStore(string path)
    {
        Path = path;
        // An in-memory database has no folder. For a bare file name such as "store.db",
        // GetDirectoryName would return an empty string, which CreateDirectory rejects. Resolving
        // the full path first yields the current directory instead.
        if (path != ":memory:") Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(path))!);
        // With pooling off, disposing the connection closes the file itself rather than parking it
        // in a pool.
        _db = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Pooling = false }.ToString());
        _db.Open();
        // Every statement is IF NOT EXISTS, so reopening an existing file changes nothing. The
        // UNIQUE event_key on trade_journal is what lets AddJournal skip rows it already has.
        Exec("""
            PRAGMA journal_mode = WAL;
            CREATE TABLE IF NOT EXISTS settings (key TEXT PRIMARY KEY, json TEXT NOT NULL, updated_utc TEXT NOT NULL);
            CREATE TABLE IF NOT EXISTS layouts  (name TEXT PRIMARY KEY, json TEXT NOT NULL, updated_utc TEXT NOT NULL);
            CREATE TABLE IF NOT EXISTS drawings (symbol TEXT PRIMARY KEY, json TEXT NOT NULL, updated_utc TEXT NOT NULL);
            CREATE TABLE IF NOT EXISTS secrets  (key TEXT PRIMARY KEY, blob BLOB NOT NULL, updated_utc TEXT NOT NULL);
            CREATE TABLE IF NOT EXISTS trade_journal (
                id INTEGER PRIMARY KEY AUTOINCREMENT, event_key TEXT NOT NULL UNIQUE, at_micros INTEGER NOT NULL, account TEXT NOT NULL, demo INTEGER NOT NULL,
                symbol TEXT NOT NULL, kind TEXT NOT NULL, side TEXT NOT NULL, quantity INTEGER NOT NULL, price REAL, detail TEXT NOT NULL, raw TEXT NOT NULL);
            CREATE INDEX IF NOT EXISTS trade_journal_time ON trade_journal (at_micros);
            CREATE TABLE IF NOT EXISTS econ_events (
                id TEXT PRIMARY KEY, date TEXT NOT NULL, at_unix INTEGER, title TEXT NOT NULL, country TEXT NOT NULL, rank INTEGER NOT NULL,
                forecast TEXT, previous TEXT, actual TEXT, updated_utc TEXT NOT NULL);
            CREATE INDEX IF NOT EXISTS econ_events_date ON econ_events (date);
            CREATE TABLE IF NOT EXISTS trade_notes (
                trade_key TEXT PRIMARY KEY, account TEXT NOT NULL, note TEXT NOT NULL, tags TEXT NOT NULL, rating INTEGER NOT NULL DEFAULT 0, updated_utc TEXT NOT NULL);
            CREATE INDEX IF NOT EXISTS trade_notes_account ON trade_notes (account);
            CREATE TABLE IF NOT EXISTS journal_accounts (account TEXT PRIMARY KEY, json TEXT NOT NULL, updated_utc TEXT NOT NULL);
            """);
        // Stores created before fees were imported lack the column; adding it is enough.
        try { Exec("ALTER TABLE trade_journal ADD COLUMN fee REAL"); } catch (SqliteException) { }
    }

    /// <summary>
    /// Inserts new events and updates known ids in one transaction; an exception before Commit
    /// disposes the transaction uncommitted, so none of the batch is kept. Date, title, country and
    /// rank are always overwritten, but COALESCE keeps the stored time, forecast, previous and
    /// actual when the incoming value is null. Example: stored actual "2.1%", new row with Actual
    /// null, so "2.1%" stays.
    /// </summary>
    public void UpsertEconEvents(IEnumerable<EconEventRow> rows)
    {
        lock (_gate)
        {
            using var tx = _db.BeginTransaction();
            foreach (var r in rows)
            {
                using var cmd = _db.CreateCommand();
                cmd.Transaction = tx;
                cmd.CommandText = """
                    INSERT INTO econ_events (id, date, at_unix, title, country, rank, forecast, previous, actual, updated_utc)
                    VALUES ($id, $date, $at, $title, $country, $rank, $forecast, $previous, $actual, $now)
                    ON CONFLICT(id) DO UPDATE SET date = $date, at_unix = COALESCE($at, at_unix), title = $title, country = $country, rank = $rank,
                        forecast = COALESCE($forecast, forecast), previous = COALESCE($previous, previous), actual = COALESCE($actual, actual), updated_utc = $now
                    """;
                cmd.Parameters.AddWithValue("$id", r.Id);
                cmd.Parameters.AddWithValue("$date", r.Date);
                // DBNull binds SQL NULL, which the COALESCE in the update branch then passes over.
                cmd.Parameters.AddWithValue("$at", (object?)r.At ?? System.DBNull.Value);
                cmd.Parameters.AddWithValue("$title", r.Title);
                cmd.Parameters.AddWithValue("$country", r.Country);
                cmd.Parameters.AddWithValue("$rank", r.Rank);
                cmd.Parameters.AddWithValue("$forecast", r.Forecast ?? (object)System.DBNull.Value);
                cmd.Parameters.AddWithValue("$previous", r.Previous ?? (object)System.DBNull.Value);
                cmd.Parameters.AddWithValue("$actual", r.Actual ?? (object)System.DBNull.Value);
                // Round-trip ("O") ISO 8601 text, the same format used for every updated_utc
                // column in this class.
                cmd.Parameters.AddWithValue("$now", DateTime.UtcNow.ToString("O"));
                cmd.ExecuteNonQuery();
            }
            tx.Commit();
        }
    }

    /// <summary>
    /// SQLite sorts NULL before numbers, so within one date the events without a time come first.
    /// </summary>
    public IReadOnlyList<EconEventRow> ReadEconEvents()
    {
        lock (_gate)
        {
            using var cmd = _db.CreateCommand();
            cmd.CommandText = "SELECT id, date, at_unix, title, country, rank, forecast, previous, actual FROM econ_events ORDER BY date, at_unix";
            using var reader = cmd.ExecuteReader();
            var rows = new List<EconEventRow>();
            while (reader.Read())
                rows.Add(new EconEventRow(reader.GetString(0), reader.GetString(1), reader.IsDBNull(2) ? null : reader.GetInt64(2),
                    reader.GetString(3), reader.GetString(4), reader.GetInt32(5),
                    at(6), at(7), at(8)));
            return rows;

            // Local function reading nullable text columns 6 to 8; it captures reader and may be
            // declared after the return.
            string? at(int i) => reader.IsDBNull(i) ? null : reader.GetString(i);
        }
    }

    /// <summary>
    /// No transaction here: each id is deleted on its own, so a failure partway leaves the earlier
    /// deletes done.
    /// </summary>
    public void DeleteEconEvents(IEnumerable<string> ids)
    {
        lock (_gate)
        {
            foreach (var id in ids)
            {
                using var cmd = _db.CreateCommand();
                cmd.CommandText = "DELETE FROM econ_events WHERE id = $id";
                cmd.Parameters.AddWithValue("$id", id);
                cmd.ExecuteNonQuery();
            }
        }
    }

    /// <summary>Events older than the cut drop away, so the file stays small for years of runs.</summary>
    public void DeleteEconEventsBefore(long unixSeconds)
    {
        lock (_gate)
        {
            using var cmd = _db.CreateCommand();
            // Events stored without a time are never removed by this cut, whatever their date.
            cmd.CommandText = "DELETE FROM econ_events WHERE at_unix IS NOT NULL AND at_unix < $at";
            cmd.Parameters.AddWithValue("$at", unixSeconds);
            cmd.ExecuteNonQuery();
        }
    }

    /// <summary>Value for a key, or null when never saved.</summary>
    public string? Get(string key) => Scalar("SELECT json FROM settings WHERE key = $k", key);

    /// <summary>
    /// Keys that look like they might carry a credential. <see cref="Set"/> refuses to
    /// store them.
    /// </summary>
    private static readonly string[] ForbiddenKeyParts = ["password", "passwd", "pwd", "secret", "token", "credential", "user"];

    /// <summary>Refuses anything that looks like it could carry a credential.</summary>
    public void Set(string key, string json)
    {
        // Case-insensitive substring test, so "ApiToken" and "username" are both rejected. So is
        // any key containing "user" anywhere.
        if (ForbiddenKeyParts.Any(p => key.Contains(p, StringComparison.OrdinalIgnoreCase)))
            throw new ArgumentException("Clé de réglage refusée : les identifiants ne sont jamais stockés.", nameof(key));
        Upsert("settings", "key", key, json);
    }

    /// <summary>
    /// Rewrites the prefixed settings whose value is still exactly <paramref name="from"/>,
    /// without overwriting a choice the trader made since: <c>UPDATE</c>, not <c>INSERT</c>.
    /// </summary>
    public void ReplaceSettings(string prefix, string from, string to)
    {
        lock (_gate)
        {
            using var cmd = _db.CreateCommand();
            // Prefix match by comparing the first length($p) characters; an empty prefix compares
            // empty strings and so matches every key. Only rows whose JSON is exactly from change,
            // and missing keys are not created.
            cmd.CommandText = "UPDATE settings SET json = $to WHERE substr(key, 1, length($p)) = $p AND json = $from";
            cmd.Parameters.AddWithValue("$p", prefix); cmd.Parameters.AddWithValue("$from", from); cmd.Parameters.AddWithValue("$to", to);
            cmd.ExecuteNonQuery();
        }
    }

    public void SetSecret(string key, byte[] encrypted)
    {
        lock (_gate)
        {
            using var cmd = _db.CreateCommand();
            // The bytes are stored as given; this class neither encrypts nor decrypts them.
            cmd.CommandText = "INSERT INTO secrets (key, blob, updated_utc) VALUES ($k, $b, $u) ON CONFLICT(key) DO UPDATE SET blob = excluded.blob, updated_utc = excluded.updated_utc";
            cmd.Parameters.AddWithValue("$k", key); cmd.Parameters.AddWithValue("$b", encrypted); cmd.Parameters.AddWithValue("$u", DateTime.UtcNow.ToString("O"));
            cmd.ExecuteNonQuery();
        }
    }

    public byte[]? GetSecret(string key)
    {
        lock (_gate)
        {
            using var cmd = _db.CreateCommand();
            cmd.CommandText = "SELECT blob FROM secrets WHERE key = $k";
            cmd.Parameters.AddWithValue("$k", key);
            // No row gives a null scalar, so a missing key returns null.
            return cmd.ExecuteScalar() as byte[];
        }
    }

    public void DeleteSecret(string key) => Delete("secrets", "key", key);

    public string? GetLayout(string name) => Scalar("SELECT json FROM layouts WHERE name = $k", name);
    public void SaveLayout(string name, string json) => Upsert("layouts", "name", name, json);
    public IReadOnlyList<string> ListLayouts() => Column("SELECT name FROM layouts ORDER BY name");
    public void DeleteLayout(string name) => Delete("layouts", "name", name);

    public string? GetDrawings(string symbol) => Scalar("SELECT json FROM drawings WHERE symbol = $k", symbol);
    public void SaveDrawings(string symbol, string json) => Upsert("drawings", "symbol", symbol, json);
    public void DeleteDrawings(string symbol) => Delete("drawings", "symbol", symbol);

    /// <summary>
    /// Resets one account's whole journal.
    /// </summary>
    public void DeleteJournal(string account) => Delete("trade_journal", "account", account);

    /// <summary>
    /// Table and key column are spliced into the SQL text, so only the fixed names used in this
    /// class go here. Key and value are bound as parameters. excluded refers to the row the INSERT
    /// proposed.
    /// </summary>
    private void Upsert(string table, string keyColumn, string key, string json)
    {
        lock (_gate)
        {
            using var cmd = _db.CreateCommand();
            cmd.CommandText = $"INSERT INTO {table} ({keyColumn}, json, updated_utc) VALUES ($k, $j, $u) " +
                              $"ON CONFLICT({keyColumn}) DO UPDATE SET json = excluded.json, updated_utc = excluded.updated_utc";
            cmd.Parameters.AddWithValue("$k", key); cmd.Parameters.AddWithValue("$j", json); cmd.Parameters.AddWithValue("$u", DateTime.UtcNow.ToString("O"));
            cmd.ExecuteNonQuery();
        }
    }

    private void Delete(string table, string keyColumn, string key)
    {
        lock (_gate)
        {
            using var cmd = _db.CreateCommand();
            // Same splicing as Upsert; removes every row whose key column equals key, which for
            // DeleteJournal and DeleteTradeNotes can be many rows.
            cmd.CommandText = $"DELETE FROM {table} WHERE {keyColumn} = $k";
            cmd.Parameters.AddWithValue("$k", key);
            cmd.ExecuteNonQuery();
        }
    }

    private string? Scalar(string sql, string key)
    {
        lock (_gate)
        {
            using var cmd = _db.CreateCommand();
            cmd.CommandText = sql;
            cmd.Parameters.AddWithValue("$k", key);
            // Null when no row matches or the column is not text.
            return cmd.ExecuteScalar() as string;
        }
    }

    private IReadOnlyList<string> Column(string sql)
    {
        lock (_gate)
        {
            using var cmd = _db.CreateCommand();
            cmd.CommandText = sql;
            using var reader = cmd.ExecuteReader();
            var rows = new List<string>();
            while (reader.Read()) rows.Add(reader.GetString(0));
            return rows;
        }
    }

    /// <summary>
    /// Takes no lock: it is called only from the constructor, before the instance can be reached by
    /// another thread.
    /// </summary>
    private void Exec(string sql)
    {
        using var cmd = _db.CreateCommand();
        cmd.CommandText = sql;
        cmd.ExecuteNonQuery();
    }

    /// <summary>
    /// Adds the rows that are new and corrects fills coming from Welteno's order history when
    /// the executions list confirms them with another quantity, price or side.
    /// </summary>
    public int AddJournal(IReadOnlyList<JournalRow> rows)
    {
        // The return value counts rows inserted plus rows corrected; an empty list does not open a
        // transaction.
        if (rows.Count == 0)
            return 0;

        lock (_gate)
        {
            if (_closed)
                return 0;

            using SqliteTransaction transaction = _db.BeginTransaction();

            using var insert = _db.CreateCommand();
            insert.Transaction = transaction;
            // A duplicate event_key is ignored with zero rows changed, so importing the same
            // history twice adds nothing.
            insert.CommandText = """
                INSERT OR IGNORE INTO trade_journal (event_key, at_micros, account, demo, symbol, kind, side, quantity, price, detail, raw, fee)
                VALUES ($k, $t, $a, $d, $s, $kind, $side, $q, $p, $detail, $raw, $fee)
                """;
            using var existingAccount = _db.CreateCommand();
            existingAccount.Transaction = transaction;
            existingAccount.CommandText = "SELECT account FROM trade_journal WHERE event_key = $k";
            using var correct = _db.CreateCommand();
            correct.Transaction = transaction;
            // Fixes only an "Exécution" row of the same account whose raw text contains "
            // source_ssboe=0 " and whose quantity, price or side differs. SET expressions read the
            // old row, so the fee is rescaled by the old quantity: fee 4.0, quantity 2, new
            // quantity 3 gives 4.0 * 3 / 2 = 6.0. Quantity 0 leaves the fee alone rather than
            // dividing by zero. A stored NULL price makes the price test unknown, so only a
            // quantity or side difference then triggers.
            correct.CommandText = """
                UPDATE trade_journal SET fee = CASE WHEN fee IS NOT NULL AND quantity > 0 THEN fee * $q / quantity ELSE fee END,
                    quantity = $q, price = $p, side = $side, detail = detail || ' · corrigée par l''historique des exécutions'
                WHERE event_key = $k AND account = $a AND kind = $kind AND raw LIKE '% source_ssboe=0 %'
                    AND (quantity <> $q OR price <> $p OR side <> $side)
                """;

            var changed = 0;

            foreach (JournalRow row in rows)
            {
                // Only rows flagged as corrections and carrying a price can rewrite an existing
                // fill.
                if (row.Corrects && row.Price is { } fillPrice)
                {
                    correct.Parameters.Clear();
                    correct.Parameters.AddWithValue("$k", row.Key);
                    correct.Parameters.AddWithValue("$a", row.Account);
                    correct.Parameters.AddWithValue("$kind", "Exécution");
                    correct.Parameters.AddWithValue("$q", row.Quantity);
                    correct.Parameters.AddWithValue("$p", fillPrice);
                    correct.Parameters.AddWithValue("$side", row.Side);
                    // The row still goes through the insert below; when its key is already stored
                    // for this account, the insert is ignored, so a correction is not also counted
                    // as a new row.
                    changed += correct.ExecuteNonQuery();
                }

                existingAccount.Parameters.Clear();
                existingAccount.Parameters.AddWithValue("$k", row.Key);
                var existing = existingAccount.ExecuteScalar() as string;
                // The same event key already stored under another account. The new row is stored
                // as "key|account", e.g. "F12" held by account A, so B's row becomes "F12|B". A
                // later import finds "F12" under A again, builds the same suffixed key and is
                // ignored.
                var collision = existing is not null && existing != row.Account;

                insert.Parameters.Clear();
                insert.Parameters.AddWithValue("$k", collision ? $"{row.Key}|{row.Account}" : row.Key);
                insert.Parameters.AddWithValue("$t", row.AtMicros);
                insert.Parameters.AddWithValue("$a", row.Account);
                // Only an explicit false stores 0; any other value stores 1.
                insert.Parameters.AddWithValue("$d", row.Demo == false ? 0 : 1);
                insert.Parameters.AddWithValue("$s", row.Symbol);
                insert.Parameters.AddWithValue("$kind", row.Kind);
                insert.Parameters.AddWithValue("$side", row.Side);
                insert.Parameters.AddWithValue("$q", row.Quantity);
                insert.Parameters.AddWithValue("$p", (object?)row.Price ?? DBNull.Value);
                insert.Parameters.AddWithValue("$detail", row.Detail);
                insert.Parameters.AddWithValue("$raw", row.Raw);
                insert.Parameters.AddWithValue("$fee", (object?)row.Fee ?? DBNull.Value);
                changed += insert.ExecuteNonQuery();
            }

            transaction.Commit();
            return changed;
        }
    }

    /// <summary>The trade journal, most recent first. <paramref name="account"/> null reads every account.</summary>
    public IReadOnlyList<JournalRow> ReadJournal(string? account = null, IReadOnlyCollection<string>? kinds = null, int limit = 2000)
    {
        lock (_gate)
        {
            using var cmd = _db.CreateCommand();
            var where = new List<string>();
            if (account != null) { where.Add("account = $a"); cmd.Parameters.AddWithValue("$a", account); }
            if (kinds != null && kinds.Count > 0)
            {
                // Select is lazy: the parameters are added while string.Join walks it, which
                // happens once, so each $kN is added exactly once.
                var names = kinds.Select((k, i) => { cmd.Parameters.AddWithValue("$k" + i, k); return "$k" + i; });
                where.Add("kind IN (" + string.Join(",", names) + ")");
            }
            cmd.CommandText = "SELECT event_key, at_micros, account, demo, symbol, kind, side, quantity, price, detail, raw, fee FROM trade_journal"
                              + (where.Count > 0 ? " WHERE " + string.Join(" AND ", where) : "")
                              + " ORDER BY at_micros DESC, id DESC LIMIT $limit";
            cmd.Parameters.AddWithValue("$limit", limit);
            using var r = cmd.ExecuteReader();
            var rows = new List<JournalRow>();
            while (r.Read())
                rows.Add(new JournalRow(r.GetString(0), r.GetInt64(1), r.GetString(2), r.GetInt64(3) != 0, r.GetString(4),
                    r.GetString(5), r.GetString(6), r.GetInt64(7), r.IsDBNull(8) ? null : r.GetDouble(8), r.GetString(9), r.GetString(10),
                    r.IsDBNull(11) ? null : r.GetDouble(11), false));
            return rows;
        }
    }

    /// <summary>
    /// Only accounts that still have journal rows; profiles or notes alone do not list an account.
    /// </summary>
    public IReadOnlyList<string> JournalAccounts() => Column("SELECT DISTINCT account FROM trade_journal ORDER BY account");

    /// <summary>
    /// One note per trade key; saving again replaces every field, including the account.
    /// </summary>
    public void SaveTradeNote(TradeNoteRow note)
    {
        lock (_gate)
        {
            using var cmd = _db.CreateCommand();
            cmd.CommandText = """
                INSERT INTO trade_notes (trade_key, account, note, tags, rating, updated_utc) VALUES ($k, $a, $n, $t, $r, $u)
                ON CONFLICT(trade_key) DO UPDATE SET account = excluded.account, note = excluded.note, tags = excluded.tags, rating = excluded.rating, updated_utc = excluded.updated_utc
                """;
            cmd.Parameters.AddWithValue("$k", note.TradeKey); cmd.Parameters.AddWithValue("$a", note.Account);
            cmd.Parameters.AddWithValue("$n", note.Note); cmd.Parameters.AddWithValue("$t", note.TagsJson);
            cmd.Parameters.AddWithValue("$r", note.Rating); cmd.Parameters.AddWithValue("$u", DateTime.UtcNow.ToString("O"));
            cmd.ExecuteNonQuery();
        }
    }

    public IReadOnlyList<TradeNoteRow> ReadTradeNotes(string? account = null)
    {
        lock (_gate)
        {
            using var cmd = _db.CreateCommand();
            // No ORDER BY, so callers get rows in whatever order SQLite returns.
            cmd.CommandText = "SELECT trade_key, account, note, tags, rating FROM trade_notes" + (account == null ? "" : " WHERE account = $a");
            if (account != null) cmd.Parameters.AddWithValue("$a", account);
            using var r = cmd.ExecuteReader();
            var rows = new List<TradeNoteRow>();
            while (r.Read()) rows.Add(new TradeNoteRow(r.GetString(0), r.GetString(1), r.GetString(2), r.GetString(3), (int)r.GetInt64(4)));
            return rows;
        }
    }

    public void DeleteTradeNote(string tradeKey) => Delete("trade_notes", "trade_key", tradeKey);
    /// <summary>
    /// Removes the account's notes only; its journal rows and profile need DeleteJournal and
    /// DeleteAccountProfile.
    /// </summary>
    public void DeleteTradeNotes(string account) => Delete("trade_notes", "account", account);

    public string? GetAccountProfile(string account) => Scalar("SELECT json FROM journal_accounts WHERE account = $k", account);
    public void SaveAccountProfile(string account, string json) => Upsert("journal_accounts", "account", account, json);
    public void DeleteAccountProfile(string account) => Delete("journal_accounts", "account", account);

    public IReadOnlyList<(string Account, string Json)> ListAccountProfiles()
    {
        lock (_gate)
        {
            using var cmd = _db.CreateCommand();
            cmd.CommandText = "SELECT account, json FROM journal_accounts ORDER BY account";
            using var r = cmd.ExecuteReader();
            var rows = new List<(string, string)>();
            while (r.Read()) rows.Add((r.GetString(0), r.GetString(1)));
            return rows;
        }
    }

    public void Dispose()
    {
        // Taking the lock waits for any running call to finish before the connection is disposed.
        lock (_gate) { _closed = true; _db.Dispose(); }
    }
}
