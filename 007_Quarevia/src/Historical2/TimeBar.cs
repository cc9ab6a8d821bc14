#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Historical2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class TimeBar : pb::IMessage<TimeBar>, pb::IBufferMessage {
  /// <summary>
  /// Shared parser whose factory builds an empty TimeBar for each message it reads; exposed through
  /// Parser.
  /// </summary>
  private static readonly pb::MessageParser<TimeBar> _parser = new pb::MessageParser<TimeBar>(() => new TimeBar());
  /// <summary>
  /// Fields whose tags this class does not recognise while parsing, kept so they are written back
  /// out and compared in Equals; stays null until one is seen.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits for the scalar fields: field n from 1 to 13 uses bit value 2^(n-1) (1 for
  /// bar_utc_time, 64 for trade_date, 4096 for commodity_tick_volume), and field 19 uses 8192. The
  /// Decimal fields and the repeated list have no bit here.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<TimeBar> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 7 into the generated file descriptor's message list; it has to match where this
    // message sits in that list, or reflection-based code such as ToString would describe the
    // wrong type.
    get { return global::Historical2.Historical2Reflection.Descriptor.MessageTypes[7]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public TimeBar() {
    // Partial hook; with no implementing declaration the compiler drops the call. The copy
    // constructor chains to this constructor, so the hook also runs there before any field is
    // copied.
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copies the presence mask and scalar backing values exactly as they are, including values left
  /// behind by a Clear call, while each Decimal, the segment list and the unknown-field set are
  /// replaced by their Clone results.
  /// </summary>
  public TimeBar(TimeBar other) : this() {
    _hasBits0 = other._hasBits0;
    barUtcTime_ = other.barUtcTime_;
    scaledOpenPrice_ = other.scaledOpenPrice_;
    scaledHighPrice_ = other.scaledHighPrice_;
    scaledLowPrice_ = other.scaledLowPrice_;
    scaledClosePrice_ = other.scaledClosePrice_;
    scaledVolume_ = other.scaledVolume_;
    // A null Decimal stays null rather than becoming an empty message, so absence carries over to
    // the copy; calling Clone on null would throw.
    volume_ = other.volume_ != null ? other.volume_.Clone() : null;
    tradeDate_ = other.tradeDate_;
    scaledCommodityVolume_ = other.scaledCommodityVolume_;
    commodityVolume_ = other.commodityVolume_ != null ? other.commodityVolume_.Clone() : null;
    scaledOpenInterest_ = other.scaledOpenInterest_;
    openInterest_ = other.openInterest_ != null ? other.openInterest_.Clone() : null;
    scaledCommodityOpenInterest_ = other.scaledCommodityOpenInterest_;
    commodityOpenInterest_ = other.commodityOpenInterest_ != null ? other.commodityOpenInterest_.Clone() : null;
    scaledSettlementPrice_ = other.scaledSettlementPrice_;
    scaledExchangeClosePrice_ = other.scaledExchangeClosePrice_;
    tickVolume_ = other.tickVolume_;
    commodityTickVolume_ = other.commodityTickVolume_;
    // The list field is readonly and initialised at declaration, so it is never null and needs no
    // check; RepeatedField.Clone clones message elements one by one.
    continuationSegments_ = other.continuationSegments_.Clone();
    // The static UnknownFieldSet.Clone accepts null and returns null, so a message with no unknown
    // fields keeps none after copying.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  /// <summary>
  /// Returns a copy built by the copy constructor above.
  /// </summary>
  public TimeBar Clone() {
    return new TimeBar(this);
  }

  /// <summary>Field number for the "bar_utc_time" field.</summary>
  public const int BarUtcTimeFieldNumber = 1;
  /// <summary>
  /// Value the getter returns while bit 1 is clear: zero, the default for a 64-bit integer.
  /// </summary>
  private readonly static long BarUtcTimeDefaultValue = 0L;

  private long barUtcTime_;
  public long BarUtcTime {
    // Returns the stored value only when bit 1 is set; otherwise zero, even if an earlier
    // assignment left a different number in barUtcTime_.
    get { if ((_hasBits0 & 1) != 0) { return barUtcTime_; } else { return BarUtcTimeDefaultValue; } }
    set {
      // Any assignment, zero included, marks the field present, so a bar time set to 0 is still
      // written on the wire.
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
    // Clears only the presence bit; the old number stays in the backing field but is hidden by the
    // getter and skipped by hashing and serialization.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "scaled_open_price" field.</summary>
  public const int ScaledOpenPriceFieldNumber = 2;
  private readonly static long ScaledOpenPriceDefaultValue = 0L;

  private long scaledOpenPrice_;
  public long ScaledOpenPrice {
    get { if ((_hasBits0 & 2) != 0) { return scaledOpenPrice_; } else { return ScaledOpenPriceDefaultValue; } }
    set {
      _hasBits0 |= 2;
      scaledOpenPrice_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_open_price" field is set</summary>
  public bool HasScaledOpenPrice {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "scaled_open_price" field</summary>
  public void ClearScaledOpenPrice() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "scaled_high_price" field.</summary>
  public const int ScaledHighPriceFieldNumber = 3;
  private readonly static long ScaledHighPriceDefaultValue = 0L;

  private long scaledHighPrice_;
  public long ScaledHighPrice {
    get { if ((_hasBits0 & 4) != 0) { return scaledHighPrice_; } else { return ScaledHighPriceDefaultValue; } }
    set {
      _hasBits0 |= 4;
      scaledHighPrice_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_high_price" field is set</summary>
  public bool HasScaledHighPrice {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "scaled_high_price" field</summary>
  public void ClearScaledHighPrice() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "scaled_low_price" field.</summary>
  public const int ScaledLowPriceFieldNumber = 4;
  private readonly static long ScaledLowPriceDefaultValue = 0L;

  private long scaledLowPrice_;
  public long ScaledLowPrice {
    get { if ((_hasBits0 & 8) != 0) { return scaledLowPrice_; } else { return ScaledLowPriceDefaultValue; } }
    set {
      _hasBits0 |= 8;
      scaledLowPrice_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_low_price" field is set</summary>
  public bool HasScaledLowPrice {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "scaled_low_price" field</summary>
  public void ClearScaledLowPrice() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "scaled_close_price" field.</summary>
  public const int ScaledClosePriceFieldNumber = 5;
  private readonly static long ScaledClosePriceDefaultValue = 0L;

  private long scaledClosePrice_;
  public long ScaledClosePrice {
    get { if ((_hasBits0 & 16) != 0) { return scaledClosePrice_; } else { return ScaledClosePriceDefaultValue; } }
    set {
      _hasBits0 |= 16;
      scaledClosePrice_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_close_price" field is set</summary>
  public bool HasScaledClosePrice {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "scaled_close_price" field</summary>
  public void ClearScaledClosePrice() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "scaled_volume" field.</summary>
  public const int ScaledVolumeFieldNumber = 6;
  private readonly static ulong ScaledVolumeDefaultValue = 0UL;

  private ulong scaledVolume_;
  /// <summary>
  /// Marked obsolete; the Decimal property Volume (field 15) is a separate field, each is written
  /// independently when present, and nothing in this class converts between them.
  /// </summary>
  [global::System.ObsoleteAttribute]
  public ulong ScaledVolume {
    get { if ((_hasBits0 & 32) != 0) { return scaledVolume_; } else { return ScaledVolumeDefaultValue; } }
    set {
      _hasBits0 |= 32;
      scaledVolume_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_volume" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasScaledVolume {
    get { return (_hasBits0 & 32) != 0; }
  }
  /// <summary>Clears the value of the "scaled_volume" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearScaledVolume() {
    _hasBits0 &= ~32;
  }

  /// <summary>Field number for the "volume" field.</summary>
  public const int VolumeFieldNumber = 15;
  /// <summary>
  /// Sub-message field with no presence bit: null means absent, and the setter stores whatever
  /// reference it gets, so assigning null clears the field.
  /// </summary>
  private global::Quarevia.Decimal volume_;
  public global::Quarevia.Decimal Volume {
    get { return volume_; }
    set {
      volume_ = value;
    }
  }

  /// <summary>Field number for the "trade_date" field.</summary>
  public const int TradeDateFieldNumber = 7;
  private readonly static long TradeDateDefaultValue = 0L;

  private long tradeDate_;
  public long TradeDate {
    get { if ((_hasBits0 & 64) != 0) { return tradeDate_; } else { return TradeDateDefaultValue; } }
    set {
      _hasBits0 |= 64;
      tradeDate_ = value;
    }
  }
  /// <summary>Gets whether the "trade_date" field is set</summary>
  public bool HasTradeDate {
    get { return (_hasBits0 & 64) != 0; }
  }
  /// <summary>Clears the value of the "trade_date" field</summary>
  public void ClearTradeDate() {
    _hasBits0 &= ~64;
  }

  /// <summary>Field number for the "scaled_commodity_volume" field.</summary>
  public const int ScaledCommodityVolumeFieldNumber = 8;
  private readonly static ulong ScaledCommodityVolumeDefaultValue = 0UL;

  private ulong scaledCommodityVolume_;
  [global::System.ObsoleteAttribute]
  public ulong ScaledCommodityVolume {
    get { if ((_hasBits0 & 128) != 0) { return scaledCommodityVolume_; } else { return ScaledCommodityVolumeDefaultValue; } }
    set {
      _hasBits0 |= 128;
      scaledCommodityVolume_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_commodity_volume" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasScaledCommodityVolume {
    get { return (_hasBits0 & 128) != 0; }
  }
  /// <summary>Clears the value of the "scaled_commodity_volume" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearScaledCommodityVolume() {
    _hasBits0 &= ~128;
  }

  /// <summary>Field number for the "commodity_volume" field.</summary>
  public const int CommodityVolumeFieldNumber = 16;
  /// <summary>
  /// Same null-means-absent rule as Volume; at field 16 its tag needs two bytes on the wire.
  /// </summary>
  private global::Quarevia.Decimal commodityVolume_;
  public global::Quarevia.Decimal CommodityVolume {
    get { return commodityVolume_; }
    set {
      commodityVolume_ = value;
    }
  }

  /// <summary>Field number for the "scaled_open_interest" field.</summary>
  public const int ScaledOpenInterestFieldNumber = 9;
  private readonly static ulong ScaledOpenInterestDefaultValue = 0UL;

  private ulong scaledOpenInterest_;
  [global::System.ObsoleteAttribute]
  public ulong ScaledOpenInterest {
    get { if ((_hasBits0 & 256) != 0) { return scaledOpenInterest_; } else { return ScaledOpenInterestDefaultValue; } }
    set {
      _hasBits0 |= 256;
      scaledOpenInterest_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_open_interest" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasScaledOpenInterest {
    get { return (_hasBits0 & 256) != 0; }
  }
  /// <summary>Clears the value of the "scaled_open_interest" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearScaledOpenInterest() {
    _hasBits0 &= ~256;
  }

  /// <summary>Field number for the "open_interest" field.</summary>
  public const int OpenInterestFieldNumber = 17;
  private global::Quarevia.Decimal openInterest_;
  public global::Quarevia.Decimal OpenInterest {
    get { return openInterest_; }
    set {
      openInterest_ = value;
    }
  }

  /// <summary>Field number for the "scaled_commodity_open_interest" field.</summary>
  public const int ScaledCommodityOpenInterestFieldNumber = 10;
  private readonly static ulong ScaledCommodityOpenInterestDefaultValue = 0UL;

  private ulong scaledCommodityOpenInterest_;
  [global::System.ObsoleteAttribute]
  public ulong ScaledCommodityOpenInterest {
    get { if ((_hasBits0 & 512) != 0) { return scaledCommodityOpenInterest_; } else { return ScaledCommodityOpenInterestDefaultValue; } }
    set {
      _hasBits0 |= 512;
      scaledCommodityOpenInterest_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_commodity_open_interest" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasScaledCommodityOpenInterest {
    get { return (_hasBits0 & 512) != 0; }
  }
  /// <summary>Clears the value of the "scaled_commodity_open_interest" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearScaledCommodityOpenInterest() {
    _hasBits0 &= ~512;
  }

  /// <summary>Field number for the "commodity_open_interest" field.</summary>
  public const int CommodityOpenInterestFieldNumber = 18;
  private global::Quarevia.Decimal commodityOpenInterest_;
  public global::Quarevia.Decimal CommodityOpenInterest {
    get { return commodityOpenInterest_; }
    set {
      commodityOpenInterest_ = value;
    }
  }

  /// <summary>Field number for the "scaled_settlement_price" field.</summary>
  public const int ScaledSettlementPriceFieldNumber = 11;
  private readonly static long ScaledSettlementPriceDefaultValue = 0L;

  private long scaledSettlementPrice_;
  public long ScaledSettlementPrice {
    get { if ((_hasBits0 & 1024) != 0) { return scaledSettlementPrice_; } else { return ScaledSettlementPriceDefaultValue; } }
    set {
      _hasBits0 |= 1024;
      scaledSettlementPrice_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_settlement_price" field is set</summary>
  public bool HasScaledSettlementPrice {
    get { return (_hasBits0 & 1024) != 0; }
  }
  /// <summary>Clears the value of the "scaled_settlement_price" field</summary>
  public void ClearScaledSettlementPrice() {
    _hasBits0 &= ~1024;
  }

  /// <summary>Field number for the "scaled_exchange_close_price" field.</summary>
  public const int ScaledExchangeClosePriceFieldNumber = 19;
  private readonly static long ScaledExchangeClosePriceDefaultValue = 0L;

  private long scaledExchangeClosePrice_;
  public long ScaledExchangeClosePrice {
    // Field 19 uses bit 8192, the next bit after the one for field 13, not a bit derived from its
    // field number.
    get { if ((_hasBits0 & 8192) != 0) { return scaledExchangeClosePrice_; } else { return ScaledExchangeClosePriceDefaultValue; } }
    set {
      _hasBits0 |= 8192;
      scaledExchangeClosePrice_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_exchange_close_price" field is set</summary>
  public bool HasScaledExchangeClosePrice {
    get { return (_hasBits0 & 8192) != 0; }
  }
  /// <summary>Clears the value of the "scaled_exchange_close_price" field</summary>
  public void ClearScaledExchangeClosePrice() {
    _hasBits0 &= ~8192;
  }

  /// <summary>Field number for the "tick_volume" field.</summary>
  public const int TickVolumeFieldNumber = 12;
  private readonly static ulong TickVolumeDefaultValue = 0UL;

  private ulong tickVolume_;
  public ulong TickVolume {
    get { if ((_hasBits0 & 2048) != 0) { return tickVolume_; } else { return TickVolumeDefaultValue; } }
    set {
      _hasBits0 |= 2048;
      tickVolume_ = value;
    }
  }
  /// <summary>Gets whether the "tick_volume" field is set</summary>
  public bool HasTickVolume {
    get { return (_hasBits0 & 2048) != 0; }
  }
  /// <summary>Clears the value of the "tick_volume" field</summary>
  public void ClearTickVolume() {
    _hasBits0 &= ~2048;
  }

  /// <summary>Field number for the "commodity_tick_volume" field.</summary>
  public const int CommodityTickVolumeFieldNumber = 13;
  private readonly static ulong CommodityTickVolumeDefaultValue = 0UL;

  private ulong commodityTickVolume_;
  public ulong CommodityTickVolume {
    get { if ((_hasBits0 & 4096) != 0) { return commodityTickVolume_; } else { return CommodityTickVolumeDefaultValue; } }
    set {
      _hasBits0 |= 4096;
      commodityTickVolume_ = value;
    }
  }
  /// <summary>Gets whether the "commodity_tick_volume" field is set</summary>
  public bool HasCommodityTickVolume {
    get { return (_hasBits0 & 4096) != 0; }
  }
  /// <summary>Clears the value of the "commodity_tick_volume" field</summary>
  public void ClearCommodityTickVolume() {
    _hasBits0 &= ~4096;
  }

  /// <summary>Field number for the "continuation_segments" field.</summary>
  public const int ContinuationSegmentsFieldNumber = 14;
  /// <summary>
  /// Codec for the repeated field: 114 is the full tag, field 14 shifted left three bits (112) plus
  /// wire type 2 for length-delimited, so each segment is written as its own tagged,
  /// length-prefixed message.
  /// </summary>
  private static readonly pb::FieldCodec<global::Historical2.ContinuationSegment> _repeated_continuationSegments_codec
      = pb::FieldCodec.ForMessage(114, global::Historical2.ContinuationSegment.Parser);
  /// <summary>
  /// Created once and readonly, so callers change the list only through the getter's returned
  /// instance, which has no setter.
  /// </summary>
  private readonly pbc::RepeatedField<global::Historical2.ContinuationSegment> continuationSegments_ = new pbc::RepeatedField<global::Historical2.ContinuationSegment>();
  public pbc::RepeatedField<global::Historical2.ContinuationSegment> ContinuationSegments {
    get { return continuationSegments_; }
  }

  /// <summary>
  /// A null argument or one of another type becomes null through the as cast and so compares
  /// unequal.
  /// </summary>
  public override bool Equals(object other) {
    return Equals(other as TimeBar);
  }

  public bool Equals(TimeBar other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares through the getters, so a field never set and one set to zero are equal, and a
    // cleared field compares as zero whatever its backing value holds.
    if (BarUtcTime != other.BarUtcTime) return false;
    if (ScaledOpenPrice != other.ScaledOpenPrice) return false;
    if (ScaledHighPrice != other.ScaledHighPrice) return false;
    if (ScaledLowPrice != other.ScaledLowPrice) return false;
    if (ScaledClosePrice != other.ScaledClosePrice) return false;
    if (ScaledVolume != other.ScaledVolume) return false;
    // object.Equals treats two nulls as equal and a null against a non-null as unequal before it
    // calls the Decimal's own Equals.
    if (!object.Equals(Volume, other.Volume)) return false;
    if (TradeDate != other.TradeDate) return false;
    if (ScaledCommodityVolume != other.ScaledCommodityVolume) return false;
    if (!object.Equals(CommodityVolume, other.CommodityVolume)) return false;
    if (ScaledOpenInterest != other.ScaledOpenInterest) return false;
    if (!object.Equals(OpenInterest, other.OpenInterest)) return false;
    if (ScaledCommodityOpenInterest != other.ScaledCommodityOpenInterest) return false;
    if (!object.Equals(CommodityOpenInterest, other.CommodityOpenInterest)) return false;
    if (ScaledSettlementPrice != other.ScaledSettlementPrice) return false;
    if (ScaledExchangeClosePrice != other.ScaledExchangeClosePrice) return false;
    if (TickVolume != other.TickVolume) return false;
    if (CommodityTickVolume != other.CommodityTickVolume) return false;
    // RepeatedField equality checks count and then elements in order, so the same segments in a
    // different order make the bars unequal.
    if(!continuationSegments_.Equals(other.continuationSegments_)) return false;
    // Static object.Equals on the unknown-field sets, so two messages that both have none compare
    // equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Starts at 1 and XORs in the hash of each present field. A set field holding zero contributes
  /// 0.GetHashCode(), which is 0 for long and ulong, so it hashes like an unset field, matching
  /// Equals, which treats those two cases as equal.
  /// </summary>
  public override int GetHashCode() {
    int hash = 1;
    if (HasBarUtcTime) hash ^= BarUtcTime.GetHashCode();
    if (HasScaledOpenPrice) hash ^= ScaledOpenPrice.GetHashCode();
    if (HasScaledHighPrice) hash ^= ScaledHighPrice.GetHashCode();
    if (HasScaledLowPrice) hash ^= ScaledLowPrice.GetHashCode();
    if (HasScaledClosePrice) hash ^= ScaledClosePrice.GetHashCode();
    if (HasScaledVolume) hash ^= ScaledVolume.GetHashCode();
    // Decimal presence is tested by the null check, the same rule Equals and serialization use for
    // these fields.
    if (volume_ != null) hash ^= Volume.GetHashCode();
    if (HasTradeDate) hash ^= TradeDate.GetHashCode();
    if (HasScaledCommodityVolume) hash ^= ScaledCommodityVolume.GetHashCode();
    if (commodityVolume_ != null) hash ^= CommodityVolume.GetHashCode();
    if (HasScaledOpenInterest) hash ^= ScaledOpenInterest.GetHashCode();
    if (openInterest_ != null) hash ^= OpenInterest.GetHashCode();
    if (HasScaledCommodityOpenInterest) hash ^= ScaledCommodityOpenInterest.GetHashCode();
    if (commodityOpenInterest_ != null) hash ^= CommodityOpenInterest.GetHashCode();
    if (HasScaledSettlementPrice) hash ^= ScaledSettlementPrice.GetHashCode();
    if (HasScaledExchangeClosePrice) hash ^= ScaledExchangeClosePrice.GetHashCode();
    if (HasTickVolume) hash ^= TickVolume.GetHashCode();
    if (HasCommodityTickVolume) hash ^= CommodityTickVolume.GetHashCode();
    hash ^= continuationSegments_.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    // Formats the message as JSON-like text through the library's diagnostic formatter; the
    // DebuggerDisplay attribute on the class shows this string in the debugger.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    // Hands the stream to the library, which calls InternalWriteTo below with a write context.
    output.WriteRawMessage(this);
  }

  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Each present scalar is preceded by a one-byte tag, field number times 8 plus wire type 0:
    // for example 8 for field 1 and 104 for field 13.
    if (HasBarUtcTime) {
      output.WriteRawTag(8);
      // WriteSInt64 uses ZigZag encoding, so small negative values stay short: -1 becomes 1 and
      // takes one byte instead of ten.
      output.WriteSInt64(BarUtcTime);
    }
    if (HasScaledOpenPrice) {
      output.WriteRawTag(16);
      output.WriteSInt64(ScaledOpenPrice);
    }
    if (HasScaledHighPrice) {
      output.WriteRawTag(24);
      output.WriteSInt64(ScaledHighPrice);
    }
    if (HasScaledLowPrice) {
      output.WriteRawTag(32);
      output.WriteSInt64(ScaledLowPrice);
    }
    if (HasScaledClosePrice) {
      output.WriteRawTag(40);
      output.WriteSInt64(ScaledClosePrice);
    }
    if (HasScaledVolume) {
      output.WriteRawTag(48);
      // Unsigned fields are written as plain varints, without ZigZag.
      output.WriteUInt64(ScaledVolume);
    }
    if (HasTradeDate) {
      output.WriteRawTag(56);
      output.WriteSInt64(TradeDate);
    }
    if (HasScaledCommodityVolume) {
      output.WriteRawTag(64);
      output.WriteUInt64(ScaledCommodityVolume);
    }
    if (HasScaledOpenInterest) {
      output.WriteRawTag(72);
      output.WriteUInt64(ScaledOpenInterest);
    }
    if (HasScaledCommodityOpenInterest) {
      output.WriteRawTag(80);
      output.WriteUInt64(ScaledCommodityOpenInterest);
    }
    if (HasScaledSettlementPrice) {
      output.WriteRawTag(88);
      output.WriteSInt64(ScaledSettlementPrice);
    }
    if (HasTickVolume) {
      output.WriteRawTag(96);
      output.WriteUInt64(TickVolume);
    }
    if (HasCommodityTickVolume) {
      output.WriteRawTag(104);
      output.WriteUInt64(CommodityTickVolume);
    }
    // Segments are written in list order, each under tag 114, placed between fields 13 and 15 so
    // output stays in field-number order; an empty list writes nothing.
    continuationSegments_.WriteTo(ref output, _repeated_continuationSegments_codec);
    if (volume_ != null) {
      // 122 is field 15 with wire type 2; WriteMessage writes a length prefix followed by the
      // Decimal's bytes.
      output.WriteRawTag(122);
      output.WriteMessage(Volume);
    }
    if (commodityVolume_ != null) {
      // Field 16 gives tag 130, which as a varint needs two bytes: the low seven bits with the
      // continuation bit set make 130, and the remaining bits make 1.
      output.WriteRawTag(130, 1);
      output.WriteMessage(CommodityVolume);
    }
    if (openInterest_ != null) {
      output.WriteRawTag(138, 1);
      output.WriteMessage(OpenInterest);
    }
    if (commodityOpenInterest_ != null) {
      output.WriteRawTag(146, 1);
      output.WriteMessage(CommodityOpenInterest);
    }
    if (HasScaledExchangeClosePrice) {
      // Field 19 with wire type 0 gives tag 152, also two bytes on the wire: 152 and 1.
      output.WriteRawTag(152, 1);
      output.WriteSInt64(ScaledExchangeClosePrice);
    }
    // Unknown fields collected while parsing are appended last, so they round-trip even though
    // this class cannot read them.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Has to return exactly the byte count InternalWriteTo produces; the order of terms here differs
  /// from the write order, which is harmless because only the sum is used.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (HasBarUtcTime) {
      // 1 counts the one-byte tag; the Compute call gives the ZigZag varint length of the value.
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(BarUtcTime);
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
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Volume);
    }
    if (HasTradeDate) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(TradeDate);
    }
    if (HasScaledCommodityVolume) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(ScaledCommodityVolume);
    }
    if (commodityVolume_ != null) {
      // 2 counts the two-byte tag of field 16; ComputeMessageSize includes the length prefix and
      // the Decimal's own size.
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(CommodityVolume);
    }
    if (HasScaledOpenInterest) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(ScaledOpenInterest);
    }
    if (openInterest_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(OpenInterest);
    }
    if (HasScaledCommodityOpenInterest) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(ScaledCommodityOpenInterest);
    }
    if (commodityOpenInterest_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(CommodityOpenInterest);
    }
    if (HasScaledSettlementPrice) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ScaledSettlementPrice);
    }
    if (HasScaledExchangeClosePrice) {
      // Field 19 also has a two-byte tag, hence 2 rather than 1.
      size += 2 + pb::CodedOutputStream.ComputeSInt64Size(ScaledExchangeClosePrice);
    }
    if (HasTickVolume) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(TickVolume);
    }
    if (HasCommodityTickVolume) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(CommodityTickVolume);
    }
    // The codec counts tag and length-prefix bytes for every segment; an empty list adds 0.
    size += continuationSegments_.CalculateSize(_repeated_continuationSegments_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Merges another bar into this one: set scalars overwrite, Decimals merge field by field,
  /// segments are appended and unknown fields are combined; a null argument leaves this message
  /// unchanged.
  /// </summary>
  public void MergeFrom(TimeBar other) {
    if (other == null) {
      return;
    }
    if (other.HasBarUtcTime) {
      // Only present fields are copied, so an unset field in other never wipes a value here, while
      // a field set to 0 in other does overwrite.
      BarUtcTime = other.BarUtcTime;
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
    // A missing Decimal is created empty and then merged into, so this message never stores the
    // other message's Decimal reference.
    if (other.volume_ != null) {
      if (volume_ == null) {
        Volume = new global::Quarevia.Decimal();
      }
      Volume.MergeFrom(other.Volume);
    }
    if (other.HasTradeDate) {
      TradeDate = other.TradeDate;
    }
    if (other.HasScaledCommodityVolume) {
      ScaledCommodityVolume = other.ScaledCommodityVolume;
    }
    if (other.commodityVolume_ != null) {
      if (commodityVolume_ == null) {
        CommodityVolume = new global::Quarevia.Decimal();
      }
      CommodityVolume.MergeFrom(other.CommodityVolume);
    }
    if (other.HasScaledOpenInterest) {
      ScaledOpenInterest = other.ScaledOpenInterest;
    }
    if (other.openInterest_ != null) {
      if (openInterest_ == null) {
        OpenInterest = new global::Quarevia.Decimal();
      }
      OpenInterest.MergeFrom(other.OpenInterest);
    }
    if (other.HasScaledCommodityOpenInterest) {
      ScaledCommodityOpenInterest = other.ScaledCommodityOpenInterest;
    }
    if (other.commodityOpenInterest_ != null) {
      if (commodityOpenInterest_ == null) {
        CommodityOpenInterest = new global::Quarevia.Decimal();
      }
      CommodityOpenInterest.MergeFrom(other.CommodityOpenInterest);
    }
    if (other.HasScaledSettlementPrice) {
      ScaledSettlementPrice = other.ScaledSettlementPrice;
    }
    if (other.HasScaledExchangeClosePrice) {
      ScaledExchangeClosePrice = other.ScaledExchangeClosePrice;
    }
    if (other.HasTickVolume) {
      TickVolume = other.TickVolume;
    }
    if (other.HasCommodityTickVolume) {
      CommodityTickVolume = other.CommodityTickVolume;
    }
    // Appends rather than replaces, so merging the same source twice leaves each of its segments
    // in the list twice.
    continuationSegments_.Add(other.continuationSegments_);
    // Returns the combined set, creating one when this message had none and other has some.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    // Like WriteTo, defers to the library, which drives InternalMergeFrom; values read merge into
    // what the message already holds.
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or of the current length-limited sub-message,
    // which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 marks an end-group tag; returning lets an enclosing group parse carry on from
    // there.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Tags not listed below, including a known field with an unexpected wire type such as 10
          // (field 1 as length-delimited), are kept as unknown fields instead of failing the
          // parse.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // Scalars go through the setters, so each read also sets its presence bit; a repeated
          // occurrence of the same tag overwrites the earlier value.
          BarUtcTime = input.ReadSInt64();
          break;
        }
        case 16: {
          ScaledOpenPrice = input.ReadSInt64();
          break;
        }
        case 24: {
          ScaledHighPrice = input.ReadSInt64();
          break;
        }
        case 32: {
          ScaledLowPrice = input.ReadSInt64();
          break;
        }
        case 40: {
          ScaledClosePrice = input.ReadSInt64();
          break;
        }
        case 48: {
          ScaledVolume = input.ReadUInt64();
          break;
        }
        case 56: {
          TradeDate = input.ReadSInt64();
          break;
        }
        case 64: {
          ScaledCommodityVolume = input.ReadUInt64();
          break;
        }
        case 72: {
          ScaledOpenInterest = input.ReadUInt64();
          break;
        }
        case 80: {
          ScaledCommodityOpenInterest = input.ReadUInt64();
          break;
        }
        case 88: {
          ScaledSettlementPrice = input.ReadSInt64();
          break;
        }
        case 96: {
          TickVolume = input.ReadUInt64();
          break;
        }
        case 104: {
          CommodityTickVolume = input.ReadUInt64();
          break;
        }
        case 114: {
          // Adds every segment found under this tag, so segments from several occurrences
          // accumulate in read order.
          continuationSegments_.AddEntriesFrom(ref input, _repeated_continuationSegments_codec);
          break;
        }
        case 122: {
          // The Decimal is created only when absent; a second occurrence of tag 122 merges into
          // the existing one rather than replacing it.
          if (volume_ == null) {
            Volume = new global::Quarevia.Decimal();
          }
          input.ReadMessage(Volume);
          break;
        }
        case 130: {
          // ReadTag yields the decoded tag value 130, the same number the writer emits as the two
          // bytes 130 and 1.
          if (commodityVolume_ == null) {
            CommodityVolume = new global::Quarevia.Decimal();
          }
          input.ReadMessage(CommodityVolume);
          break;
        }
        case 138: {
          if (openInterest_ == null) {
            OpenInterest = new global::Quarevia.Decimal();
          }
          input.ReadMessage(OpenInterest);
          break;
        }
        case 146: {
          if (commodityOpenInterest_ == null) {
            CommodityOpenInterest = new global::Quarevia.Decimal();
          }
          input.ReadMessage(CommodityOpenInterest);
          break;
        }
        case 152: {
          // Field 19's decoded tag 152 is read with ZigZag decoding, like the other price fields.
          ScaledExchangeClosePrice = input.ReadSInt64();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
