/*
 * Turns lists of trade events into a compact binary blob and back. Encode sorts trades by time,
 * turns prices into integers and writes three varint columns: time gaps, zigzagged changes in
 * price step, and size with aggressor. It joins the columns, brotli-compresses them and puts a
 * fixed header in front. Decode reads the header, decompresses exactly the declared column bytes
 * and walks the three columns with separate cursors. The other types round prices to ticks,
 * resolve a market time zone, and mark encrypted cache copies so plain and sealed files can both
 * be opened.
 */
using System.Buffers.Binary;
using System.IO.Compression;
using System.Security.Cryptography;
using Welteno.Protocol;

namespace Welteno.MarketData;

/// <summary>Codec compact des transactions : colonnes varint (temps, prix zigzag, meta) compressées en brotli. Prix entiers à l'échelle 1/1 000 000 (SXTZ0001) ou 1/1 000 000 000 (SXTZ0002).</summary>
public static class TickCodec {
    /// <summary>
    /// Header layout: 8-byte magic, int32 count at 8, int64 base time at 12, base price at 20 and
    /// step at 28, then int32 time, price and meta column lengths at 36, 40 and 44, totalling 48.
    /// </summary>
    const int HeaderSize = 48;
    static ReadOnlySpan<byte> Magic => "SXTZ0001"u8;
    const double CoarseScale = 1_000_000;
    static ReadOnlySpan<byte> FineMagic => "SXTZ0002"u8;
    const double FineScale = 1_000_000_000;

    /// <summary>
    /// Example: 101.25 scales to exactly 101250000, but 0.0000001 scales to 0.1, which is 0.1 off
    /// an integer, so one such price forces the fine scale.
    /// </summary>
    static bool Exact(double price) => Math.Abs(price * CoarseScale - Math.Round(price * CoarseScale)) < 1e-3;


    public static List<TradeEvent> Decode(ReadOnlySpan<byte> data, string symbol) {
        if (data.Length < HeaderSize || (!data[..8].SequenceEqual(Magic) && !data[..8].SequenceEqual(FineMagic)))
            throw new InvalidDataException("Fichier d'historique compressé invalide (en-tête SXTZ0001 absent).");
        double scale = data[..8].SequenceEqual(FineMagic) ? FineScale : CoarseScale;
        int n = BinaryPrimitives.ReadInt32LittleEndian(data[8..]);
        long time = BinaryPrimitives.ReadInt64LittleEndian(data[12..]), price = BinaryPrimitives.ReadInt64LittleEndian(data[20..]),
            delta = BinaryPrimitives.ReadInt64LittleEndian(data[28..]);
        int timeLen = BinaryPrimitives.ReadInt32LittleEndian(data[36..]), priceLen = BinaryPrimitives.ReadInt32LittleEndian(data[40..]),
            metaLen = BinaryPrimitives.ReadInt32LittleEndian(data[44..]);
        if (n < 0 || timeLen < 0 || priceLen < 0 || metaLen < 0) throw new InvalidDataException("En-tête d'historique incohérent.");
        byte[] raw = new byte[timeLen + priceLen + metaLen];
        // ReadExactly fails with EndOfStreamException if the compressed body yields fewer bytes
        // than the three declared lengths add up to.
        using (MemoryStream source = new(data[HeaderSize..].ToArray()))
        using (BrotliStream brotli = new(source, CompressionMode.Decompress))
            brotli.ReadExactly(raw);
        List<TradeEvent> out_ = new(n);
        // Each cursor starts at its own column's offset inside raw, matching the order Encode
        // concatenates them in.
        int ti = 0, pi = timeLen, mi = timeLen + priceLen;
        long p = 0;
        for (int i = 0; i < n; i++) {
            time += (long)ReadVarint(raw, ref ti);
            // p is the running step count from the base price. Example: base 100250000, step
            // 250000 and p 3 give 101000000, which is 101.0 on the coarse scale.
            p += UnZigZag(ReadVarint(raw, ref pi));
            ulong meta = ReadVarint(raw, ref mi);
            out_.Add(new TradeEvent(symbol, UnixMicros.ToTime(time),
                (price + p * delta) / scale,
                (long)(meta >> 2),
                (Aggressor)(byte)(meta & 0b11),
                false, null));
        }
        // Each cursor must stop exactly at the end of its column; leftover or overrun bytes mean
        // the header and body disagree.
        if (ti != timeLen || pi != timeLen + priceLen || mi != raw.Length) throw new InvalidDataException("Colonnes d'historique incohérentes.");
        return out_;
    }

    /// <summary>
    /// Inverse of <see cref="Decode"/>: the trades in time order, prices on the coarse scale when
    /// every one of them is exact there, else on the fine scale, as multiples of their common step.
    /// </summary>
    public static byte[] Encode(IReadOnlyList<TradeEvent> trades, CompressionLevel level) {
        var sorted = trades.OrderBy(t => t.Time).ToList();
        // An empty list passes All and is encoded on the coarse scale with zero base values.
        bool coarse = sorted.All(t => Exact(t.Price));
        double scale = coarse ? CoarseScale : FineScale;
        var scaled = sorted.Select(t => (long)Math.Round(t.Price * scale)).ToArray();
        long basePrice = scaled.Length > 0 ? scaled[0] : 0;
        long baseTime = sorted.Count > 0 ? Micros(sorted[0].Time) : 0;
        long delta = 0;
        // The step is the GCD of the distances from the first price. Example: 100250000, 100750000
        // and 101000000 give distances 0, 500000 and 750000, so the step is 250000 and the step
        // counts are 0, 2 and 3.
        foreach (var p in scaled) delta = Gcd(delta, Math.Abs(p - basePrice));
        // When all prices are equal, the GCD is 0; 1 keeps the division below defined.
        if (delta == 0) delta = 1;
        List<byte> times = new(), prices = new(), metas = new();
        // Starting from the base time makes the first time gap 0. Sorting keeps every later gap
        // non-negative before the cast to ulong.
        long time = baseTime, step = 0;
        for (int i = 0; i < sorted.Count; i++) {
            long micros = Micros(sorted[i].Time);
            WriteVarint(times, (ulong)(micros - time));
            time = micros;
            long next = (scaled[i] - basePrice) / delta;
            // Only the change in step count is stored. Steps 0, 2, 3 become changes 0, 2, 1, which
            // zigzag to 0, 4, 2.
            WriteVarint(prices, ZigZag(next - step));
            step = next;
            // Negative sizes are stored as 0. The aggressor keeps only its low two bits, below the
            // size shifted left by 2.
            WriteVarint(metas, ((ulong)Math.Max(0, sorted[i].Size) << 2) | ((ulong)sorted[i].Aggressor & 0b11));
        }
        byte[] raw = times.Concat(prices).Concat(metas).ToArray();
        using MemoryStream body = new();
        // The brotli stream is disposed before body.Length is read so all compressed bytes are
        // flushed; leaveOpen keeps body usable afterwards.
        using (BrotliStream brotli = new(body, level, leaveOpen: true))
            brotli.Write(raw);
        byte[] output = new byte[HeaderSize + body.Length];
        (coarse ? Magic : FineMagic).CopyTo(output);
        BinaryPrimitives.WriteInt32LittleEndian(output.AsSpan(8), sorted.Count);
        BinaryPrimitives.WriteInt64LittleEndian(output.AsSpan(12), baseTime);
        BinaryPrimitives.WriteInt64LittleEndian(output.AsSpan(20), basePrice);
        BinaryPrimitives.WriteInt64LittleEndian(output.AsSpan(28), delta);
        BinaryPrimitives.WriteInt32LittleEndian(output.AsSpan(36), times.Count);
        BinaryPrimitives.WriteInt32LittleEndian(output.AsSpan(40), prices.Count);
        BinaryPrimitives.WriteInt32LittleEndian(output.AsSpan(44), metas.Count);
        body.ToArray().CopyTo(output, HeaderSize);
        return output;
    }

    static long Micros(DateTimeOffset t) => UnixMicros.From(t);

    /// <summary>
    /// Euclid's algorithm; callers pass non-negative values, so the result is non-negative.
    /// </summary>
    static long Gcd(long a, long b) { while (b != 0) { (a, b) = (b, a % b); } return a; }
    /// <summary>
    /// Maps 0, -1, 1, -2 to 0, 1, 2, 3 so small changes of either sign stay one byte.
    /// </summary>
    static ulong ZigZag(long v) => (ulong)((v << 1) ^ (v >> 63));
    static long UnZigZag(ulong v) => ((long)(v >> 1)) ^ -(long)(v & 1);
    /// <summary>
    /// Seven bits per byte, lowest first, high bit set on all but the last byte: 300 becomes 0xAC
    /// 0x02.
    /// </summary>
    static void WriteVarint(List<byte> output, ulong v) {
        while (v >= 0x80) { output.Add((byte)(v | 0x80)); v >>= 7; }
        output.Add((byte)v);
    }
    static ulong ReadVarint(byte[] data, ref int i) {
        ulong result = 0;
        // At most ten bytes are read; a value still continuing after shift 63 is rejected.
        for (int shift = 0; shift < 64; shift += 7) {
            if (i >= data.Length) throw new InvalidDataException("Colonne d'historique tronquée.");
            byte c = data[i++];
            result |= (ulong)(c & 0x7F) << shift;
            if (c < 0x80) return result;
        }
        throw new InvalidDataException("Entier à longueur variable invalide.");
    }
}
public static class TickMath {
    /// <summary>
    /// Halves round away from zero, so 2.5 ticks becomes 3 and -2.5 becomes -3.
    /// </summary>
    public static long ToTicks(double price, double tickSize) =>
        (long)Math.Round(price / tickSize, MidpointRounding.AwayFromZero);

    public static double RoundToTick(double price, double tickSize) =>
        Math.Round(price / tickSize, MidpointRounding.AwayFromZero) * tickSize;

    /// <summary>Smallest tick >= price (34253.37 -> 34253.50). For SELL exits/stops.</summary>
    public static double RoundUp(double price, double tickSize) =>
        Math.Ceiling(price / tickSize - 1e-9) * tickSize;

    /// <summary>Largest tick <= price (34253.37 -> 34253.25). For BUY exits/stops.</summary>
    public static double RoundDown(double price, double tickSize) =>
        Math.Floor(price / tickSize + 1e-9) * tickSize;
}

/// <summary>Fuseau des marches, resolu sur l'ordinateur de l'utilisateur.</summary>
public static class MarketZones {
    /// <summary>Essaie les noms IANA et Windows, puis un decalage fixe si l'ordinateur n'a pas les donnees de fuseau.</summary>
    public static TimeZoneInfo Find(string iana, string windows, TimeSpan fallback, string fallbackName) {
        // Only not-found and invalid zone errors are swallowed, so the Windows id is tried when
        // the IANA id fails.
        foreach (string id in new[]{iana,windows})try{return TimeZoneInfo.FindSystemTimeZoneById(id);}catch(Exception ex) when(ex is TimeZoneNotFoundException or InvalidTimeZoneException){}
        // The fallback zone has a fixed offset and no daylight saving rule.
        return TimeZoneInfo.CreateCustomTimeZone(fallbackName, fallback, fallbackName, fallbackName);
    }
    /// <summary>Heure des ouvertures de CME, calendrier heure d'ete compris.</summary>
    public static readonly TimeZoneInfo Chicago = Find("America/Chicago", "Central Standard Time", TimeSpan.FromHours(-6), "CT");
}

/// <summary>Chiffrement Windows pour les copies ecrites au cache partage.</summary>
public sealed record TickCopyCipher(Func<byte[],byte[]> Protect, Func<byte[],byte[]> Unprotect) {
    static readonly byte[] Magic="SXC1"u8.ToArray();
    public static bool IsSealed(ReadOnlySpan<byte> file)=>file.StartsWith(Magic);
    /// <summary>
    /// The marker is prepended so Open can tell a sealed file from a plain one.
    /// </summary>
    public byte[] Seal(byte[] plain)=>Magic.Concat(Protect(plain)).ToArray();
    public static byte[] Open(TickCopyCipher? cipher,byte[] file)=>
        IsSealed(file)?(cipher is null?throw new InvalidDataException("copie chiffrée, coffre du système indisponible"):Catch(()=>cipher.Unprotect(file[Magic.Length..]))):file;
    /// <summary>
    /// Wrapping the crypto error gives callers one InvalidDataException type for every unreadable
    /// copy.
    /// </summary>
    static byte[] Catch(Func<byte[]> read){try{return read();}catch(CryptographicException ex){throw new InvalidDataException("copie chiffrée pour un autre poste ou un autre utilisateur",ex);}}
}
