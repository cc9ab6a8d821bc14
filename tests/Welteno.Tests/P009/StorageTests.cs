/*
 * Checks the recorder's local SQLite-backed store. Saved logins are persisted encrypted, so only
 * the same AES-GCM key reads them back. Economic event upserts merge into existing rows and read
 * back ordered by day then time.
 */
using System.Security.Cryptography;
using System.Text;
using Welteno.Recorder.Storage;

namespace Welteno.Tests.P009;

public sealed class StorageTests
{
    /// <summary>
    /// Each test gets a fresh temporary directory, so stores never share a database file.
    /// </summary>
    private static string NewStorePath() =>
        Path.Combine(Directory.CreateTempSubdirectory("sxc-p009-").FullName, "local.db");

    [Test]
    public void SavedLoginIsKeptEncryptedAndOnlyItsKeyOpensIt()
    {
        var path = NewStorePath();
        // A 32-byte key, which selects AES-256 for AES-GCM.
        var key = RandomNumberGenerator.GetBytes(32);
        var login = new SavedLogin("wss://gateway.example", "Test", "trader", "s3cret-pass", true);
        using (var store = new LocalStore(path))
            new CredentialVault(store, new AesGcmProtector(key)).Save(login);

        // Reopening from the same path shows the login was persisted to the file, not just held in
        // memory.
        using var reopened = new LocalStore(path);
        Assert.That(new CredentialVault(reopened, new AesGcmProtector(key)).Load(), Is.EqualTo(login));
        Assert.That(Encoding.UTF8.GetString(File.ReadAllBytes(path)), Does.Not.Contain("s3cret-pass"));
        // Another key can't open the blob: the vault answers nothing rather than throwing.
        Assert.That(new CredentialVault(reopened, new AesGcmProtector(RandomNumberGenerator.GetBytes(32))).Load(), Is.Null);
    }

    [Test]
    public void EconEventUpsertKeepsKnownFiguresAndOrdersByDayThenTime()
    {
        using var store = new LocalStore(NewStorePath());
        // The holiday has no time, and on the same day it sorts ahead of nfp, which has one.
        store.UpsertEconEvents([
            new EconEventRow("nfp", "2026-12-04", 1_796_391_000, "Non-Farm Payrolls", "USD", 3, "200K", "150K", null),
            new EconEventRow("holiday", "2026-12-04", null, "Bank Holiday", "GBP", 1, null, null, null),
        ]);
        // The release brings the actual figure; the forecast it leaves out stays as it was.
        store.UpsertEconEvents([new EconEventRow("nfp", "2026-12-04", null, "Non-Farm Payrolls", "USD", 3, null, null, "227K")]);

        var rows = store.ReadEconEvents();
        Assert.That(rows.Select(r => r.Id), Is.EqualTo(new[] { "holiday", "nfp" }));
        Assert.That(rows[1], Is.EqualTo(new EconEventRow("nfp", "2026-12-04", 1_796_391_000, "Non-Farm Payrolls", "USD", 3, "200K", "150K", "227K")));

        // Deleting an id that is not stored is ignored.
        store.DeleteEconEvents(["holiday", "unknown"]);
        Assert.That(store.ReadEconEvents().Select(r => r.Id), Is.EqualTo(new[] { "nfp" }));
    }
}
