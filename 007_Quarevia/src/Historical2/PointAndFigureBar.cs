/*
 * Holds one bar as a protocol buffer message. It has a UTC time, an index, a trade date, four
 * pf-scaled prices, a scaled high and low, three volume fields, an up flag and an embedded
 * ContinuationSegment. Twelve scalar fields share one presence mask with bits 1 to 2048 in
 * field-number order. The Decimal volume and the segment count as present whenever their
 * references are non-null. Signed numbers use zigzag sint32/sint64 encoding so negatives stay
 * short, and CalculateSize must match InternalWriteTo byte for byte.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Historical2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class PointAndFigureBar : pb::IMessage<PointAndFigureBar>, pb::IBufferMessage {
  /// <summary>
  /// The shared parser builds each message through the parameterless constructor before filling it.
  /// </summary>
  private static readonly pb::MessageParser<PointAndFigureBar> _parser = new pb::MessageParser<PointAndFigureBar>(() => new PointAndFigureBar());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bits in use: 1 is bar_utc_time, 2 is index and 4 is trade_date. 8, 16, 32 and 64 are the four
  /// pf_scaled prices, 128 and 256 are scaled high and low, 512 is scaled_volume, 1024 is
  /// tick_volume and 2048 is up.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<PointAndFigureBar> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Entry 18 of the file descriptor's message list, so this index depends on that list's order.
    get { return global::Historical2.Historical2Reflection.Descriptor.MessageTypes[18]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public PointAndFigureBar() {
    OnConstruction();
  }

  partial void OnConstruction();

  public PointAndFigureBar(PointAndFigureBar other) : this() {
    // The mask and the scalar values are copied directly. Volume and ContinuationSegment are
    // cloned, so editing the copy's nested messages leaves this bar untouched.
    _hasBits0 = other._hasBits0;
    barUtcTime_ = other.barUtcTime_;
    index_ = other.index_;
    tradeDate_ = other.tradeDate_;
    pfScaledOpenPrice_ = other.pfScaledOpenPrice_;
    pfScaledHighPrice_ = other.pfScaledHighPrice_;
    pfScaledLowPrice_ = other.pfScaledLowPrice_;
    pfScaledClosePrice_ = other.pfScaledClosePrice_;
    scaledHighPrice_ = other.scaledHighPrice_;
    scaledLowPrice_ = other.scaledLowPrice_;
    scaledVolume_ = other.scaledVolume_;
    volume_ = other.volume_ != null ? other.volume_.Clone() : null;
    tickVolume_ = other.tickVolume_;
    up_ = other.up_;
    continuationSegment_ = other.continuationSegment_ != null ? other.continuationSegment_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public PointAndFigureBar Clone() {
    return new PointAndFigureBar(this);
  }

  /// <summary>Field number for the "bar_utc_time" field.</summary>
  public const int BarUtcTimeFieldNumber = 1;
  private readonly static long BarUtcTimeDefaultValue = 0L;

  private long barUtcTime_;
  public long BarUtcTime {
    // Unset reads as 0L through bit 1. Any value, including 0, counts as present once assigned.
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
    // Only the bit is dropped. The old time stays in the backing field but is no longer read or
    // written.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "index" field.</summary>
  public const int IndexFieldNumber = 2;
  private readonly static int IndexDefaultValue = 0;

  private int index_;
  public int Index {
    // A signed 32-bit value, present through bit 2 and zigzag-encoded on the wire.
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

  /// <summary>Field number for the "pf_scaled_open_price" field.</summary>
  public const int PfScaledOpenPriceFieldNumber = 4;
  private readonly static long PfScaledOpenPriceDefaultValue = 0L;

  private long pfScaledOpenPrice_;
  public long PfScaledOpenPrice {
    // The four pf_scaled prices take bits 8, 16, 32 and 64, each one bit above the previous field.
    get { if ((_hasBits0 & 8) != 0) { return pfScaledOpenPrice_; } else { return PfScaledOpenPriceDefaultValue; } }
    set {
      _hasBits0 |= 8;
      pfScaledOpenPrice_ = value;
    }
  }
  /// <summary>Gets whether the "pf_scaled_open_price" field is set</summary>
  public bool HasPfScaledOpenPrice {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "pf_scaled_open_price" field</summary>
  public void ClearPfScaledOpenPrice() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "pf_scaled_high_price" field.</summary>
  public const int PfScaledHighPriceFieldNumber = 5;
  private readonly static long PfScaledHighPriceDefaultValue = 0L;

  private long pfScaledHighPrice_;
  public long PfScaledHighPrice {
    get { if ((_hasBits0 & 16) != 0) { return pfScaledHighPrice_; } else { return PfScaledHighPriceDefaultValue; } }
    set {
      _hasBits0 |= 16;
      pfScaledHighPrice_ = value;
    }
  }
  /// <summary>Gets whether the "pf_scaled_high_price" field is set</summary>
  public bool HasPfScaledHighPrice {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "pf_scaled_high_price" field</summary>
  public void ClearPfScaledHighPrice() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "pf_scaled_low_price" field.</summary>
  public const int PfScaledLowPriceFieldNumber = 6;
  private readonly static long PfScaledLowPriceDefaultValue = 0L;

  private long pfScaledLowPrice_;
  public long PfScaledLowPrice {
    get { if ((_hasBits0 & 32) != 0) { return pfScaledLowPrice_; } else { return PfScaledLowPriceDefaultValue; } }
    set {
      _hasBits0 |= 32;
      pfScaledLowPrice_ = value;
    }
  }
  /// <summary>Gets whether the "pf_scaled_low_price" field is set</summary>
  public bool HasPfScaledLowPrice {
    get { return (_hasBits0 & 32) != 0; }
  }
  /// <summary>Clears the value of the "pf_scaled_low_price" field</summary>
  public void ClearPfScaledLowPrice() {
    _hasBits0 &= ~32;
  }

  /// <summary>Field number for the "pf_scaled_close_price" field.</summary>
  public const int PfScaledClosePriceFieldNumber = 7;
  private readonly static long PfScaledClosePriceDefaultValue = 0L;

  private long pfScaledClosePrice_;
  public long PfScaledClosePrice {
    get { if ((_hasBits0 & 64) != 0) { return pfScaledClosePrice_; } else { return PfScaledClosePriceDefaultValue; } }
    set {
      _hasBits0 |= 64;
      pfScaledClosePrice_ = value;
    }
  }
  /// <summary>Gets whether the "pf_scaled_close_price" field is set</summary>
  public bool HasPfScaledClosePrice {
    get { return (_hasBits0 & 64) != 0; }
  }
  /// <summary>Clears the value of the "pf_scaled_close_price" field</summary>
  public void ClearPfScaledClosePrice() {
    _hasBits0 &= ~64;
  }

  /// <summary>Field number for the "scaled_high_price" field.</summary>
  public const int ScaledHighPriceFieldNumber = 8;
  private readonly static long ScaledHighPriceDefaultValue = 0L;

  private long scaledHighPrice_;
  public long ScaledHighPrice {
    // Scaled high and low use bits 128 and 256 and are independent of the pf_scaled high and low.
    get { if ((_hasBits0 & 128) != 0) { return scaledHighPrice_; } else { return ScaledHighPriceDefaultValue; } }
    set {
      _hasBits0 |= 128;
      scaledHighPrice_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_high_price" field is set</summary>
  public bool HasScaledHighPrice {
    get { return (_hasBits0 & 128) != 0; }
  }
  /// <summary>Clears the value of the "scaled_high_price" field</summary>
  public void ClearScaledHighPrice() {
    _hasBits0 &= ~128;
  }

  /// <summary>Field number for the "scaled_low_price" field.</summary>
  public const int ScaledLowPriceFieldNumber = 9;
  private readonly static long ScaledLowPriceDefaultValue = 0L;

  private long scaledLowPrice_;
  public long ScaledLowPrice {
    get { if ((_hasBits0 & 256) != 0) { return scaledLowPrice_; } else { return ScaledLowPriceDefaultValue; } }
    set {
      _hasBits0 |= 256;
      scaledLowPrice_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_low_price" field is set</summary>
  public bool HasScaledLowPrice {
    get { return (_hasBits0 & 256) != 0; }
  }
  /// <summary>Clears the value of the "scaled_low_price" field</summary>
  public void ClearScaledLowPrice() {
    _hasBits0 &= ~256;
  }

  /// <summary>Field number for the "scaled_volume" field.</summary>
  public const int ScaledVolumeFieldNumber = 10;
  private readonly static ulong ScaledVolumeDefaultValue = 0UL;

  private ulong scaledVolume_;
  /// <summary>
  /// Although marked obsolete, it still takes part in Equals, hashing, writing, sizing, merging and
  /// parsing like any other scalar.
  /// </summary>
  [global::System.ObsoleteAttribute]
  public ulong ScaledVolume {
    get { if ((_hasBits0 & 512) != 0) { return scaledVolume_; } else { return ScaledVolumeDefaultValue; } }
    set {
      _hasBits0 |= 512;
      scaledVolume_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_volume" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasScaledVolume {
    get { return (_hasBits0 & 512) != 0; }
  }
  /// <summary>Clears the value of the "scaled_volume" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearScaledVolume() {
    _hasBits0 &= ~512;
  }

  /// <summary>Field number for the "volume" field.</summary>
  public const int VolumeFieldNumber = 14;
  private global::Quarevia.Decimal volume_;
  /// <summary>
  /// No presence bit: null means absent. It is field 14 even though it is declared before
  /// tick_volume (11).
  /// </summary>
  public global::Quarevia.Decimal Volume {
    get { return volume_; }
    set {
      volume_ = value;
    }
  }

  /// <summary>Field number for the "tick_volume" field.</summary>
  public const int TickVolumeFieldNumber = 11;
  private readonly static ulong TickVolumeDefaultValue = 0UL;

  private ulong tickVolume_;
  public ulong TickVolume {
    // Bit 1024. Tick volume is unsigned and is written as a plain varint without zigzag.
    get { if ((_hasBits0 & 1024) != 0) { return tickVolume_; } else { return TickVolumeDefaultValue; } }
    set {
      _hasBits0 |= 1024;
      tickVolume_ = value;
    }
  }
  /// <summary>Gets whether the "tick_volume" field is set</summary>
  public bool HasTickVolume {
    get { return (_hasBits0 & 1024) != 0; }
  }
  /// <summary>Clears the value of the "tick_volume" field</summary>
  public void ClearTickVolume() {
    _hasBits0 &= ~1024;
  }

  /// <summary>Field number for the "up" field.</summary>
  public const int UpFieldNumber = 12;
  private readonly static bool UpDefaultValue = false;

  private bool up_;
  public bool Up {
    // Bit 2048 is the highest bit in use. The int mask has room for 32 such bits.
    get { if ((_hasBits0 & 2048) != 0) { return up_; } else { return UpDefaultValue; } }
    set {
      _hasBits0 |= 2048;
      up_ = value;
    }
  }
  /// <summary>Gets whether the "up" field is set</summary>
  public bool HasUp {
    get { return (_hasBits0 & 2048) != 0; }
  }
  /// <summary>Clears the value of the "up" field</summary>
  public void ClearUp() {
    _hasBits0 &= ~2048;
  }

  /// <summary>Field number for the "continuation_segment" field.</summary>
  public const int ContinuationSegmentFieldNumber = 13;
  private global::Historical2.ContinuationSegment continuationSegment_;
  /// <summary>
  /// Null means absent. Assigning stores the given reference without copying, so the caller and
  /// this bar share that segment object.
  /// </summary>
  public global::Historical2.ContinuationSegment ContinuationSegment {
    get { return continuationSegment_; }
    set {
      continuationSegment_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as PointAndFigureBar);
  }

  public bool Equals(PointAndFigureBar other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // All scalars are compared through their getters, so an unset field equals one set to its
    // default.
    if (BarUtcTime != other.BarUtcTime) return false;
    if (Index != other.Index) return false;
    if (TradeDate != other.TradeDate) return false;
    if (PfScaledOpenPrice != other.PfScaledOpenPrice) return false;
    if (PfScaledHighPrice != other.PfScaledHighPrice) return false;
    if (PfScaledLowPrice != other.PfScaledLowPrice) return false;
    if (PfScaledClosePrice != other.PfScaledClosePrice) return false;
    if (ScaledHighPrice != other.ScaledHighPrice) return false;
    if (ScaledLowPrice != other.ScaledLowPrice) return false;
    if (ScaledVolume != other.ScaledVolume) return false;
    // object.Equals treats two nulls as equal and one null as unequal. Otherwise it uses the
    // Decimal's own Equals.
    if (!object.Equals(Volume, other.Volume)) return false;
    if (TickVolume != other.TickVolume) return false;
    if (Up != other.Up) return false;
    // Segments are compared by value through ContinuationSegment.Equals, not by reference.
    if (!object.Equals(ContinuationSegment, other.ContinuationSegment)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Each present field is XORed into a start of 1. Nested messages add their own hash when
    // non-null.
    if (HasBarUtcTime) hash ^= BarUtcTime.GetHashCode();
    if (HasIndex) hash ^= Index.GetHashCode();
    if (HasTradeDate) hash ^= TradeDate.GetHashCode();
    if (HasPfScaledOpenPrice) hash ^= PfScaledOpenPrice.GetHashCode();
    if (HasPfScaledHighPrice) hash ^= PfScaledHighPrice.GetHashCode();
    if (HasPfScaledLowPrice) hash ^= PfScaledLowPrice.GetHashCode();
    if (HasPfScaledClosePrice) hash ^= PfScaledClosePrice.GetHashCode();
    if (HasScaledHighPrice) hash ^= ScaledHighPrice.GetHashCode();
    if (HasScaledLowPrice) hash ^= ScaledLowPrice.GetHashCode();
    if (HasScaledVolume) hash ^= ScaledVolume.GetHashCode();
    if (volume_ != null) hash ^= Volume.GetHashCode();
    if (HasTickVolume) hash ^= TickVolume.GetHashCode();
    if (HasUp) hash ^= Up.GetHashCode();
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
      // Tag 8 is field 1 as a varint. WriteSInt64 zigzag-encodes, so -1 becomes 1 and fits one
      // byte, where a plain int64 encoding of -1 takes ten.
      output.WriteSInt64(BarUtcTime);
    }
    if (HasIndex) {
      output.WriteRawTag(16);
      // Index is written zigzag as well: 0 goes to 0, -1 to 1, and 1 to 2.
      output.WriteSInt32(Index);
    }
    if (HasTradeDate) {
      output.WriteRawTag(24);
      output.WriteSInt64(TradeDate);
    }
    if (HasPfScaledOpenPrice) {
      output.WriteRawTag(32);
      output.WriteSInt64(PfScaledOpenPrice);
    }
    if (HasPfScaledHighPrice) {
      output.WriteRawTag(40);
      output.WriteSInt64(PfScaledHighPrice);
    }
    if (HasPfScaledLowPrice) {
      output.WriteRawTag(48);
      output.WriteSInt64(PfScaledLowPrice);
    }
    if (HasPfScaledClosePrice) {
      output.WriteRawTag(56);
      output.WriteSInt64(PfScaledClosePrice);
    }
    if (HasScaledHighPrice) {
      output.WriteRawTag(64);
      output.WriteSInt64(ScaledHighPrice);
    }
    if (HasScaledLowPrice) {
      output.WriteRawTag(72);
      output.WriteSInt64(ScaledLowPrice);
    }
    if (HasScaledVolume) {
      output.WriteRawTag(80);
      // ScaledVolume and TickVolume are unsigned and written as plain varints.
      output.WriteUInt64(ScaledVolume);
    }
    if (HasTickVolume) {
      output.WriteRawTag(88);
      output.WriteUInt64(TickVolume);
    }
    if (HasUp) {
      output.WriteRawTag(96);
      output.WriteBool(Up);
    }
    // Writing follows field-number order, so the segment (13, tag 106 = 13 << 3 | 2) goes before
    // Volume (14, tag 114) even though it is declared after it.
    if (continuationSegment_ != null) {
      output.WriteRawTag(106);
      output.WriteMessage(ContinuationSegment);
    }
    if (volume_ != null) {
      output.WriteRawTag(114);
      output.WriteMessage(Volume);
    }
    if (_unknownFields != null) {
      // Unknown fields always come last, after every known field.
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasBarUtcTime) {
      // Example: a BarUtcTime of -3 zigzags to 5, one varint byte, so this adds 1 + 1 = 2.
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(BarUtcTime);
    }
    if (HasIndex) {
      // ComputeSInt32Size uses the same zigzag mapping that WriteSInt32 uses in the writer.
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(Index);
    }
    if (HasTradeDate) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(TradeDate);
    }
    if (HasPfScaledOpenPrice) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(PfScaledOpenPrice);
    }
    if (HasPfScaledHighPrice) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(PfScaledHighPrice);
    }
    if (HasPfScaledLowPrice) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(PfScaledLowPrice);
    }
    if (HasPfScaledClosePrice) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(PfScaledClosePrice);
    }
    if (HasScaledHighPrice) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ScaledHighPrice);
    }
    if (HasScaledLowPrice) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ScaledLowPrice);
    }
    if (HasScaledVolume) {
      // The obsolete scaled volume is still counted while its bit is set, just as InternalWriteTo
      // still writes it.
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(ScaledVolume);
    }
    if (volume_ != null) {
      // ComputeMessageSize covers the nested message plus its length prefix, and the 1 is the tag
      // byte for field 14.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Volume);
    }
    if (HasTickVolume) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(TickVolume);
    }
    if (HasUp) {
      // One tag byte and one value byte for the bool.
      size += 1 + 1;
    }
    if (continuationSegment_ != null) {
      // The segment's size is its CalculateSize plus a length prefix, with one more byte for tag
      // 106.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ContinuationSegment);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(PointAndFigureBar other) {
    // A null source leaves this bar unchanged.
    if (other == null) {
      return;
    }
    // Each scalar is copied only when present in the source, so absent source fields never reset
    // values already set here.
    if (other.HasBarUtcTime) {
      BarUtcTime = other.BarUtcTime;
    }
    if (other.HasIndex) {
      Index = other.Index;
    }
    if (other.HasTradeDate) {
      TradeDate = other.TradeDate;
    }
    if (other.HasPfScaledOpenPrice) {
      PfScaledOpenPrice = other.PfScaledOpenPrice;
    }
    if (other.HasPfScaledHighPrice) {
      PfScaledHighPrice = other.PfScaledHighPrice;
    }
    if (other.HasPfScaledLowPrice) {
      PfScaledLowPrice = other.PfScaledLowPrice;
    }
    if (other.HasPfScaledClosePrice) {
      PfScaledClosePrice = other.PfScaledClosePrice;
    }
    if (other.HasScaledHighPrice) {
      ScaledHighPrice = other.ScaledHighPrice;
    }
    if (other.HasScaledLowPrice) {
      ScaledLowPrice = other.ScaledLowPrice;
    }
    if (other.HasScaledVolume) {
      ScaledVolume = other.ScaledVolume;
    }
    // The source Volume is merged into this one field by field. An empty Decimal is created first
    // when this bar has none.
    if (other.volume_ != null) {
      if (volume_ == null) {
        Volume = new global::Quarevia.Decimal();
      }
      Volume.MergeFrom(other.Volume);
    }
    if (other.HasTickVolume) {
      TickVolume = other.TickVolume;
    }
    if (other.HasUp) {
      Up = other.Up;
    }
    // Merging rather than replacing means a source segment with only ContractId set keeps this
    // bar's existing symbols.
    if (other.continuationSegment_ != null) {
      if (continuationSegment_ == null) {
        ContinuationSegment = new global::Historical2.ContinuationSegment();
      }
      ContinuationSegment.MergeFrom(other.ContinuationSegment);
    }
    // Unknown fields from both messages are combined, so neither side's unrecognised data is lost.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 marks the end of a group and stops reading this message.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Tags that match no case are kept in _unknownFields for a later write.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // ReadSInt64 reverses the zigzag encoding, so the reader and the writer must both use
          // the sint form for these fields.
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
          PfScaledOpenPrice = input.ReadSInt64();
          break;
        }
        case 40: {
          PfScaledHighPrice = input.ReadSInt64();
          break;
        }
        case 48: {
          PfScaledLowPrice = input.ReadSInt64();
          break;
        }
        case 56: {
          PfScaledClosePrice = input.ReadSInt64();
          break;
        }
        case 64: {
          ScaledHighPrice = input.ReadSInt64();
          break;
        }
        case 72: {
          ScaledLowPrice = input.ReadSInt64();
          break;
        }
        case 80: {
          // The obsolete field is still read, and doing so sets bit 512.
          ScaledVolume = input.ReadUInt64();
          break;
        }
        case 88: {
          TickVolume = input.ReadUInt64();
          break;
        }
        case 96: {
          Up = input.ReadBool();
          break;
        }
        case 106: {
          // A repeated tag 106 merges into the segment already read instead of discarding it.
          if (continuationSegment_ == null) {
            ContinuationSegment = new global::Historical2.ContinuationSegment();
          }
          input.ReadMessage(ContinuationSegment);
          break;
        }
        case 114: {
          // In the same way, a repeated field 14 merges into the existing Decimal.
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
