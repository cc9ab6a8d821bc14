/*
 * Holds one Renko bar record as a protocol buffers message and converts it to and from the wire
 * format. Scalar fields use explicit presence: each setter raises one bit in _hasBits0, getters
 * return a default while that bit is clear, and the Has and Clear members read and drop it. The
 * two submessage fields, Volume and ContinuationSegment, count as present when non-null instead.
 * Parsing runs from MergeFrom(CodedInputStream) into InternalMergeFrom, and writing runs from
 * WriteTo into InternalWriteTo, whose byte count CalculateSize must match. Equality, hashing,
 * cloning and merging consult the same presence state, and tags the parser does not recognise are
 * kept in _unknownFields and written back out.
 */
using Google.Protobuf;
using Google.Protobuf.Reflection;

namespace Historical2;

/// <summary>
/// The debugger display calls ToString, so inspecting an instance shows its diagnostic JSON rather
/// than the type name.
/// </summary>
[global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
public sealed class RenkoBar : IMessage<RenkoBar>, IMessage, System.IEquatable<RenkoBar>, IDeepCloneable<RenkoBar>, IBufferMessage
{
    /// <summary>
    /// Shared parser whose factory makes an empty RenkoBar for each message parsed, which
    /// InternalMergeFrom then fills in place.
    /// </summary>
    private static readonly MessageParser<RenkoBar> _parser = new MessageParser<RenkoBar>(() => new RenkoBar());

    /// <summary>
    /// Collects fields read with tags the switch in InternalMergeFrom does not handle; it stays
    /// null until the first such field arrives, and InternalWriteTo writes its contents after the
    /// known fields.
    /// </summary>
    private UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence bits for the thirteen scalar fields, one bit each from 1 for BarUtcTime up to 4096
    /// for FirstBarAfterStartPoint; Volume and ContinuationSegment have no bit here.
    /// </summary>
    private int _hasBits0;

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static MessageParser<RenkoBar> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static MessageDescriptor Descriptor
    {
        // Picks this message's descriptor by zero-based position in the file descriptor's message
        // list, so the index ties this class to the twentieth message type listed there.
        get { return Historical2Reflection.Descriptor.MessageTypes[19]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    MessageDescriptor IMessage.Descriptor
    {
        get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public RenkoBar()
    {
    }

    /// <summary>
    /// Copies both the scalar backing fields and the presence bits as they stand, so a cleared
    /// field's stale backing value travels along but stays hidden behind its cleared bit, while the
    /// submessages and unknown fields are cloned rather than shared.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public RenkoBar(RenkoBar other) : this()
    {
        // Copying the bits keeps every HasX answer on the copy the same as on other.
        _hasBits0 = other._hasBits0;
        barUtcTime_ = other.barUtcTime_;
        index_ = other.index_;
        tradeDate_ = other.tradeDate_;
        scaledOpenPrice_ = other.scaledOpenPrice_;
        scaledHighPrice_ = other.scaledHighPrice_;
        scaledLowPrice_ = other.scaledLowPrice_;
        scaledClosePrice_ = other.scaledClosePrice_;
        scaledRenkoHighPrice_ = other.scaledRenkoHighPrice_;
        scaledRenkoLowPrice_ = other.scaledRenkoLowPrice_;
        up_ = other.up_;
        scaledVolume_ = other.scaledVolume_;
        // A null Volume stays null, so the absence of the submessage carries over too.
        volume_ = other.volume_ != null ? other.volume_.Clone() : null;
        tickVolume_ = other.tickVolume_;
        firstBarAfterStartPoint_ = other.firstBarAfterStartPoint_;
        continuationSegment_ = other.continuationSegment_ != null ? other.continuationSegment_.Clone() : null;
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public RenkoBar Clone()
    {
        // Delegates to the copy constructor, so later changes to the result do not reach this
        // instance's submessages.
        return new RenkoBar(this);
    }

    /// <summary>Field number for the "bar_utc_time" field.</summary>
    public const int BarUtcTimeFieldNumber = 1;
    /// <summary>
    /// Returned while bit 1 is clear; the getter never exposes the backing field in that state,
    /// even if it still holds an older value.
    /// </summary>
    private static readonly long BarUtcTimeDefaultValue = 0L;
    private long barUtcTime_;

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long BarUtcTime
    {
        // Example: after setting 5 and then calling ClearBarUtcTime, barUtcTime_ still holds 5,
        // but bit 1 is gone, so this returns 0.
        get { if ((_hasBits0 & 1) != 0) { return barUtcTime_; } else { return BarUtcTimeDefaultValue; } }
        set
        {
            // Setting any value, including 0, marks the field present, so it is then written to
            // the wire and HasBarUtcTime becomes true.
            _hasBits0 |= 1;
            barUtcTime_ = value;
        }
    }

    /// <summary>
    /// Reports presence rather than value: true after any set, even to 0, until ClearBarUtcTime
    /// runs.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasBarUtcTime
    {
        get { return (_hasBits0 & 1) != 0; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearBarUtcTime()
    {
        // Only the presence bit is dropped; the backing field keeps its last value, which stays
        // invisible until a setter overwrites it.
        _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "index" field.</summary>
    public const int IndexFieldNumber = 2;
    private static readonly int IndexDefaultValue = 0;
    private int index_;

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int Index
    {
        get { if ((_hasBits0 & 2) != 0) { return index_; } else { return IndexDefaultValue; } }
        set
        {
            // Bit 2 belongs to Index; each later scalar field takes the next power of two, so any
            // added field needs a bit not yet in use.
            _hasBits0 |= 2;
            index_ = value;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasIndex
    {
        get { return (_hasBits0 & 2) != 0; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearIndex()
    {
        _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "trade_date" field.</summary>
    public const int TradeDateFieldNumber = 3;
    private static readonly long TradeDateDefaultValue = 0L;
    /// <summary>
    /// Sent as a zigzag sint64 like the other signed longs, so negative values stay short on the
    /// wire.
    /// </summary>
    private long tradeDate_;

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long TradeDate
    {
        get { if ((_hasBits0 & 4) != 0) { return tradeDate_; } else { return TradeDateDefaultValue; } }
        set
        {
            _hasBits0 |= 4;
            tradeDate_ = value;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasTradeDate
    {
        get { return (_hasBits0 & 4) != 0; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearTradeDate()
    {
        _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "scaled_open_price" field.</summary>
    public const int ScaledOpenPriceFieldNumber = 4;
    /// <summary>
    /// The price fields are plain signed integers here; this class does no scaling or rounding and
    /// no checks such as low not exceeding high.
    /// </summary>
    private static readonly long ScaledOpenPriceDefaultValue = 0L;
    private long scaledOpenPrice_;

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long ScaledOpenPrice
    {
        get { if ((_hasBits0 & 8) != 0) { return scaledOpenPrice_; } else { return ScaledOpenPriceDefaultValue; } }
        set
        {
            _hasBits0 |= 8;
            scaledOpenPrice_ = value;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasScaledOpenPrice
    {
        get { return (_hasBits0 & 8) != 0; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearScaledOpenPrice()
    {
        _hasBits0 &= ~8;
    }

    /// <summary>Field number for the "scaled_high_price" field.</summary>
    public const int ScaledHighPriceFieldNumber = 5;
    private static readonly long ScaledHighPriceDefaultValue = 0L;
    private long scaledHighPrice_;

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long ScaledHighPrice
    {
        get { if ((_hasBits0 & 16) != 0) { return scaledHighPrice_; } else { return ScaledHighPriceDefaultValue; } }
        set
        {
            _hasBits0 |= 16;
            scaledHighPrice_ = value;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasScaledHighPrice
    {
        get { return (_hasBits0 & 16) != 0; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearScaledHighPrice()
    {
        _hasBits0 &= ~16;
    }

    /// <summary>Field number for the "scaled_low_price" field.</summary>
    public const int ScaledLowPriceFieldNumber = 6;
    private static readonly long ScaledLowPriceDefaultValue = 0L;
    private long scaledLowPrice_;

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long ScaledLowPrice
    {
        get { if ((_hasBits0 & 32) != 0) { return scaledLowPrice_; } else { return ScaledLowPriceDefaultValue; } }
        set
        {
            _hasBits0 |= 32;
            scaledLowPrice_ = value;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasScaledLowPrice
    {
        get { return (_hasBits0 & 32) != 0; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearScaledLowPrice()
    {
        _hasBits0 &= ~32;
    }

    /// <summary>Field number for the "scaled_close_price" field.</summary>
    public const int ScaledClosePriceFieldNumber = 7;
    private static readonly long ScaledClosePriceDefaultValue = 0L;
    private long scaledClosePrice_;

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long ScaledClosePrice
    {
        get { if ((_hasBits0 & 64) != 0) { return scaledClosePrice_; } else { return ScaledClosePriceDefaultValue; } }
        set
        {
            _hasBits0 |= 64;
            scaledClosePrice_ = value;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasScaledClosePrice
    {
        get { return (_hasBits0 & 64) != 0; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearScaledClosePrice()
    {
        _hasBits0 &= ~64;
    }

    /// <summary>Field number for the "scaled_renko_high_price" field.</summary>
    public const int ScaledRenkoHighPriceFieldNumber = 8;
    private static readonly long ScaledRenkoHighPriceDefaultValue = 0L;
    /// <summary>
    /// Stored, compared and serialized exactly like the ordinary prices, with no link enforced
    /// between the Renko high and low and the other prices.
    /// </summary>
    private long scaledRenkoHighPrice_;

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long ScaledRenkoHighPrice
    {
        get { if ((_hasBits0 & 128) != 0) { return scaledRenkoHighPrice_; } else { return ScaledRenkoHighPriceDefaultValue; } }
        set
        {
            _hasBits0 |= 128;
            scaledRenkoHighPrice_ = value;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasScaledRenkoHighPrice
    {
        get { return (_hasBits0 & 128) != 0; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearScaledRenkoHighPrice()
    {
        _hasBits0 &= ~128;
    }

    /// <summary>Field number for the "scaled_renko_low_price" field.</summary>
    public const int ScaledRenkoLowPriceFieldNumber = 9;
    private static readonly long ScaledRenkoLowPriceDefaultValue = 0L;
    private long scaledRenkoLowPrice_;

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long ScaledRenkoLowPrice
    {
        get { if ((_hasBits0 & 256) != 0) { return scaledRenkoLowPrice_; } else { return ScaledRenkoLowPriceDefaultValue; } }
        set
        {
            _hasBits0 |= 256;
            scaledRenkoLowPrice_ = value;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasScaledRenkoLowPrice
    {
        get { return (_hasBits0 & 256) != 0; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearScaledRenkoLowPrice()
    {
        _hasBits0 &= ~256;
    }

    /// <summary>Field number for the "up" field.</summary>
    public const int UpFieldNumber = 10;
    /// <summary>
    /// Because presence is tracked, an explicit false differs from unset in HasUp and in the output
    /// bytes, although the getter returns false in both cases.
    /// </summary>
    private static readonly bool UpDefaultValue = false;
    private bool up_;

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Up
    {
        get { if ((_hasBits0 & 512) != 0) { return up_; } else { return UpDefaultValue; } }
        set
        {
            _hasBits0 |= 512;
            up_ = value;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasUp
    {
        get { return (_hasBits0 & 512) != 0; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearUp()
    {
        _hasBits0 &= ~512;
    }

    /// <summary>Field number for the "scaled_volume" field.</summary>
    public const int ScaledVolumeFieldNumber = 11;
    private static readonly ulong ScaledVolumeDefaultValue = 0UL;
    private ulong scaledVolume_;

    [global::System.Obsolete]
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ulong ScaledVolume
    {
        get { if ((_hasBits0 & 1024) != 0) { return scaledVolume_; } else { return ScaledVolumeDefaultValue; } }
        set
        {
            _hasBits0 |= 1024;
            scaledVolume_ = value;
        }
    }

    [global::System.Obsolete]
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasScaledVolume
    {
        get { return (_hasBits0 & 1024) != 0; }
    }

    [global::System.Obsolete]
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearScaledVolume()
    {
        _hasBits0 &= ~1024;
    }

    /// <summary>Field number for the "volume" field.</summary>
    public const int VolumeFieldNumber = 15;
    /// <summary>
    /// Has no presence bit: null means absent, and any non-null value is written, even an empty
    /// one. It is declared between fields 11 and 12, but the wire tag comes from the number 15, not
    /// from its place in the class.
    /// </summary>
    private Quarevia.Decimal volume_;

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Quarevia.Decimal Volume
    {
        get { return volume_; }
        set
        {
            // Assignment stores the caller's object itself, so later edits to that object show up
            // in this message; null removes the field.
            volume_ = value;
        }
    }

    /// <summary>Field number for the "tick_volume" field.</summary>
    public const int TickVolumeFieldNumber = 12;
    /// <summary>
    /// Unsigned and written as a plain varint rather than zigzag, so values above long.MaxValue
    /// round-trip intact.
    /// </summary>
    private static readonly ulong TickVolumeDefaultValue = 0UL;
    private ulong tickVolume_;

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ulong TickVolume
    {
        get { if ((_hasBits0 & 2048) != 0) { return tickVolume_; } else { return TickVolumeDefaultValue; } }
        set
        {
            _hasBits0 |= 2048;
            tickVolume_ = value;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasTickVolume
    {
        get { return (_hasBits0 & 2048) != 0; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearTickVolume()
    {
        _hasBits0 &= ~2048;
    }

    /// <summary>Field number for the "first_bar_after_start_point" field.</summary>
    public const int FirstBarAfterStartPointFieldNumber = 13;
    /// <summary>
    /// Like Up, an explicit false is a real, transmitted value distinct from absent.
    /// </summary>
    private static readonly bool FirstBarAfterStartPointDefaultValue = false;
    private bool firstBarAfterStartPoint_;

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool FirstBarAfterStartPoint
    {
        get { if ((_hasBits0 & 4096) != 0) { return firstBarAfterStartPoint_; } else { return FirstBarAfterStartPointDefaultValue; } }
        set
        {
            _hasBits0 |= 4096;
            firstBarAfterStartPoint_ = value;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasFirstBarAfterStartPoint
    {
        get { return (_hasBits0 & 4096) != 0; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearFirstBarAfterStartPoint()
    {
        _hasBits0 &= ~4096;
    }

    /// <summary>Field number for the "continuation_segment" field.</summary>
    public const int ContinuationSegmentFieldNumber = 14;
    /// <summary>
    /// Follows the same rule as volume_: null means absent, with no presence bit.
    /// </summary>
    private global::Historical2.ContinuationSegment continuationSegment_;

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Historical2.ContinuationSegment ContinuationSegment
    {
        get { return continuationSegment_; }
        set
        {
            // Stores the reference as given; only the copy constructor and the MergeFrom overloads
            // create instances owned by this message.
            continuationSegment_ = value;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other)
    {
        // Any object that is not a RenkoBar, and null itself, becomes null through the as-cast and
        // so compares unequal.
        return Equals(other as RenkoBar);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(RenkoBar other)
    {
        if (ReferenceEquals(other, null))
        {
            return false;
        }
        if (ReferenceEquals(other, this))
        {
            return true;
        }
        // Scalars are compared through their getters, so here a field that is unset and one
        // explicitly set to its default compare the same.
        if (BarUtcTime != other.BarUtcTime) return false;
        if (Index != other.Index) return false;
        if (TradeDate != other.TradeDate) return false;
        if (ScaledOpenPrice != other.ScaledOpenPrice) return false;
        if (ScaledHighPrice != other.ScaledHighPrice) return false;
        if (ScaledLowPrice != other.ScaledLowPrice) return false;
        if (ScaledClosePrice != other.ScaledClosePrice) return false;
        if (ScaledRenkoHighPrice != other.ScaledRenkoHighPrice) return false;
        if (ScaledRenkoLowPrice != other.ScaledRenkoLowPrice) return false;
        if (Up != other.Up) return false;
#pragma warning disable CS0612
        if (ScaledVolume != other.ScaledVolume) return false;
#pragma warning restore CS0612
        // object.Equals treats two null submessages as equal and otherwise defers to the
        // submessage's own Equals.
        if (!object.Equals(Volume, other.Volume)) return false;
        if (TickVolume != other.TickVolume) return false;
        if (FirstBarAfterStartPoint != other.FirstBarAfterStartPoint) return false;
        if (!object.Equals(ContinuationSegment, other.ContinuationSegment)) return false;
        // Unknown fields count too, so two bars that differ only in unrecognised fields are
        // unequal.
        return object.Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode()
    {
        // Starts at 1 and XORs in the hash of each present scalar and each non-null submessage;
        // because XOR is order-free, the sequence of the steps does not change the result.
        int hash = 1;
        if (HasBarUtcTime) hash ^= BarUtcTime.GetHashCode();
        if (HasIndex) hash ^= Index.GetHashCode();
        if (HasTradeDate) hash ^= TradeDate.GetHashCode();
        if (HasScaledOpenPrice) hash ^= ScaledOpenPrice.GetHashCode();
        if (HasScaledHighPrice) hash ^= ScaledHighPrice.GetHashCode();
        if (HasScaledLowPrice) hash ^= ScaledLowPrice.GetHashCode();
        if (HasScaledClosePrice) hash ^= ScaledClosePrice.GetHashCode();
        if (HasScaledRenkoHighPrice) hash ^= ScaledRenkoHighPrice.GetHashCode();
        if (HasScaledRenkoLowPrice) hash ^= ScaledRenkoLowPrice.GetHashCode();
        if (HasUp) hash ^= Up.GetHashCode();
#pragma warning disable CS0612
        if (HasScaledVolume) hash ^= ScaledVolume.GetHashCode();
#pragma warning restore CS0612
        // Submessage presence is tested on the backing field, since these fields have no bit.
        if (volume_ != null) hash ^= Volume.GetHashCode();
        if (HasTickVolume) hash ^= TickVolume.GetHashCode();
        if (HasFirstBarAfterStartPoint) hash ^= FirstBarAfterStartPoint.GetHashCode();
        if (continuationSegment_ != null) hash ^= ContinuationSegment.GetHashCode();
        if (_unknownFields != null)
        {
            hash ^= _unknownFields.GetHashCode();
        }
        return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString()
    {
        // Produces the diagnostic JSON form, which is also what the class's debugger display
        // shows.
        return JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(CodedOutputStream output)
    {
        // Hands the stream to the buffer-based write path, which reaches InternalWriteTo below.
        output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        // Fields go out in field-number order, each only when present; a tag is the field number
        // shifted left three bits plus the wire type, e.g. 8 = (1 << 3) | 0 for varint field 1.
        if (HasBarUtcTime)
        {
            output.WriteRawTag(8);
            // Zigzag maps -1 to 1 and 1 to 2, so a small negative value takes one byte instead of
            // the ten a plain negative varint needs.
            output.WriteSInt64(BarUtcTime);
        }
        if (HasIndex)
        {
            output.WriteRawTag(16);
            output.WriteSInt32(Index);
        }
        if (HasTradeDate)
        {
            output.WriteRawTag(24);
            output.WriteSInt64(TradeDate);
        }
        if (HasScaledOpenPrice)
        {
            output.WriteRawTag(32);
            output.WriteSInt64(ScaledOpenPrice);
        }
        if (HasScaledHighPrice)
        {
            output.WriteRawTag(40);
            output.WriteSInt64(ScaledHighPrice);
        }
        if (HasScaledLowPrice)
        {
            output.WriteRawTag(48);
            output.WriteSInt64(ScaledLowPrice);
        }
        if (HasScaledClosePrice)
        {
            output.WriteRawTag(56);
            output.WriteSInt64(ScaledClosePrice);
        }
        if (HasScaledRenkoHighPrice)
        {
            output.WriteRawTag(64);
            output.WriteSInt64(ScaledRenkoHighPrice);
        }
        if (HasScaledRenkoLowPrice)
        {
            output.WriteRawTag(72);
            output.WriteSInt64(ScaledRenkoLowPrice);
        }
        if (HasUp)
        {
            output.WriteRawTag(80);
            output.WriteBool(Up);
        }
#pragma warning disable CS0612
        if (HasScaledVolume)
        {
            // 88 = (11 << 3) | 0; the obsolete field is still emitted whenever it is set.
            output.WriteRawTag(88);
            output.WriteUInt64(ScaledVolume);
        }
#pragma warning restore CS0612
        if (HasTickVolume)
        {
            output.WriteRawTag(96);
            // 96 = (12 << 3) | 0, a plain unsigned varint.
            output.WriteUInt64(TickVolume);
        }
        if (HasFirstBarAfterStartPoint)
        {
            output.WriteRawTag(104);
            output.WriteBool(FirstBarAfterStartPoint);
        }
        if (continuationSegment_ != null)
        {
            // 114 = (14 << 3) | 2, length-delimited, so WriteMessage puts the submessage's size
            // before its bytes; field 14 goes out before field 15 even though Volume is declared
            // earlier in the class.
            output.WriteRawTag(114);
            output.WriteMessage(ContinuationSegment);
        }
        if (volume_ != null)
        {
            // 122 = (15 << 3) | 2, written after field 14 to keep field-number order.
            output.WriteRawTag(122);
            output.WriteMessage(Volume);
        }
        if (_unknownFields != null)
        {
            // Unknown fields go last, after every known field.
            _unknownFields.WriteTo(ref output);
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize()
    {
        // Must equal the number of bytes InternalWriteTo emits for the same state, because a
        // parent writing this bar as a submessage uses it as the length prefix; every tag here
        // fits in one byte, hence each leading 1.
        int size = 0;
        if (HasBarUtcTime)
        {
            // Example: BarUtcTime = -1 zigzags to 1, a one-byte varint, so this adds 1 + 1 = 2.
            size += 1 + CodedOutputStream.ComputeSInt64Size(BarUtcTime);
        }
        if (HasIndex)
        {
            size += 1 + CodedOutputStream.ComputeSInt32Size(Index);
        }
        if (HasTradeDate)
        {
            size += 1 + CodedOutputStream.ComputeSInt64Size(TradeDate);
        }
        if (HasScaledOpenPrice)
        {
            size += 1 + CodedOutputStream.ComputeSInt64Size(ScaledOpenPrice);
        }
        if (HasScaledHighPrice)
        {
            size += 1 + CodedOutputStream.ComputeSInt64Size(ScaledHighPrice);
        }
        if (HasScaledLowPrice)
        {
            size += 1 + CodedOutputStream.ComputeSInt64Size(ScaledLowPrice);
        }
        if (HasScaledClosePrice)
        {
            size += 1 + CodedOutputStream.ComputeSInt64Size(ScaledClosePrice);
        }
        if (HasScaledRenkoHighPrice)
        {
            size += 1 + CodedOutputStream.ComputeSInt64Size(ScaledRenkoHighPrice);
        }
        if (HasScaledRenkoLowPrice)
        {
            size += 1 + CodedOutputStream.ComputeSInt64Size(ScaledRenkoLowPrice);
        }
        if (HasUp)
        {
            // One tag byte plus one byte for the bool, whatever its value.
            size += 1 + 1;
        }
#pragma warning disable CS0612
        if (HasScaledVolume)
        {
            size += 1 + CodedOutputStream.ComputeUInt64Size(ScaledVolume);
        }
#pragma warning restore CS0612
        // Adds Volume before TickVolume, unlike the write order, which does not matter for a sum.
        if (volume_ != null)
        {
            // ComputeMessageSize counts the submessage's length prefix as well as its bytes.
            size += 1 + CodedOutputStream.ComputeMessageSize(Volume);
        }
        if (HasTickVolume)
        {
            size += 1 + CodedOutputStream.ComputeUInt64Size(TickVolume);
        }
        if (HasFirstBarAfterStartPoint)
        {
            size += 1 + 1;
        }
        if (continuationSegment_ != null)
        {
            size += 1 + CodedOutputStream.ComputeMessageSize(ContinuationSegment);
        }
        if (_unknownFields != null)
        {
            size += _unknownFields.CalculateSize();
        }
        return size;
    }

    /// <summary>
    /// Overlays other onto this message: present scalars from other overwrite ours, absent ones
    /// leave ours untouched, and submessages are merged field by field rather than replaced.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(RenkoBar other)
    {
        // A null source is ignored instead of throwing.
        if (other == null)
        {
            return;
        }
        if (other.HasBarUtcTime)
        {
            BarUtcTime = other.BarUtcTime;
        }
        if (other.HasIndex)
        {
            Index = other.Index;
        }
        if (other.HasTradeDate)
        {
            TradeDate = other.TradeDate;
        }
        if (other.HasScaledOpenPrice)
        {
            ScaledOpenPrice = other.ScaledOpenPrice;
        }
        if (other.HasScaledHighPrice)
        {
            ScaledHighPrice = other.ScaledHighPrice;
        }
        if (other.HasScaledLowPrice)
        {
            ScaledLowPrice = other.ScaledLowPrice;
        }
        if (other.HasScaledClosePrice)
        {
            ScaledClosePrice = other.ScaledClosePrice;
        }
        if (other.HasScaledRenkoHighPrice)
        {
            ScaledRenkoHighPrice = other.ScaledRenkoHighPrice;
        }
        if (other.HasScaledRenkoLowPrice)
        {
            ScaledRenkoLowPrice = other.ScaledRenkoLowPrice;
        }
        if (other.HasUp)
        {
            Up = other.Up;
        }
#pragma warning disable CS0612
        if (other.HasScaledVolume)
        {
            ScaledVolume = other.ScaledVolume;
        }
#pragma warning restore CS0612
        if (other.volume_ != null)
        {
            // Creates an empty target first, so the merge copies into an instance this message
            // owns instead of aliasing other's Volume.
            if (volume_ == null)
            {
                Volume = new Quarevia.Decimal();
            }
            Volume.MergeFrom(other.Volume);
        }
        if (other.HasTickVolume)
        {
            TickVolume = other.TickVolume;
        }
        if (other.HasFirstBarAfterStartPoint)
        {
            FirstBarAfterStartPoint = other.FirstBarAfterStartPoint;
        }
        if (other.continuationSegment_ != null)
        {
            if (continuationSegment_ == null)
            {
                // Same approach as Volume: the segment is merged into a fresh or existing local
                // instance, never shared with other.
                ContinuationSegment = new global::Historical2.ContinuationSegment();
            }
            ContinuationSegment.MergeFrom(other.ContinuationSegment);
        }
        // Combines other's unknown fields with ours, so unrecognised data from both sides is kept.
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(CodedInputStream input)
    {
        // Reads into this instance through InternalMergeFrom below; existing values survive unless
        // the input carries the same field.
        input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        // ReadTag returns 0 at the end of the input, which ends the loop; when a scalar field
        // appears twice, the last value read wins.
        while ((tag = input.ReadTag()) != 0)
        {
            // Wire type 4 marks the end of a group: when this message is read as a group, reading
            // stops here and the caller continues.
            if ((tag & 7) == 4)
            {
                return;
            }
            switch (tag)
            {
                default:
                    // Any tag not listed lands here, including a known field number with an
                    // unexpected wire type; for example tag 10, which is field 1 as
                    // length-delimited, is stored as unknown rather than rejected.
                    _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
                case 8:
                    // Each case goes through the setter, so reading a field also raises its
                    // presence bit.
                    BarUtcTime = input.ReadSInt64();
                    break;
                case 16:
                    Index = input.ReadSInt32();
                    break;
                case 24:
                    TradeDate = input.ReadSInt64();
                    break;
                case 32:
                    ScaledOpenPrice = input.ReadSInt64();
                    break;
                case 40:
                    ScaledHighPrice = input.ReadSInt64();
                    break;
                case 48:
                    ScaledLowPrice = input.ReadSInt64();
                    break;
                case 56:
                    ScaledClosePrice = input.ReadSInt64();
                    break;
                case 64:
                    ScaledRenkoHighPrice = input.ReadSInt64();
                    break;
                case 72:
                    ScaledRenkoLowPrice = input.ReadSInt64();
                    break;
                case 80:
                    Up = input.ReadBool();
                    break;
                case 88:
#pragma warning disable CS0612
                    ScaledVolume = input.ReadUInt64();
#pragma warning restore CS0612
                    break;
                case 96:
                    TickVolume = input.ReadUInt64();
                    break;
                case 104:
                    FirstBarAfterStartPoint = input.ReadBool();
                    break;
                case 114:
                    // A repeated field 14 merges into the segment already present instead of
                    // replacing it.
                    if (continuationSegment_ == null)
                    {
                        ContinuationSegment = new global::Historical2.ContinuationSegment();
                    }
                    input.ReadMessage(ContinuationSegment);
                    break;
                case 122:
                    if (volume_ == null)
                    {
                        Volume = new Quarevia.Decimal();
                    }
                    // ReadMessage reads the length prefix and confines the nested read to that
                    // many bytes before merging into Volume.
                    input.ReadMessage(Volume);
                    break;
            }
        }
    }
}
