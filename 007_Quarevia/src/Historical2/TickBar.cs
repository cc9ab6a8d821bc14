#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Historical2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class TickBar : pb::IMessage<TickBar>, pb::IBufferMessage {
  private static readonly pb::MessageParser<TickBar> _parser = new pb::MessageParser<TickBar>(() => new TickBar());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits for the scalar fields: 1 bar_utc_time, 2 index, 4 trade_date, 8
  /// scaled_close_price, 16 scaled_volume. Volume and ContinuationSegment use no bit here.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<TickBar> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Position 21 in the schema's message list; it must agree with the descriptor's ordering for
    // reflection and JSON formatting to line up.
    get { return global::Historical2.Historical2Reflection.Descriptor.MessageTypes[21]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public TickBar() {
    OnConstruction();
  }

  partial void OnConstruction();

  public TickBar(TickBar other) : this() {
    _hasBits0 = other._hasBits0;
    barUtcTime_ = other.barUtcTime_;
    index_ = other.index_;
    tradeDate_ = other.tradeDate_;
    scaledClosePrice_ = other.scaledClosePrice_;
    scaledVolume_ = other.scaledVolume_;
    // Message fields are cloned rather than shared, so changing the copy's Volume or
    // ContinuationSegment does not alter the original; null stays null.
    volume_ = other.volume_ != null ? other.volume_.Clone() : null;
    continuationSegment_ = other.continuationSegment_ != null ? other.continuationSegment_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public TickBar Clone() {
    return new TickBar(this);
  }

  /// <summary>Field number for the "bar_utc_time" field.</summary>
  public const int BarUtcTimeFieldNumber = 1;
  private readonly static long BarUtcTimeDefaultValue = 0L;

  private long barUtcTime_;
  public long BarUtcTime {
    // Returns 0 while bit 1 is clear, even if barUtcTime_ still holds a value from before
    // ClearBarUtcTime.
    get { if ((_hasBits0 & 1) != 0) { return barUtcTime_; } else { return BarUtcTimeDefaultValue; } }
    set {
      _hasBits0 |= 1;
      barUtcTime_ = value;
    }
  }
  /// <summary>Gets whether the "bar_utc_time" field is set</summary>
  public bool HasBarUtcTime {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "bar_utc_time" field</summary>
  public void ClearBarUtcTime() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "index" field.</summary>
  public const int IndexFieldNumber = 2;
  private readonly static int IndexDefaultValue = 0;

  private int index_;
  public int Index {
    get { if ((_hasBits0 & 2) != 0) { return index_; } else { return IndexDefaultValue; } }
    set {
      _hasBits0 |= 2;
      index_ = value;
    }
  }
  /// <summary>Gets whether the "index" field is set</summary>
  public bool HasIndex {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "index" field</summary>
  public void ClearIndex() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "trade_date" field.</summary>
  public const int TradeDateFieldNumber = 3;
  private readonly static long TradeDateDefaultValue = 0L;

  private long tradeDate_;
  public long TradeDate {
    get { if ((_hasBits0 & 4) != 0) { return tradeDate_; } else { return TradeDateDefaultValue; } }
    set {
      _hasBits0 |= 4;
      tradeDate_ = value;
    }
  }
  /// <summary>Gets whether the "trade_date" field is set</summary>
  public bool HasTradeDate {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "trade_date" field</summary>
  public void ClearTradeDate() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "scaled_close_price" field.</summary>
  public const int ScaledClosePriceFieldNumber = 4;
  private readonly static long ScaledClosePriceDefaultValue = 0L;

  private long scaledClosePrice_;
  public long ScaledClosePrice {
    get { if ((_hasBits0 & 8) != 0) { return scaledClosePrice_; } else { return ScaledClosePriceDefaultValue; } }
    set {
      _hasBits0 |= 8;
      scaledClosePrice_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_close_price" field is set</summary>
  public bool HasScaledClosePrice {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "scaled_close_price" field</summary>
  public void ClearScaledClosePrice() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "scaled_volume" field.</summary>
  public const int ScaledVolumeFieldNumber = 5;
  private readonly static ulong ScaledVolumeDefaultValue = 0UL;

  private ulong scaledVolume_;
  [global::System.ObsoleteAttribute]
  public ulong ScaledVolume {
    get { if ((_hasBits0 & 16) != 0) { return scaledVolume_; } else { return ScaledVolumeDefaultValue; } }
    set {
      _hasBits0 |= 16;
      scaledVolume_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_volume" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasScaledVolume {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "scaled_volume" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearScaledVolume() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "volume" field.</summary>
  public const int VolumeFieldNumber = 7;
  /// <summary>
  /// Presence is the reference itself, so assigning null removes the field and the writer, sizer
  /// and hash all skip it.
  /// </summary>
  private global::Quarevia.Decimal volume_;
  public global::Quarevia.Decimal Volume {
    get { return volume_; }
    set {
      volume_ = value;
    }
  }

  /// <summary>Field number for the "continuation_segment" field.</summary>
  public const int ContinuationSegmentFieldNumber = 6;
  /// <summary>
  /// Like Volume, this field has no presence bit: non-null means present, and the setter accepts
  /// null to drop it.
  /// </summary>
  private global::Historical2.ContinuationSegment continuationSegment_;
  public global::Historical2.ContinuationSegment ContinuationSegment {
    get { return continuationSegment_; }
    set {
      continuationSegment_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as TickBar);
  }

  public bool Equals(TickBar other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (BarUtcTime != other.BarUtcTime) return false;
    if (Index != other.Index) return false;
    if (TradeDate != other.TradeDate) return false;
    if (ScaledClosePrice != other.ScaledClosePrice) return false;
    // Compares the obsolete field too, so two bars that differ only in ScaledVolume are unequal.
    if (ScaledVolume != other.ScaledVolume) return false;
    // object.Equals handles one or both sides being null before deferring to the nested message's
    // own Equals.
    if (!object.Equals(Volume, other.Volume)) return false;
    if (!object.Equals(ContinuationSegment, other.ContinuationSegment)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // XOR of present fields starting from 1. An explicit 0 scalar hashes to 0 and leaves the hash
    // unchanged, matching Equals, which treats unset and 0 alike.
    if (HasBarUtcTime) hash ^= BarUtcTime.GetHashCode();
    if (HasIndex) hash ^= Index.GetHashCode();
    if (HasTradeDate) hash ^= TradeDate.GetHashCode();
    if (HasScaledClosePrice) hash ^= ScaledClosePrice.GetHashCode();
    if (HasScaledVolume) hash ^= ScaledVolume.GetHashCode();
    if (volume_ != null) hash ^= Volume.GetHashCode();
    if (continuationSegment_ != null) hash ^= ContinuationSegment.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasBarUtcTime) {
      output.WriteRawTag(8);
      // SInt64 writes a zigzag varint, so small negatives stay short. For example, a BarUtcTime of
      // -1 maps to 1 and takes one byte, where plain int64 would take ten.
      output.WriteSInt64(BarUtcTime);
    }
    if (HasIndex) {
      output.WriteRawTag(16);
      output.WriteSInt32(Index);
    }
    if (HasTradeDate) {
      output.WriteRawTag(24);
      output.WriteSInt64(TradeDate);
    }
    if (HasScaledClosePrice) {
      output.WriteRawTag(32);
      output.WriteSInt64(ScaledClosePrice);
    }
    if (HasScaledVolume) {
      output.WriteRawTag(40);
      // Field 5 is the only unsigned scalar here and uses a plain varint without zigzag.
      output.WriteUInt64(ScaledVolume);
    }
    // Field 6 (tag 50, wire type 2) is written before field 7, keeping output in field-number
    // order even though Volume is declared first.
    if (continuationSegment_ != null) {
      output.WriteRawTag(50);
      output.WriteMessage(ContinuationSegment);
    }
    if (volume_ != null) {
      output.WriteRawTag(58);
      output.WriteMessage(Volume);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasBarUtcTime) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(BarUtcTime);
    }
    if (HasIndex) {
      // Sizes must use the same encodings as the writer; for example, Index -3 zigzags to 5,
      // giving 1 + 1 = 2 bytes.
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(Index);
    }
    if (HasTradeDate) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(TradeDate);
    }
    if (HasScaledClosePrice) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ScaledClosePrice);
    }
    if (HasScaledVolume) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(ScaledVolume);
    }
    if (volume_ != null) {
      // ComputeMessageSize includes the length prefix, so an empty Volume costs 1 tag byte plus 1
      // length byte, totalling 2.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Volume);
    }
    if (continuationSegment_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ContinuationSegment);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(TickBar other) {
    if (other == null) {
      return;
    }
    if (other.HasBarUtcTime) {
      BarUtcTime = other.BarUtcTime;
    }
    if (other.HasIndex) {
      Index = other.Index;
    }
    if (other.HasTradeDate) {
      TradeDate = other.TradeDate;
    }
    if (other.HasScaledClosePrice) {
      ScaledClosePrice = other.ScaledClosePrice;
    }
    if (other.HasScaledVolume) {
      ScaledVolume = other.ScaledVolume;
    }
    // Nested messages are merged field by field rather than replaced; a fresh instance is created
    // only when this side has none yet.
    if (other.volume_ != null) {
      if (volume_ == null) {
        Volume = new global::Quarevia.Decimal();
      }
      Volume.MergeFrom(other.Volume);
    }
    if (other.continuationSegment_ != null) {
      if (continuationSegment_ == null) {
        ContinuationSegment = new global::Historical2.ContinuationSegment();
      }
      ContinuationSegment.MergeFrom(other.ContinuationSegment);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 ends a group; returning lets the parser of the enclosing group consume that tag.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unmatched tags are kept so InternalWriteTo re-emits them after the known fields.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          BarUtcTime = input.ReadSInt64();
          break;
        }
        case 16: {
          Index = input.ReadSInt32();
          break;
        }
        case 24: {
          TradeDate = input.ReadSInt64();
          break;
        }
        case 32: {
          ScaledClosePrice = input.ReadSInt64();
          break;
        }
        case 40: {
          ScaledVolume = input.ReadUInt64();
          break;
        }
        case 50: {
          // If field 6 occurs more than once, later occurrences merge into the existing instance
          // instead of replacing it.
          if (continuationSegment_ == null) {
            ContinuationSegment = new global::Historical2.ContinuationSegment();
          }
          input.ReadMessage(ContinuationSegment);
          break;
        }
        case 58: {
          // Reusing the existing Volume means a message that was prefilled before parsing has the
          // parsed decimal merged into it rather than discarding it.
          if (volume_ == null) {
            Volume = new global::Quarevia.Decimal();
          }
          input.ReadMessage(Volume);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
