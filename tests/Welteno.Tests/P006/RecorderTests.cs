/*
 * Writes trade frames with their receive times through RecordingWriter, reads them back with
 * RecordingReader and delivers them with ReplayEngine. The tests cover order and exact times
 * across several compressed blocks, replay at real speed, a trailing block cut short, appending
 * after such a cut, and refusing to append to a file that starts with another header. Each test
 * works in its own temporary directory, which is deleted afterwards.
 */
using Google.Protobuf;
using Renlarex;
using Welteno.Protocol;
using Welteno.Recorder;

namespace Welteno.Tests.P006;

public sealed class RecorderTests
{
    string _dir = "";

    [SetUp]
    public void SetUp() => _dir = Directory.CreateTempSubdirectory("h006-rec-").FullName;

    [TearDown]
    public void TearDown() => Directory.Delete(_dir, recursive: true);

    /// <summary>
    /// Template 150 is the id every replayed message must report.
    /// </summary>
    static byte[] Trade(double price, int size) =>
        new LastTrade { TemplateId = 150, Symbol = "ESZ5", Exchange = "CME", TradePrice = price, TradeSize = size }.ToByteArray();

    static readonly DateTimeOffset Start = new(2025, 3, 12, 14, 30, 0, TimeSpan.Zero);

    [Test]
    public void A_recorded_session_replays_frame_by_frame_in_order_with_its_times()
    {
        var path = Path.Combine(_dir, "session" + RecordingFormat.Extension);
        // Frames 40 ms apart (400 000 ticks) plus 1230 extra ticks, so the round trip must keep
        // sub-millisecond precision.
        var times = Enumerable.Range(0, 5).Select(i => Start.AddTicks(400_000 * i + 1_230)).ToArray();
        // A small block size makes the session span several compressed blocks.
        using (var writer = new RecordingWriter(path) { BlockSize = 64 })
            for (var i = 0; i < times.Length; i++)
                writer.Append(Trade(5000 + i * 0.25, i + 1), times[i]);

        var replay = new ReplayEngine();
        var delivered = new List<InboundMessage>();
        // ReplayAll returns how many frames it delivered, here 5.
        var count = replay.ReplayAll(RecordingReader.Read(path), delivered.Add);

        Assert.That(count, Is.EqualTo(5));
        Assert.That(delivered.Select(m => m.TemplateId), Is.All.EqualTo(150));
        Assert.That(delivered.Select(m => ((LastTrade)m.Message).TradePrice),
            Is.EqualTo(new[] { 5000, 5000.25, 5000.5, 5000.75, 5001 }));
        Assert.That(delivered.Select(m => m.ReceivedAt), Is.EqualTo(times));
        Assert.That(replay.Position, Is.EqualTo(times[^1]));
        Assert.That(replay.Metrics.Processed, Is.EqualTo(5));
    }

    [Test]
    public void Replay_at_real_speed_keeps_the_recorded_gaps()
    {
        // Three frames 150 ms apart put 300 ms between the first and the last; the assertion
        // allows 20 ms less for timer slack.
        var frames = Enumerable.Range(0, 3)
            .Select(i => new RecordedFrame(Start.AddMilliseconds(150 * i), Trade(5000, 1))).ToList();
        var seen = new List<long>();
        var clock = System.Diagnostics.Stopwatch.StartNew();

        // Waited on synchronously, so all three callbacks have run before the checks.
        new ReplayEngine().ReplayAsync(frames, _ => seen.Add(clock.ElapsedMilliseconds), speed: 1)
            .GetAwaiter().GetResult();

        Assert.That(seen, Has.Count.EqualTo(3));
        Assert.That(seen[2] - seen[0], Is.GreaterThanOrEqualTo(280));
    }

    [Test]
    public void A_block_cut_off_by_a_power_loss_leaves_the_blocks_before_it_readable()
    {
        var path = Path.Combine(_dir, "cut" + RecordingFormat.Extension);
        // With block size 1, dropping the last 3 bytes loses only the third frame, as the expected
        // times show.
        using (var writer = new RecordingWriter(path) { BlockSize = 1 })
            for (var i = 0; i < 3; i++)
                writer.Append(Trade(5000 + i, 1), Start.AddSeconds(i));
        var full = File.ReadAllBytes(path);
        File.WriteAllBytes(path, full[..^3]);

        var frames = RecordingReader.Read(path).ToList();

        Assert.That(frames.Select(f => f.ReceivedAt), Is.EqualTo(new[] { Start, Start.AddSeconds(1) }));
    }

    [Test]
    public void Recording_resumed_after_a_cut_off_block_stays_readable()
    {
        var path = Path.Combine(_dir, "resumed" + RecordingFormat.Extension);
        using (var writer = new RecordingWriter(path) { BlockSize = 1 })
            for (var i = 0; i < 3; i++)
                writer.Append(Trade(5000 + i, 1), Start.AddSeconds(i));
        File.WriteAllBytes(path, File.ReadAllBytes(path)[..^3]);

        // Reopening the cut file and appending must leave the two intact frames readable, followed
        // by the new one.
        using (var writer = new RecordingWriter(path) { BlockSize = 1 })
            writer.Append(Trade(5010, 1), Start.AddSeconds(10));

        Assert.That(RecordingReader.Read(path).Select(f => f.ReceivedAt),
            Is.EqualTo(new[] { Start, Start.AddSeconds(1), Start.AddSeconds(10) }));
    }

    [Test]
    public void A_file_of_another_format_is_not_appended_to()
    {
        var path = Path.Combine(_dir, "old" + RecordingFormat.Extension);
        // An existing file with a different header makes the writer constructor throw
        // InvalidDataException.
        File.WriteAllBytes(path, "SXREC001"u8.ToArray());

        Assert.Throws<InvalidDataException>(() => new RecordingWriter(path));
    }
}
