#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MarketData2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class Quote : pb::IMessage<Quote>, pb::IBufferMessage {
  private static readonly pb::MessageParser<Quote> _parser = new pb::MessageParser<Quote>(() => new Quote());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bits go 1 type, 2 time, 4 price, 8 scaled_volume, 16 price_yield, 32 sales_condition, 64
  /// scaled_source_price, 128 currency rate price and 256 premium. They follow field number, not
  /// declaration order, so the source price (field 8) holds bit 64 even though it is declared
  /// fourth.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<Quote> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 3 is this message's position in the file descriptor's message list.
    get { return global::MarketData2.MarketData2Reflection.Descriptor.MessageTypes[3]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public Quote() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Deep copy: Volume and TradeAttributes are cloned when present, and the indicators list is
  /// always cloned because it is never null.
  /// </summary>
  public Quote(Quote other) : this() {
    _hasBits0 = other._hasBits0;
    type_ = other.type_;
    quoteUtcTime_ = other.quoteUtcTime_;
    scaledPrice_ = other.scaledPrice_;
    scaledSourcePrice_ = other.scaledSourcePrice_;
    priceYield_ = other.priceYield_;
    scaledVolume_ = other.scaledVolume_;
    volume_ = other.volume_ != null ? other.volume_.Clone() : null;
    indicators_ = other.indicators_.Clone();
    salesCondition_ = other.salesCondition_;
    tradeAttributes_ = other.tradeAttributes_ != null ? other.tradeAttributes_.Clone() : null;
    scaledCurrencyRatePrice_ = other.scaledCurrencyRatePrice_;
    scaledPremium_ = other.scaledPremium_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public Quote Clone() {
    return new Quote(this);
  }

  /// <summary>Field number for the "type" field.</summary>
  public const int TypeFieldNumber = 1;
  private readonly static uint TypeDefaultValue = 0;

  private uint type_;
  public uint Type {
    get { if ((_hasBits0 & 1) != 0) { return type_; } else { return TypeDefaultValue; } }
    set {
      _hasBits0 |= 1;
      type_ = value;
    }
  }
  /// <summary>Gets whether the "type" field is set</summary>
  public bool HasType {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "type" field</summary>
  public void ClearType() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "quote_utc_time" field.</summary>
  public const int QuoteUtcTimeFieldNumber = 2;
  private readonly static long QuoteUtcTimeDefaultValue = 0L;

  private long quoteUtcTime_;
  public long QuoteUtcTime {
    // Written as sint64, so negative values stay compact on the wire.
    get { if ((_hasBits0 & 2) != 0) { return quoteUtcTime_; } else { return QuoteUtcTimeDefaultValue; } }
    set {
      _hasBits0 |= 2;
      quoteUtcTime_ = value;
    }
  }
  /// <summary>Gets whether the "quote_utc_time" field is set</summary>
  public bool HasQuoteUtcTime {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "quote_utc_time" field</summary>
  public void ClearQuoteUtcTime() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "scaled_price" field.</summary>
  public const int ScaledPriceFieldNumber = 3;
  private readonly static long ScaledPriceDefaultValue = 0L;

  private long scaledPrice_;
  public long ScaledPrice {
    get { if ((_hasBits0 & 4) != 0) { return scaledPrice_; } else { return ScaledPriceDefaultValue; } }
    set {
      _hasBits0 |= 4;
      scaledPrice_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_price" field is set</summary>
  public bool HasScaledPrice {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "scaled_price" field</summary>
  public void ClearScaledPrice() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "scaled_source_price" field.</summary>
  public const int ScaledSourcePriceFieldNumber = 8;
  private readonly static long ScaledSourcePriceDefaultValue = 0L;

  private long scaledSourcePrice_;
  public long ScaledSourcePrice {
    // Field 8 uses bit 64. The getter, setter, Has and Clear must all keep using the same bit, or
    // presence would bleed into another field.
    get { if ((_hasBits0 & 64) != 0) { return scaledSourcePrice_; } else { return ScaledSourcePriceDefaultValue; } }
    set {
      _hasBits0 |= 64;
      scaledSourcePrice_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_source_price" field is set</summary>
  public bool HasScaledSourcePrice {
    get { return (_hasBits0 & 64) != 0; }
  }
  /// <summary>Clears the value of the "scaled_source_price" field</summary>
  public void ClearScaledSourcePrice() {
    _hasBits0 &= ~64;
  }

  /// <summary>Field number for the "price_yield" field.</summary>
  public const int PriceYieldFieldNumber = 6;
  private readonly static double PriceYieldDefaultValue = 0D;

  private double priceYield_;
  public double PriceYield {
    get { if ((_hasBits0 & 16) != 0) { return priceYield_; } else { return PriceYieldDefaultValue; } }
    set {
      _hasBits0 |= 16;
      priceYield_ = value;
    }
  }
  /// <summary>Gets whether the "price_yield" field is set</summary>
  public bool HasPriceYield {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "price_yield" field</summary>
  public void ClearPriceYield() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "scaled_volume" field.</summary>
  public const int ScaledVolumeFieldNumber = 4;
  private readonly static ulong ScaledVolumeDefaultValue = 0UL;

  private ulong scaledVolume_;
  /// <summary>
  /// Marked obsolete, yet still fully read, written, merged, compared and hashed, so data in field
  /// 4 round-trips.
  /// </summary>
  [global::System.ObsoleteAttribute]
  public ulong ScaledVolume {
    get { if ((_hasBits0 & 8) != 0) { return scaledVolume_; } else { return ScaledVolumeDefaultValue; } }
    set {
      _hasBits0 |= 8;
      scaledVolume_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_volume" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasScaledVolume {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "scaled_volume" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearScaledVolume() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "volume" field.</summary>
  public const int VolumeFieldNumber = 11;
  /// <summary>
  /// Message-typed with no presence bit: null is absent, and assigning null drops field 11 from the
  /// output.
  /// </summary>
  private global::Quarevia.Decimal volume_;
  public global::Quarevia.Decimal Volume {
    get { return volume_; }
    set {
      volume_ = value;
    }
  }

  /// <summary>Field number for the "indicators" field.</summary>
  public const int IndicatorsFieldNumber = 5;
  private static readonly pb::FieldCodec<uint> _repeated_indicators_codec
      = pb::FieldCodec.ForUInt32(40);
  /// <summary>
  /// Readonly and created up front, so Indicators is never null and callers add or remove items in
  /// place; there is no setter.
  /// </summary>
  private readonly pbc::RepeatedField<uint> indicators_ = new pbc::RepeatedField<uint>();
  public pbc::RepeatedField<uint> Indicators {
    get { return indicators_; }
  }

  /// <summary>Field number for the "sales_condition" field.</summary>
  public const int SalesConditionFieldNumber = 7;
  private readonly static uint SalesConditionDefaultValue = 0;

  private uint salesCondition_;
  public uint SalesCondition {
    get { if ((_hasBits0 & 32) != 0) { return salesCondition_; } else { return SalesConditionDefaultValue; } }
    set {
      _hasBits0 |= 32;
      salesCondition_ = value;
    }
  }
  /// <summary>Gets whether the "sales_condition" field is set</summary>
  public bool HasSalesCondition {
    get { return (_hasBits0 & 32) != 0; }
  }
  /// <summary>Clears the value of the "sales_condition" field</summary>
  public void ClearSalesCondition() {
    _hasBits0 &= ~32;
  }

  /// <summary>Field number for the "trade_attributes" field.</summary>
  public const int TradeAttributesFieldNumber = 9;
  /// <summary>
  /// Nested message, present when non-null; parsing and merging create it on demand.
  /// </summary>
  private global::MarketData2.TradeAttributes tradeAttributes_;
  public global::MarketData2.TradeAttributes TradeAttributes {
    get { return tradeAttributes_; }
    set {
      tradeAttributes_ = value;
    }
  }

  /// <summary>Field number for the "scaled_currency_rate_price" field.</summary>
  public const int ScaledCurrencyRatePriceFieldNumber = 10;
  private readonly static long ScaledCurrencyRatePriceDefaultValue = 0L;

  private long scaledCurrencyRatePrice_;
  public long ScaledCurrencyRatePrice {
    get { if ((_hasBits0 & 128) != 0) { return scaledCurrencyRatePrice_; } else { return ScaledCurrencyRatePriceDefaultValue; } }
    set {
      _hasBits0 |= 128;
      scaledCurrencyRatePrice_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_currency_rate_price" field is set</summary>
  public bool HasScaledCurrencyRatePrice {
    get { return (_hasBits0 & 128) != 0; }
  }
  /// <summary>Clears the value of the "scaled_currency_rate_price" field</summary>
  public void ClearScaledCurrencyRatePrice() {
    _hasBits0 &= ~128;
  }

  /// <summary>Field number for the "scaled_premium" field.</summary>
  public const int ScaledPremiumFieldNumber = 12;
  private readonly static long ScaledPremiumDefaultValue = 0L;

  private long scaledPremium_;
  public long ScaledPremium {
    get { if ((_hasBits0 & 256) != 0) { return scaledPremium_; } else { return ScaledPremiumDefaultValue; } }
    set {
      _hasBits0 |= 256;
      scaledPremium_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_premium" field is set</summary>
  public bool HasScaledPremium {
    get { return (_hasBits0 & 256) != 0; }
  }
  /// <summary>Clears the value of the "scaled_premium" field</summary>
  public void ClearScaledPremium() {
    _hasBits0 &= ~256;
  }

  public override bool Equals(object other) {
    return Equals(other as Quote);
  }

  public bool Equals(Quote other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Getter-based comparison, so unset and default-valued scalars match. ScaledVolume is compared
    // too, so two quotes that differ only in it are unequal.
    if (Type != other.Type) return false;
    if (QuoteUtcTime != other.QuoteUtcTime) return false;
    if (ScaledPrice != other.ScaledPrice) return false;
    if (ScaledSourcePrice != other.ScaledSourcePrice) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(PriceYield, other.PriceYield)) return false;
    if (ScaledVolume != other.ScaledVolume) return false;
    if (!object.Equals(Volume, other.Volume)) return false;
    // Order and duplicates matter here: the lists [1, 2] and [2, 1] are not equal.
    if(!indicators_.Equals(other.indicators_)) return false;
    if (SalesCondition != other.SalesCondition) return false;
    if (!object.Equals(TradeAttributes, other.TradeAttributes)) return false;
    if (ScaledCurrencyRatePrice != other.ScaledCurrencyRatePrice) return false;
    if (ScaledPremium != other.ScaledPremium) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasType) hash ^= Type.GetHashCode();
    if (HasQuoteUtcTime) hash ^= QuoteUtcTime.GetHashCode();
    if (HasScaledPrice) hash ^= ScaledPrice.GetHashCode();
    if (HasScaledSourcePrice) hash ^= ScaledSourcePrice.GetHashCode();
    if (HasPriceYield) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(PriceYield);
    if (HasScaledVolume) hash ^= ScaledVolume.GetHashCode();
    if (volume_ != null) hash ^= Volume.GetHashCode();
    // The list is hashed even when empty, unlike the presence-guarded fields around it.
    hash ^= indicators_.GetHashCode();
    if (HasSalesCondition) hash ^= SalesCondition.GetHashCode();
    if (tradeAttributes_ != null) hash ^= TradeAttributes.GetHashCode();
    if (HasScaledCurrencyRatePrice) hash ^= ScaledCurrencyRatePrice.GetHashCode();
    if (HasScaledPremium) hash ^= ScaledPremium.GetHashCode();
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
    if (HasType) {
      // Tags: 8 is field 1 as a varint, 16 and 24 are fields 2 and 3 as zigzag varints, and 32 is
      // field 4. Field 5 goes through the list codec, 49 = 6<<3|1 is a fixed64 double, and 74 =
      // 9<<3|2 and 90 = 11<<3|2 are length-delimited messages.
      output.WriteRawTag(8);
      output.WriteUInt32(Type);
    }
    if (HasQuoteUtcTime) {
      output.WriteRawTag(16);
      output.WriteSInt64(QuoteUtcTime);
    }
    if (HasScaledPrice) {
      output.WriteRawTag(24);
      output.WriteSInt64(ScaledPrice);
    }
    if (HasScaledVolume) {
      output.WriteRawTag(32);
      output.WriteUInt64(ScaledVolume);
    }
    // Writes nothing for an empty list; otherwise it writes one tag-40 varint per element, so [1,
    // 4] becomes tag 40, 1, tag 40, 4.
    indicators_.WriteTo(ref output, _repeated_indicators_codec);
    if (HasPriceYield) {
      output.WriteRawTag(49);
      output.WriteDouble(PriceYield);
    }
    if (HasSalesCondition) {
      output.WriteRawTag(56);
      output.WriteUInt32(SalesCondition);
    }
    if (HasScaledSourcePrice) {
      output.WriteRawTag(64);
      output.WriteSInt64(ScaledSourcePrice);
    }
    if (tradeAttributes_ != null) {
      output.WriteRawTag(74);
      output.WriteMessage(TradeAttributes);
    }
    if (HasScaledCurrencyRatePrice) {
      output.WriteRawTag(80);
      output.WriteSInt64(ScaledCurrencyRatePrice);
    }
    if (volume_ != null) {
      output.WriteRawTag(90);
      // Volume is length-prefixed: the tag, a size varint, then the nested message's own bytes.
      output.WriteMessage(Volume);
    }
    if (HasScaledPremium) {
      output.WriteRawTag(96);
      output.WriteSInt64(ScaledPremium);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasType) {
      // Each present field costs a one-byte tag, since every field number here is at most 12, plus
      // its encoded value.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Type);
    }
    if (HasQuoteUtcTime) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(QuoteUtcTime);
    }
    if (HasScaledPrice) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ScaledPrice);
    }
    if (HasScaledSourcePrice) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ScaledSourcePrice);
    }
    if (HasPriceYield) {
      // Eight fixed bytes for the double, plus the tag.
      size += 1 + 8;
    }
    if (HasScaledVolume) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(ScaledVolume);
    }
    if (volume_ != null) {
      // ComputeMessageSize already includes the length prefix of the nested message.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Volume);
    }
    // The codec counts each element's tag and varint, so [1, 4] adds 4 bytes and an empty list
    // adds 0.
    size += indicators_.CalculateSize(_repeated_indicators_codec);
    if (HasSalesCondition) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(SalesCondition);
    }
    if (tradeAttributes_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(TradeAttributes);
    }
    if (HasScaledCurrencyRatePrice) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ScaledCurrencyRatePrice);
    }
    if (HasScaledPremium) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ScaledPremium);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Present scalars in other overwrite the ones here and absent ones are left alone; a null other
  /// does nothing.
  /// </summary>
  public void MergeFrom(Quote other) {
    if (other == null) {
      return;
    }
    if (other.HasType) {
      Type = other.Type;
    }
    if (other.HasQuoteUtcTime) {
      QuoteUtcTime = other.QuoteUtcTime;
    }
    if (other.HasScaledPrice) {
      ScaledPrice = other.ScaledPrice;
    }
    if (other.HasScaledSourcePrice) {
      ScaledSourcePrice = other.ScaledSourcePrice;
    }
    if (other.HasPriceYield) {
      PriceYield = other.PriceYield;
    }
    if (other.HasScaledVolume) {
      ScaledVolume = other.ScaledVolume;
    }
    if (other.volume_ != null) {
      if (volume_ == null) {
        Volume = new global::Quarevia.Decimal();
      }
      // Nested messages merge field by field into the existing one, which is created empty first
      // if absent.
      Volume.MergeFrom(other.Volume);
    }
    // Appends instead of replacing, so merging in a quote with the same indicators doubles them:
    // [1] merged with [1] gives [1, 1].
    indicators_.Add(other.indicators_);
    if (other.HasSalesCondition) {
      SalesCondition = other.SalesCondition;
    }
    if (other.tradeAttributes_ != null) {
      if (tradeAttributes_ == null) {
        TradeAttributes = new global::MarketData2.TradeAttributes();
      }
      TradeAttributes.MergeFrom(other.TradeAttributes);
    }
    if (other.HasScaledCurrencyRatePrice) {
      ScaledCurrencyRatePrice = other.ScaledCurrencyRatePrice;
    }
    if (other.HasScaledPremium) {
      ScaledPremium = other.ScaledPremium;
    }
    // Unknown fields from both sides are combined.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  /// <summary>
  /// Reads until ReadTag returns 0. Repeated scalar tags keep the last value, while repeated list
  /// entries keep accumulating.
  /// </summary>
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          Type = input.ReadUInt32();
          break;
        }
        case 16: {
          QuoteUtcTime = input.ReadSInt64();
          break;
        }
        case 24: {
          ScaledPrice = input.ReadSInt64();
          break;
        }
        case 32: {
          // The obsolete field is still parsed, so data in field 4 lands in ScaledVolume and not
          // among the unknown fields.
          ScaledVolume = input.ReadUInt64();
          break;
        }
        // Accepts both the packed form (42 = 5<<3|2, one length-delimited block) and the unpacked
        // form (40) of the list; AddEntriesFrom uses the tag to pick which one to read.
        case 42:
        case 40: {
          indicators_.AddEntriesFrom(ref input, _repeated_indicators_codec);
          break;
        }
        case 49: {
          PriceYield = input.ReadDouble();
          break;
        }
        case 56: {
          SalesCondition = input.ReadUInt32();
          break;
        }
        case 64: {
          ScaledSourcePrice = input.ReadSInt64();
          break;
        }
        case 74: {
          if (tradeAttributes_ == null) {
            TradeAttributes = new global::MarketData2.TradeAttributes();
          }
          // A second occurrence of field 9 merges into the existing attributes instead of
          // replacing them.
          input.ReadMessage(TradeAttributes);
          break;
        }
        case 80: {
          ScaledCurrencyRatePrice = input.ReadSInt64();
          break;
        }
        case 90: {
          if (volume_ == null) {
            Volume = new global::Quarevia.Decimal();
          }
          // As with field 9, a repeated field 11 merges into the Volume already held.
          input.ReadMessage(Volume);
          break;
        }
        case 96: {
          ScaledPremium = input.ReadSInt64();
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the Quote message type.</summary>
  public static partial class Types {
    /// <summary>
    /// The Type property is a plain uint, so these names cover only some of its values and any
    /// other number is kept as-is. The values jump from 5 to 10.
    /// </summary>
    public enum Type {
      [pbr::OriginalName("TYPE_TRADE")] Trade = 0,
      [pbr::OriginalName("TYPE_BESTBID")] Bestbid = 1,
      [pbr::OriginalName("TYPE_BESTASK")] Bestask = 2,
      [pbr::OriginalName("TYPE_BID")] Bid = 3,
      [pbr::OriginalName("TYPE_ASK")] Ask = 4,
      [pbr::OriginalName("TYPE_SETTLEMENT")] Settlement = 5,
      [pbr::OriginalName("TYPE_IMPLIED_BID")] ImpliedBid = 10,
      [pbr::OriginalName("TYPE_IMPLIED_ASK")] ImpliedAsk = 11,
    }

    /// <summary>
    /// Names for entries of the Indicators list. Declaration order differs from numeric order
    /// (Close is 11), and only the numbers go on the wire.
    /// </summary>
    public enum Indicator {
      [pbr::OriginalName("INDICATOR_OPEN")] Open = 1,
      [pbr::OriginalName("INDICATOR_HIGH")] High = 2,
      [pbr::OriginalName("INDICATOR_LOW")] Low = 3,
      [pbr::OriginalName("INDICATOR_LAST")] Last = 4,
      [pbr::OriginalName("INDICATOR_CLOSE")] Close = 11,
      [pbr::OriginalName("INDICATOR_PAST")] Past = 5,
      [pbr::OriginalName("INDICATOR_FALL_BACK_TO_TRADE_OR_SETTLEMENT")] FallBackToTradeOrSettlement = 6,
      [pbr::OriginalName("INDICATOR_INSERTION")] Insertion = 7,
      [pbr::OriginalName("INDICATOR_DELETION")] Deletion = 8,
      [pbr::OriginalName("INDICATOR_OFF_MARKET")] OffMarket = 9,
      [pbr::OriginalName("INDICATOR_CURRENCY_RATE_CHANGED")] CurrencyRateChanged = 10,
    }

    /// <summary>
    /// Names for SalesCondition values 1 to 5. The property is a uint, so 0, its unset default, has
    /// no name here.
    /// </summary>
    public enum SalesCondition {
      [pbr::OriginalName("SALES_CONDITION_HIT")] Hit = 1,
      [pbr::OriginalName("SALES_CONDITION_TAKE")] Take = 2,
      [pbr::OriginalName("SALES_CONDITION_SPREAD_LEG")] SpreadLeg = 3,
      [pbr::OriginalName("SALES_CONDITION_BUY_SIDE_AGGRESSOR")] BuySideAggressor = 4,
      [pbr::OriginalName("SALES_CONDITION_SELL_SIDE_AGGRESSOR")] SellSideAggressor = 5,
    }

  }
  #endregion

}

}

#endregion Designer generated code
