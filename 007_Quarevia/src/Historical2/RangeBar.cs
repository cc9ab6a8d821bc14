/*
 * Carries one bar of price data as a protocol buffers message: a time, an index, a trade date,
 * four scaled prices, two volume counts, a nested Decimal volume and a nested continuation
 * segment. The nine scalar fields record presence in bits of _hasBits0, while the two message
 * fields count as present when they are not null. InternalWriteTo and CalculateSize cover the same
 * present fields, and parsing dispatches on each wire tag to fill fields or keep unknown ones.
 * Clone copies nested messages deeply, and MergeFrom merges them recursively instead of replacing
 * them.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Historical2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class RangeBar : pb::IMessage<RangeBar>, pb::IBufferMessage {
  /// <summary>
  /// The factory hands the shared parser a new empty bar to fill for every parse.
  /// </summary>
  private static readonly pb::MessageParser<RangeBar> _parser = new pb::MessageParser<RangeBar>(() => new RangeBar());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bits 1 through 256, in field order, mark the nine scalar fields; Volume and
  /// ContinuationSegment use null for presence instead.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<RangeBar> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // The index selects this message's position among the message types in Historical2Reflection's
    // file descriptor.
    get { return global::Historical2.Historical2Reflection.Descriptor.MessageTypes[20]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public RangeBar() {
    OnConstruction();
  }

  partial void OnConstruction();

  public RangeBar(RangeBar other) : this() {
    // Copying the bits along with the raw values keeps presence the same, including cleared fields
    // whose stale values stay hidden.
    _hasBits0 = other._hasBits0;
    barUtcTime_ = other.barUtcTime_;
    index_ = other.index_;
    tradeDate_ = other.tradeDate_;
    scaledOpenPrice_ = other.scaledOpenPrice_;
    scaledHighPrice_ = other.scaledHighPrice_;
    scaledLowPrice_ = other.scaledLowPrice_;
    scaledClosePrice_ = other.scaledClosePrice_;
    scaledVolume_ = other.scaledVolume_;
    // Nested messages are cloned rather than shared, so changing the copy's Volume or
    // ContinuationSegment leaves the source untouched.
    volume_ = other.volume_ != null ? other.volume_.Clone() : null;
    tickVolume_ = other.tickVolume_;
    continuationSegment_ = other.continuationSegment_ != null ? other.continuationSegment_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public RangeBar Clone() {
    return new RangeBar(this);
  }

  /// <summary>Field number for the "bar_utc_time" field.</summary>
  public const int BarUtcTimeFieldNumber = 1;
  private readonly static long BarUtcTimeDefaultValue = 0L;

  private long barUtcTime_;
  public long BarUtcTime {
    // The stored value is returned only while bit 1 is set; otherwise the default 0 is returned.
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
    // Only the presence bit is removed, so barUtcTime_ keeps its old value but the getter returns
    // 0.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "index" field.</summary>
  public const int IndexFieldNumber = 2;
  private readonly static int IndexDefaultValue = 0;

  private int index_;
  public int Index {
    // Index follows the same pattern with bit 2, and the fields below use bits 4, 8, 16 and so on
    // up to 256.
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

  /// <summary>Field number for the "scaled_open_price" field.</summary>
  public const int ScaledOpenPriceFieldNumber = 4;
  private readonly static long ScaledOpenPriceDefaultValue = 0L;

  private long scaledOpenPrice_;
  public long ScaledOpenPrice {
    get { if ((_hasBits0 & 8) != 0) { return scaledOpenPrice_; } else { return ScaledOpenPriceDefaultValue; } }
    set {
      _hasBits0 |= 8;
      scaledOpenPrice_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_open_price" field is set</summary>
  public bool HasScaledOpenPrice {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "scaled_open_price" field</summary>
  public void ClearScaledOpenPrice() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "scaled_high_price" field.</summary>
  public const int ScaledHighPriceFieldNumber = 5;
  private readonly static long ScaledHighPriceDefaultValue = 0L;

  private long scaledHighPrice_;
  public long ScaledHighPrice {
    get { if ((_hasBits0 & 16) != 0) { return scaledHighPrice_; } else { return ScaledHighPriceDefaultValue; } }
    set {
      _hasBits0 |= 16;
      scaledHighPrice_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_high_price" field is set</summary>
  public bool HasScaledHighPrice {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "scaled_high_price" field</summary>
  public void ClearScaledHighPrice() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "scaled_low_price" field.</summary>
  public const int ScaledLowPriceFieldNumber = 6;
  private readonly static long ScaledLowPriceDefaultValue = 0L;

  private long scaledLowPrice_;
  public long ScaledLowPrice {
    get { if ((_hasBits0 & 32) != 0) { return scaledLowPrice_; } else { return ScaledLowPriceDefaultValue; } }
    set {
      _hasBits0 |= 32;
      scaledLowPrice_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_low_price" field is set</summary>
  public bool HasScaledLowPrice {
    get { return (_hasBits0 & 32) != 0; }
  }
  /// <summary>Clears the value of the "scaled_low_price" field</summary>
  public void ClearScaledLowPrice() {
    _hasBits0 &= ~32;
  }

  /// <summary>Field number for the "scaled_close_price" field.</summary>
  public const int ScaledClosePriceFieldNumber = 7;
  private readonly static long ScaledClosePriceDefaultValue = 0L;

  private long scaledClosePrice_;
  public long ScaledClosePrice {
    get { if ((_hasBits0 & 64) != 0) { return scaledClosePrice_; } else { return ScaledClosePriceDefaultValue; } }
    set {
      _hasBits0 |= 64;
      scaledClosePrice_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_close_price" field is set</summary>
  public bool HasScaledClosePrice {
    get { return (_hasBits0 & 64) != 0; }
  }
  /// <summary>Clears the value of the "scaled_close_price" field</summary>
  public void ClearScaledClosePrice() {
    _hasBits0 &= ~64;
  }

  /// <summary>Field number for the "scaled_volume" field.</summary>
  public const int ScaledVolumeFieldNumber = 8;
  private readonly static ulong ScaledVolumeDefaultValue = 0UL;

  private ulong scaledVolume_;
  [global::System.ObsoleteAttribute]
  public ulong ScaledVolume {
    get { if ((_hasBits0 & 128) != 0) { return scaledVolume_; } else { return ScaledVolumeDefaultValue; } }
    set {
      _hasBits0 |= 128;
      scaledVolume_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_volume" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasScaledVolume {
    get { return (_hasBits0 & 128) != 0; }
  }
  /// <summary>Clears the value of the "scaled_volume" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearScaledVolume() {
    _hasBits0 &= ~128;
  }

  /// <summary>Field number for the "volume" field.</summary>
  public const int VolumeFieldNumber = 11;
  /// <summary>
  /// No presence bit is kept here: a null reference means the field is absent, and assigning null
  /// removes it from output.
  /// </summary>
  private global::Quarevia.Decimal volume_;
  public global::Quarevia.Decimal Volume {
    get { return volume_; }
    set {
      volume_ = value;
    }
  }

  /// <summary>Field number for the "tick_volume" field.</summary>
  public const int TickVolumeFieldNumber = 9;
  private readonly static ulong TickVolumeDefaultValue = 0UL;

  /// <summary>
  /// The tick count uses bit 256, the ninth bit, even though its field number is 9 and Volume's is
  /// 11.
  /// </summary>
  private ulong tickVolume_;
  public ulong TickVolume {
    get { if ((_hasBits0 & 256) != 0) { return tickVolume_; } else { return TickVolumeDefaultValue; } }
    set {
      _hasBits0 |= 256;
      tickVolume_ = value;
    }
  }
  /// <summary>Gets whether the "tick_volume" field is set</summary>
  public bool HasTickVolume {
    get { return (_hasBits0 & 256) != 0; }
  }
  /// <summary>Clears the value of the "tick_volume" field</summary>
  public void ClearTickVolume() {
    _hasBits0 &= ~256;
  }

  /// <summary>Field number for the "continuation_segment" field.</summary>
  public const int ContinuationSegmentFieldNumber = 10;
  /// <summary>
  /// Presence is tracked by the reference alone, just as for Volume.
  /// </summary>
  private global::Historical2.ContinuationSegment continuationSegment_;
  public global::Historical2.ContinuationSegment ContinuationSegment {
    get { return continuationSegment_; }
    set {
      continuationSegment_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as RangeBar);
  }

  public bool Equals(RangeBar other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Scalar fields are compared through their getters, so an unset field equals one explicitly
    // set to 0.
    if (BarUtcTime != other.BarUtcTime) return false;
    if (Index != other.Index) return false;
    if (TradeDate != other.TradeDate) return false;
    if (ScaledOpenPrice != other.ScaledOpenPrice) return false;
    if (ScaledHighPrice != other.ScaledHighPrice) return false;
    if (ScaledLowPrice != other.ScaledLowPrice) return false;
    if (ScaledClosePrice != other.ScaledClosePrice) return false;
    if (ScaledVolume != other.ScaledVolume) return false;
    // object.Equals treats two nulls as equal and calls into the nested message's own Equals
    // otherwise.
    if (!object.Equals(Volume, other.Volume)) return false;
    if (TickVolume != other.TickVolume) return false;
    if (!object.Equals(ContinuationSegment, other.ContinuationSegment)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Each present field is XORed in, and unset fields are skipped; since 0 hashes to 0 for these
    // integer types, this agrees with Equals.
    if (HasBarUtcTime) hash ^= BarUtcTime.GetHashCode();
    if (HasIndex) hash ^= Index.GetHashCode();
    if (HasTradeDate) hash ^= TradeDate.GetHashCode();
    if (HasScaledOpenPrice) hash ^= ScaledOpenPrice.GetHashCode();
    if (HasScaledHighPrice) hash ^= ScaledHighPrice.GetHashCode();
    if (HasScaledLowPrice) hash ^= ScaledLowPrice.GetHashCode();
    if (HasScaledClosePrice) hash ^= ScaledClosePrice.GetHashCode();
    if (HasScaledVolume) hash ^= ScaledVolume.GetHashCode();
    if (volume_ != null) hash ^= Volume.GetHashCode();
    if (HasTickVolume) hash ^= TickVolume.GetHashCode();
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

  /// <summary>
  /// Fields go out in ascending field number, which is why Volume, field 11, comes after
  /// ContinuationSegment, field 10.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasBarUtcTime) {
      // The tag is field number times eight plus wire type 0 for varint, here 1 << 3 = 8.
      output.WriteRawTag(8);
      // Signed integers are zigzag encoded, so -1 becomes 1 and takes one byte instead of ten.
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
    if (HasScaledOpenPrice) {
      output.WriteRawTag(32);
      output.WriteSInt64(ScaledOpenPrice);
    }
    if (HasScaledHighPrice) {
      output.WriteRawTag(40);
      output.WriteSInt64(ScaledHighPrice);
    }
    if (HasScaledLowPrice) {
      output.WriteRawTag(48);
      output.WriteSInt64(ScaledLowPrice);
    }
    if (HasScaledClosePrice) {
      output.WriteRawTag(56);
      output.WriteSInt64(ScaledClosePrice);
    }
    if (HasScaledVolume) {
      output.WriteRawTag(64);
      // Unsigned integers are written as plain varints with no zigzag step.
      output.WriteUInt64(ScaledVolume);
    }
    if (HasTickVolume) {
      output.WriteRawTag(72);
      output.WriteUInt64(TickVolume);
    }
    if (continuationSegment_ != null) {
      // 82 is 10 << 3 plus wire type 2, so the nested message is written with a length prefix.
      output.WriteRawTag(82);
      output.WriteMessage(ContinuationSegment);
    }
    if (volume_ != null) {
      // 90 is 11 << 3 plus 2, the length-delimited tag for field 11.
      output.WriteRawTag(90);
      output.WriteMessage(Volume);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasBarUtcTime) {
      // Every tag here fits in one byte because all field numbers are below 16. A BarUtcTime of -2
      // zigzags to 3, takes one varint byte, and adds 2 in total.
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(BarUtcTime);
    }
    if (HasIndex) {
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(Index);
    }
    if (HasTradeDate) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(TradeDate);
    }
    if (HasScaledOpenPrice) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ScaledOpenPrice);
    }
    if (HasScaledHighPrice) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ScaledHighPrice);
    }
    if (HasScaledLowPrice) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ScaledLowPrice);
    }
    if (HasScaledClosePrice) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ScaledClosePrice);
    }
    if (HasScaledVolume) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(ScaledVolume);
    }
    if (volume_ != null) {
      // ComputeMessageSize counts both the nested message's length prefix and its body.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Volume);
    }
    if (HasTickVolume) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(TickVolume);
    }
    // The order of terms differs from the write order, but the sum is the same.
    if (continuationSegment_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ContinuationSegment);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Present scalars from other overwrite this message's values, while absent ones leave them
  /// alone.
  /// </summary>
  public void MergeFrom(RangeBar other) {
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
    if (other.HasScaledOpenPrice) {
      ScaledOpenPrice = other.ScaledOpenPrice;
    }
    if (other.HasScaledHighPrice) {
      ScaledHighPrice = other.ScaledHighPrice;
    }
    if (other.HasScaledLowPrice) {
      ScaledLowPrice = other.ScaledLowPrice;
    }
    if (other.HasScaledClosePrice) {
      ScaledClosePrice = other.ScaledClosePrice;
    }
    if (other.HasScaledVolume) {
      ScaledVolume = other.ScaledVolume;
    }
    if (other.volume_ != null) {
      // A missing nested Volume is created first so that other's parts can be merged into it
      // rather than replacing the whole object.
      if (volume_ == null) {
        Volume = new global::Quarevia.Decimal();
      }
      Volume.MergeFrom(other.Volume);
    }
    if (other.HasTickVolume) {
      TickVolume = other.TickVolume;
    }
    if (other.continuationSegment_ != null) {
      if (continuationSegment_ == null) {
        ContinuationSegment = new global::Historical2.ContinuationSegment();
      }
      ContinuationSegment.MergeFrom(other.ContinuationSegment);
    }
    // Unknown fields from both messages are combined, not replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 ends a group, so parsing stops here and the enclosing reader takes over.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unknown tags are kept so that writing the bar again reproduces them.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // A repeated scalar tag just overwrites the field, so the last value read wins.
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
          ScaledOpenPrice = input.ReadSInt64();
          break;
        }
        case 40: {
          ScaledHighPrice = input.ReadSInt64();
          break;
        }
        case 48: {
          ScaledLowPrice = input.ReadSInt64();
          break;
        }
        case 56: {
          ScaledClosePrice = input.ReadSInt64();
          break;
        }
        case 64: {
          ScaledVolume = input.ReadUInt64();
          break;
        }
        case 72: {
          TickVolume = input.ReadUInt64();
          break;
        }
        case 82: {
          // An existing segment is kept and read into, so repeated occurrences of tag 82 merge
          // into one segment.
          if (continuationSegment_ == null) {
            ContinuationSegment = new global::Historical2.ContinuationSegment();
          }
          input.ReadMessage(ContinuationSegment);
          break;
        }
        case 90: {
          // The same reuse applies to Volume, so several tag 90 entries merge into one Decimal.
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
