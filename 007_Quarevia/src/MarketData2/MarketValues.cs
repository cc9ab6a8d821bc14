/*
 * MarketValues is a protobuf message made mostly of optional scalar fields: signed 64-bit scaled
 * prices written in zigzag form, unsigned volumes and counters, indices and a trade date. It also
 * holds nested Decimal, Timestamp and MarketYields messages and a repeated uint list called
 * cleared_fields. Each scalar has a bit in _hasBits0 recording whether it was assigned, so a field
 * set to 0 differs from an absent one in Has*, hashing, writing and merging, though both read as
 * 0. Parsing runs MergeFrom(CodedInputStream) into InternalMergeFrom, and writing runs WriteTo
 * into InternalWriteTo, with CalculateSize mirroring it. MergeFrom(MarketValues) copies only
 * fields the source has, so a sparse message changes only those fields of the target.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MarketData2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class MarketValues : pb::IMessage<MarketValues>, pb::IBufferMessage {
  /// <summary>
  /// The library fills instances built here through InternalMergeFrom, so a parsed message starts
  /// with every presence bit clear and every nested message null.
  /// </summary>
  private static readonly pb::MessageParser<MarketValues> _parser = new pb::MessageParser<MarketValues>(() => new MarketValues());
  /// <summary>
  /// Holds each field whose tag the switch in InternalMergeFrom does not recognize. InternalWriteTo
  /// re-emits it and CalculateSize counts it. It stays null until such a field arrives.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Holds one bit per optional scalar field, 21 in all, with masks 1 through 1048576 (bits 0 to
  /// 20). The bits follow field-number order among the scalars, so fields 25 to 27 take bits 18 to
  /// 20. Nested messages and the list have no bit; their presence is a non-null reference or a
  /// non-empty list.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<MarketValues> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // The descriptor is found by its position, 5, in the MessageTypes list of the file descriptor
    // held by MarketData2Reflection.
    get { return global::MarketData2.MarketData2Reflection.Descriptor.MessageTypes[5]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public MarketValues() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copies the presence bits along with the raw values, so a field set to 0 in the source still
  /// reports as set in the copy. Nested Decimal, Timestamp and MarketYields messages and the
  /// cleared_fields list are cloned rather than shared, so later edits to one message do not reach
  /// the other.
  /// </summary>
  public MarketValues(MarketValues other) : this() {
    _hasBits0 = other._hasBits0;
    scaledOpenPrice_ = other.scaledOpenPrice_;
    scaledHighPrice_ = other.scaledHighPrice_;
    scaledLowPrice_ = other.scaledLowPrice_;
    scaledLastPrice_ = other.scaledLastPrice_;
    scaledClosePrice_ = other.scaledClosePrice_;
    scaledLastPriceNoSettlement_ = other.scaledLastPriceNoSettlement_;
    scaledExchangeClosePrice_ = other.scaledExchangeClosePrice_;
    scaledYesterdaySettlement_ = other.scaledYesterdaySettlement_;
    scaledTotalVolume_ = other.scaledTotalVolume_;
    totalVolume_ = other.totalVolume_ != null ? other.totalVolume_.Clone() : null;
    scaledYesterdayLast_ = other.scaledYesterdayLast_;
    scaledIndicativeOpen_ = other.scaledIndicativeOpen_;
    scaledIndicativeOpenVolume_ = other.scaledIndicativeOpenVolume_;
    indicativeOpenVolume_ = other.indicativeOpenVolume_ != null ? other.indicativeOpenVolume_.Clone() : null;
    dayIndex_ = other.dayIndex_;
    scaledOpenInterest_ = other.scaledOpenInterest_;
    openInterest_ = other.openInterest_ != null ? other.openInterest_.Clone() : null;
    tickVolume_ = other.tickVolume_;
    scaledSettlement_ = other.scaledSettlement_;
    scaledMarkerPrice_ = other.scaledMarkerPrice_;
    scaledLastTradePrice_ = other.scaledLastTradePrice_;
    lastTradeVolume_ = other.lastTradeVolume_ != null ? other.lastTradeVolume_.Clone() : null;
    lastTradeUtcTimestamp_ = other.lastTradeUtcTimestamp_ != null ? other.lastTradeUtcTimestamp_.Clone() : null;
    clearedFields_ = other.clearedFields_.Clone();
    tradeDate_ = other.tradeDate_;
    sessionIndex_ = other.sessionIndex_;
    marketYields_ = other.marketYields_ != null ? other.marketYields_.Clone() : null;
    scaledCurrencyRatePrice_ = other.scaledCurrencyRatePrice_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  /// <summary>
  /// Returns a deep copy through the copy constructor, keeping both values and presence bits.
  /// </summary>
  public MarketValues Clone() {
    return new MarketValues(this);
  }

  /// <summary>Field number for the "scaled_open_price" field.</summary>
  public const int ScaledOpenPriceFieldNumber = 1;
  /// <summary>
  /// The getter returns this while bit 0 is clear. Every other *DefaultValue field plays the same
  /// role for its own bit, and all of them are zero.
  /// </summary>
  private readonly static long ScaledOpenPriceDefaultValue = 0L;

  /// <summary>
  /// ClearScaledOpenPrice does not reset this storage; it only clears bit 0, after which the getter
  /// returns the default instead of the stored value.
  /// </summary>
  private long scaledOpenPrice_;
  public long ScaledOpenPrice {
    // Assigning any value, 0 included, sets bit 0, so the field is then reported by
    // HasScaledOpenPrice and written out. Reading gives 0 both when unset and when set to 0.
    get { if ((_hasBits0 & 1) != 0) { return scaledOpenPrice_; } else { return ScaledOpenPriceDefaultValue; } }
    set {
      _hasBits0 |= 1;
      scaledOpenPrice_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_open_price" field is set</summary>
  public bool HasScaledOpenPrice {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "scaled_open_price" field</summary>
  public void ClearScaledOpenPrice() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "scaled_high_price" field.</summary>
  public const int ScaledHighPriceFieldNumber = 2;
  private readonly static long ScaledHighPriceDefaultValue = 0L;

  private long scaledHighPrice_;
  public long ScaledHighPrice {
    // Uses bit 1 (mask 2) under the same rules as ScaledOpenPrice.
    get { if ((_hasBits0 & 2) != 0) { return scaledHighPrice_; } else { return ScaledHighPriceDefaultValue; } }
    set {
      _hasBits0 |= 2;
      scaledHighPrice_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_high_price" field is set</summary>
  public bool HasScaledHighPrice {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "scaled_high_price" field</summary>
  public void ClearScaledHighPrice() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "scaled_low_price" field.</summary>
  public const int ScaledLowPriceFieldNumber = 3;
  private readonly static long ScaledLowPriceDefaultValue = 0L;

  private long scaledLowPrice_;
  public long ScaledLowPrice {
    // Uses bit 2 (mask 4) under the same rules as ScaledOpenPrice.
    get { if ((_hasBits0 & 4) != 0) { return scaledLowPrice_; } else { return ScaledLowPriceDefaultValue; } }
    set {
      _hasBits0 |= 4;
      scaledLowPrice_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_low_price" field is set</summary>
  public bool HasScaledLowPrice {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "scaled_low_price" field</summary>
  public void ClearScaledLowPrice() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "scaled_last_price" field.</summary>
  public const int ScaledLastPriceFieldNumber = 4;
  private readonly static long ScaledLastPriceDefaultValue = 0L;

  private long scaledLastPrice_;
  [global::System.ObsoleteAttribute]
  public long ScaledLastPrice {
    get { if ((_hasBits0 & 8) != 0) { return scaledLastPrice_; } else { return ScaledLastPriceDefaultValue; } }
    set {
      _hasBits0 |= 8;
      scaledLastPrice_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_last_price" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasScaledLastPrice {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "scaled_last_price" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearScaledLastPrice() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "scaled_close_price" field.</summary>
  public const int ScaledClosePriceFieldNumber = 25;
  private readonly static long ScaledClosePriceDefaultValue = 0L;

  private long scaledClosePrice_;
  public long ScaledClosePrice {
    // Field 25 takes bit 18 (mask 262144, which is 1 << 18) because it is the nineteenth scalar
    // field by number. Its wire tag needs two bytes.
    get { if ((_hasBits0 & 262144) != 0) { return scaledClosePrice_; } else { return ScaledClosePriceDefaultValue; } }
    set {
      _hasBits0 |= 262144;
      scaledClosePrice_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_close_price" field is set</summary>
  public bool HasScaledClosePrice {
    get { return (_hasBits0 & 262144) != 0; }
  }
  /// <summary>Clears the value of the "scaled_close_price" field</summary>
  public void ClearScaledClosePrice() {
    _hasBits0 &= ~262144;
  }

  /// <summary>Field number for the "scaled_last_price_no_settlement" field.</summary>
  public const int ScaledLastPriceNoSettlementFieldNumber = 26;
  private readonly static long ScaledLastPriceNoSettlementDefaultValue = 0L;

  private long scaledLastPriceNoSettlement_;
  public long ScaledLastPriceNoSettlement {
    // Field 26 takes bit 19 (mask 524288).
    get { if ((_hasBits0 & 524288) != 0) { return scaledLastPriceNoSettlement_; } else { return ScaledLastPriceNoSettlementDefaultValue; } }
    set {
      _hasBits0 |= 524288;
      scaledLastPriceNoSettlement_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_last_price_no_settlement" field is set</summary>
  public bool HasScaledLastPriceNoSettlement {
    get { return (_hasBits0 & 524288) != 0; }
  }
  /// <summary>Clears the value of the "scaled_last_price_no_settlement" field</summary>
  public void ClearScaledLastPriceNoSettlement() {
    _hasBits0 &= ~524288;
  }

  /// <summary>Field number for the "scaled_exchange_close_price" field.</summary>
  public const int ScaledExchangeClosePriceFieldNumber = 27;
  private readonly static long ScaledExchangeClosePriceDefaultValue = 0L;

  private long scaledExchangeClosePrice_;
  public long ScaledExchangeClosePrice {
    // Field 27 takes bit 20 (mask 1048576), the highest bit used in _hasBits0.
    get { if ((_hasBits0 & 1048576) != 0) { return scaledExchangeClosePrice_; } else { return ScaledExchangeClosePriceDefaultValue; } }
    set {
      _hasBits0 |= 1048576;
      scaledExchangeClosePrice_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_exchange_close_price" field is set</summary>
  public bool HasScaledExchangeClosePrice {
    get { return (_hasBits0 & 1048576) != 0; }
  }
  /// <summary>Clears the value of the "scaled_exchange_close_price" field</summary>
  public void ClearScaledExchangeClosePrice() {
    _hasBits0 &= ~1048576;
  }

  /// <summary>Field number for the "scaled_yesterday_settlement" field.</summary>
  public const int ScaledYesterdaySettlementFieldNumber = 5;
  private readonly static long ScaledYesterdaySettlementDefaultValue = 0L;

  private long scaledYesterdaySettlement_;
  public long ScaledYesterdaySettlement {
    // Field 5 takes bit 4 (mask 16), even though it is declared after fields 25 to 27.
    get { if ((_hasBits0 & 16) != 0) { return scaledYesterdaySettlement_; } else { return ScaledYesterdaySettlementDefaultValue; } }
    set {
      _hasBits0 |= 16;
      scaledYesterdaySettlement_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_yesterday_settlement" field is set</summary>
  public bool HasScaledYesterdaySettlement {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "scaled_yesterday_settlement" field</summary>
  public void ClearScaledYesterdaySettlement() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "scaled_total_volume" field.</summary>
  public const int ScaledTotalVolumeFieldNumber = 6;
  private readonly static ulong ScaledTotalVolumeDefaultValue = 0UL;

  private ulong scaledTotalVolume_;
  /// <summary>
  /// Marked obsolete and owns bit 5 (mask 32). This ulong is written as a plain unsigned varint,
  /// not zigzag, since it cannot be negative.
  /// </summary>
  [global::System.ObsoleteAttribute]
  public ulong ScaledTotalVolume {
    get { if ((_hasBits0 & 32) != 0) { return scaledTotalVolume_; } else { return ScaledTotalVolumeDefaultValue; } }
    set {
      _hasBits0 |= 32;
      scaledTotalVolume_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_total_volume" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasScaledTotalVolume {
    get { return (_hasBits0 & 32) != 0; }
  }
  /// <summary>Clears the value of the "scaled_total_volume" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearScaledTotalVolume() {
    _hasBits0 &= ~32;
  }

  /// <summary>Field number for the "total_volume" field.</summary>
  public const int TotalVolumeFieldNumber = 21;
  /// <summary>
  /// This nested message has no presence bit: null means absent, and assigning null drops it from
  /// output. It is stored apart from scaled_total_volume, so both can be present at once.
  /// </summary>
  private global::Quarevia.Decimal totalVolume_;
  public global::Quarevia.Decimal TotalVolume {
    get { return totalVolume_; }
    set {
      totalVolume_ = value;
    }
  }

  /// <summary>Field number for the "scaled_yesterday_last" field.</summary>
  public const int ScaledYesterdayLastFieldNumber = 7;
  private readonly static long ScaledYesterdayLastDefaultValue = 0L;

  private long scaledYesterdayLast_;
  [global::System.ObsoleteAttribute]
  public long ScaledYesterdayLast {
    // Marked obsolete and owns bit 6 (mask 64).
    get { if ((_hasBits0 & 64) != 0) { return scaledYesterdayLast_; } else { return ScaledYesterdayLastDefaultValue; } }
    set {
      _hasBits0 |= 64;
      scaledYesterdayLast_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_yesterday_last" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasScaledYesterdayLast {
    get { return (_hasBits0 & 64) != 0; }
  }
  /// <summary>Clears the value of the "scaled_yesterday_last" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearScaledYesterdayLast() {
    _hasBits0 &= ~64;
  }

  /// <summary>Field number for the "scaled_indicative_open" field.</summary>
  public const int ScaledIndicativeOpenFieldNumber = 8;
  private readonly static long ScaledIndicativeOpenDefaultValue = 0L;

  private long scaledIndicativeOpen_;
  public long ScaledIndicativeOpen {
    // Uses bit 7 (mask 128).
    get { if ((_hasBits0 & 128) != 0) { return scaledIndicativeOpen_; } else { return ScaledIndicativeOpenDefaultValue; } }
    set {
      _hasBits0 |= 128;
      scaledIndicativeOpen_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_indicative_open" field is set</summary>
  public bool HasScaledIndicativeOpen {
    get { return (_hasBits0 & 128) != 0; }
  }
  /// <summary>Clears the value of the "scaled_indicative_open" field</summary>
  public void ClearScaledIndicativeOpen() {
    _hasBits0 &= ~128;
  }

  /// <summary>Field number for the "scaled_indicative_open_volume" field.</summary>
  public const int ScaledIndicativeOpenVolumeFieldNumber = 15;
  private readonly static ulong ScaledIndicativeOpenVolumeDefaultValue = 0UL;

  private ulong scaledIndicativeOpenVolume_;
  [global::System.ObsoleteAttribute]
  public ulong ScaledIndicativeOpenVolume {
    // Field 15, marked obsolete, owns bit 13 (mask 8192), and is written as an unsigned varint.
    get { if ((_hasBits0 & 8192) != 0) { return scaledIndicativeOpenVolume_; } else { return ScaledIndicativeOpenVolumeDefaultValue; } }
    set {
      _hasBits0 |= 8192;
      scaledIndicativeOpenVolume_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_indicative_open_volume" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasScaledIndicativeOpenVolume {
    get { return (_hasBits0 & 8192) != 0; }
  }
  /// <summary>Clears the value of the "scaled_indicative_open_volume" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearScaledIndicativeOpenVolume() {
    _hasBits0 &= ~8192;
  }

  /// <summary>Field number for the "indicative_open_volume" field.</summary>
  public const int IndicativeOpenVolumeFieldNumber = 22;
  /// <summary>
  /// Field 22 is a nested Decimal, present only when non-null. It is independent of the obsolete
  /// scaled_indicative_open_volume.
  /// </summary>
  private global::Quarevia.Decimal indicativeOpenVolume_;
  public global::Quarevia.Decimal IndicativeOpenVolume {
    get { return indicativeOpenVolume_; }
    set {
      indicativeOpenVolume_ = value;
    }
  }

  /// <summary>Field number for the "day_index" field.</summary>
  public const int DayIndexFieldNumber = 9;
  private readonly static int DayIndexDefaultValue = 0;

  private int dayIndex_;
  public int DayIndex {
    // Uses bit 8 (mask 256). The value is written as zigzag sint32, so -1 encodes as 1 in one byte
    // instead of the ten bytes a negative plain varint would take.
    get { if ((_hasBits0 & 256) != 0) { return dayIndex_; } else { return DayIndexDefaultValue; } }
    set {
      _hasBits0 |= 256;
      dayIndex_ = value;
    }
  }
  /// <summary>Gets whether the "day_index" field is set</summary>
  public bool HasDayIndex {
    get { return (_hasBits0 & 256) != 0; }
  }
  /// <summary>Clears the value of the "day_index" field</summary>
  public void ClearDayIndex() {
    _hasBits0 &= ~256;
  }

  /// <summary>Field number for the "scaled_open_interest" field.</summary>
  public const int ScaledOpenInterestFieldNumber = 10;
  private readonly static long ScaledOpenInterestDefaultValue = 0L;

  private long scaledOpenInterest_;
  [global::System.ObsoleteAttribute]
  public long ScaledOpenInterest {
    // Marked obsolete and owns bit 9 (mask 512).
    get { if ((_hasBits0 & 512) != 0) { return scaledOpenInterest_; } else { return ScaledOpenInterestDefaultValue; } }
    set {
      _hasBits0 |= 512;
      scaledOpenInterest_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_open_interest" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasScaledOpenInterest {
    get { return (_hasBits0 & 512) != 0; }
  }
  /// <summary>Clears the value of the "scaled_open_interest" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearScaledOpenInterest() {
    _hasBits0 &= ~512;
  }

  /// <summary>Field number for the "open_interest" field.</summary>
  public const int OpenInterestFieldNumber = 23;
  /// <summary>
  /// Field 23 is a nested Decimal, present only when non-null, and is kept apart from
  /// scaled_open_interest.
  /// </summary>
  private global::Quarevia.Decimal openInterest_;
  public global::Quarevia.Decimal OpenInterest {
    get { return openInterest_; }
    set {
      openInterest_ = value;
    }
  }

  /// <summary>Field number for the "tick_volume" field.</summary>
  public const int TickVolumeFieldNumber = 11;
  private readonly static uint TickVolumeDefaultValue = 0;

  private uint tickVolume_;
  public uint TickVolume {
    // Uses bit 10 (mask 1024) and is written as a plain unsigned varint.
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

  /// <summary>Field number for the "scaled_settlement" field.</summary>
  public const int ScaledSettlementFieldNumber = 12;
  private readonly static long ScaledSettlementDefaultValue = 0L;

  private long scaledSettlement_;
  public long ScaledSettlement {
    // Uses bit 11 (mask 2048).
    get { if ((_hasBits0 & 2048) != 0) { return scaledSettlement_; } else { return ScaledSettlementDefaultValue; } }
    set {
      _hasBits0 |= 2048;
      scaledSettlement_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_settlement" field is set</summary>
  public bool HasScaledSettlement {
    get { return (_hasBits0 & 2048) != 0; }
  }
  /// <summary>Clears the value of the "scaled_settlement" field</summary>
  public void ClearScaledSettlement() {
    _hasBits0 &= ~2048;
  }

  /// <summary>Field number for the "scaled_marker_price" field.</summary>
  public const int ScaledMarkerPriceFieldNumber = 18;
  private readonly static long ScaledMarkerPriceDefaultValue = 0L;

  private long scaledMarkerPrice_;
  public long ScaledMarkerPrice {
    // Field 18 takes bit 15 (mask 32768). Being above 15, its tag takes two bytes.
    get { if ((_hasBits0 & 32768) != 0) { return scaledMarkerPrice_; } else { return ScaledMarkerPriceDefaultValue; } }
    set {
      _hasBits0 |= 32768;
      scaledMarkerPrice_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_marker_price" field is set</summary>
  public bool HasScaledMarkerPrice {
    get { return (_hasBits0 & 32768) != 0; }
  }
  /// <summary>Clears the value of the "scaled_marker_price" field</summary>
  public void ClearScaledMarkerPrice() {
    _hasBits0 &= ~32768;
  }

  /// <summary>Field number for the "scaled_last_trade_price" field.</summary>
  public const int ScaledLastTradePriceFieldNumber = 19;
  private readonly static long ScaledLastTradePriceDefaultValue = 0L;

  private long scaledLastTradePrice_;
  public long ScaledLastTradePrice {
    // Field 19 takes bit 16 (mask 65536).
    get { if ((_hasBits0 & 65536) != 0) { return scaledLastTradePrice_; } else { return ScaledLastTradePriceDefaultValue; } }
    set {
      _hasBits0 |= 65536;
      scaledLastTradePrice_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_last_trade_price" field is set</summary>
  public bool HasScaledLastTradePrice {
    get { return (_hasBits0 & 65536) != 0; }
  }
  /// <summary>Clears the value of the "scaled_last_trade_price" field</summary>
  public void ClearScaledLastTradePrice() {
    _hasBits0 &= ~65536;
  }

  /// <summary>Field number for the "last_trade_volume" field.</summary>
  public const int LastTradeVolumeFieldNumber = 24;
  /// <summary>
  /// Field 24 is a nested Decimal, present only when non-null.
  /// </summary>
  private global::Quarevia.Decimal lastTradeVolume_;
  public global::Quarevia.Decimal LastTradeVolume {
    get { return lastTradeVolume_; }
    set {
      lastTradeVolume_ = value;
    }
  }

  /// <summary>Field number for the "last_trade_utc_timestamp" field.</summary>
  public const int LastTradeUtcTimestampFieldNumber = 28;
  private global::Google.Protobuf.WellKnownTypes.Timestamp lastTradeUtcTimestamp_;
  /// <summary>
  /// Field 28 holds a protobuf Timestamp message, present only when non-null. Its two-byte tag is
  /// 226 (28 &lt;&lt; 3 | 2).
  /// </summary>
  public global::Google.Protobuf.WellKnownTypes.Timestamp LastTradeUtcTimestamp {
    get { return lastTradeUtcTimestamp_; }
    set {
      lastTradeUtcTimestamp_ = value;
    }
  }

  /// <summary>Field number for the "cleared_fields" field.</summary>
  public const int ClearedFieldsFieldNumber = 13;
  /// <summary>
  /// Tag 104 is 13 &lt;&lt; 3 with wire type 0. When writing, each entry therefore gets its own tag
  /// rather than one packed block.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_clearedFields_codec
      = pb::FieldCodec.ForUInt32(104);
  /// <summary>
  /// The list is readonly and never null, and duplicate values are kept. An empty list writes
  /// nothing and adds 0 to the size.
  /// </summary>
  private readonly pbc::RepeatedField<uint> clearedFields_ = new pbc::RepeatedField<uint>();
  public pbc::RepeatedField<uint> ClearedFields {
    get { return clearedFields_; }
  }

  /// <summary>Field number for the "trade_date" field.</summary>
  public const int TradeDateFieldNumber = 14;
  private readonly static long TradeDateDefaultValue = 0L;

  private long tradeDate_;
  public long TradeDate {
    // Uses bit 12 (mask 4096) and is written as zigzag sint64.
    get { if ((_hasBits0 & 4096) != 0) { return tradeDate_; } else { return TradeDateDefaultValue; } }
    set {
      _hasBits0 |= 4096;
      tradeDate_ = value;
    }
  }
  /// <summary>Gets whether the "trade_date" field is set</summary>
  public bool HasTradeDate {
    get { return (_hasBits0 & 4096) != 0; }
  }
  /// <summary>Clears the value of the "trade_date" field</summary>
  public void ClearTradeDate() {
    _hasBits0 &= ~4096;
  }

  /// <summary>Field number for the "session_index" field.</summary>
  public const int SessionIndexFieldNumber = 17;
  private readonly static uint SessionIndexDefaultValue = 0;

  private uint sessionIndex_;
  public uint SessionIndex {
    // Field 17 takes bit 14 (mask 16384) and is written as an unsigned varint after the two-byte
    // tag 136, 1.
    get { if ((_hasBits0 & 16384) != 0) { return sessionIndex_; } else { return SessionIndexDefaultValue; } }
    set {
      _hasBits0 |= 16384;
      sessionIndex_ = value;
    }
  }
  /// <summary>Gets whether the "session_index" field is set</summary>
  public bool HasSessionIndex {
    get { return (_hasBits0 & 16384) != 0; }
  }
  /// <summary>Clears the value of the "session_index" field</summary>
  public void ClearSessionIndex() {
    _hasBits0 &= ~16384;
  }

  /// <summary>Field number for the "market_yields" field.</summary>
  public const int MarketYieldsFieldNumber = 16;
  private global::MarketData2.MarketYields marketYields_;
  /// <summary>
  /// Field 16 is the lowest-numbered field whose tag needs two bytes. It is present only when
  /// non-null.
  /// </summary>
  public global::MarketData2.MarketYields MarketYields {
    get { return marketYields_; }
    set {
      marketYields_ = value;
    }
  }

  /// <summary>Field number for the "scaled_currency_rate_price" field.</summary>
  public const int ScaledCurrencyRatePriceFieldNumber = 20;
  private readonly static long ScaledCurrencyRatePriceDefaultValue = 0L;

  private long scaledCurrencyRatePrice_;
  public long ScaledCurrencyRatePrice {
    // Field 20 takes bit 17 (mask 131072).
    get { if ((_hasBits0 & 131072) != 0) { return scaledCurrencyRatePrice_; } else { return ScaledCurrencyRatePriceDefaultValue; } }
    set {
      _hasBits0 |= 131072;
      scaledCurrencyRatePrice_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_currency_rate_price" field is set</summary>
  public bool HasScaledCurrencyRatePrice {
    get { return (_hasBits0 & 131072) != 0; }
  }
  /// <summary>Clears the value of the "scaled_currency_rate_price" field</summary>
  public void ClearScaledCurrencyRatePrice() {
    _hasBits0 &= ~131072;
  }

  public override bool Equals(object other) {
    return Equals(other as MarketValues);
  }

  /// <summary>
  /// Scalars are compared through their getters, so an unset field equals one set to 0.
  /// object.Equals copes with a null nested message on either side. cleared_fields must match
  /// element by element in the same order, and unknown fields must match too.
  /// </summary>
  public bool Equals(MarketValues other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (ScaledOpenPrice != other.ScaledOpenPrice) return false;
    if (ScaledHighPrice != other.ScaledHighPrice) return false;
    if (ScaledLowPrice != other.ScaledLowPrice) return false;
    if (ScaledLastPrice != other.ScaledLastPrice) return false;
    if (ScaledClosePrice != other.ScaledClosePrice) return false;
    if (ScaledLastPriceNoSettlement != other.ScaledLastPriceNoSettlement) return false;
    if (ScaledExchangeClosePrice != other.ScaledExchangeClosePrice) return false;
    if (ScaledYesterdaySettlement != other.ScaledYesterdaySettlement) return false;
    if (ScaledTotalVolume != other.ScaledTotalVolume) return false;
    if (!object.Equals(TotalVolume, other.TotalVolume)) return false;
    if (ScaledYesterdayLast != other.ScaledYesterdayLast) return false;
    if (ScaledIndicativeOpen != other.ScaledIndicativeOpen) return false;
    if (ScaledIndicativeOpenVolume != other.ScaledIndicativeOpenVolume) return false;
    if (!object.Equals(IndicativeOpenVolume, other.IndicativeOpenVolume)) return false;
    if (DayIndex != other.DayIndex) return false;
    if (ScaledOpenInterest != other.ScaledOpenInterest) return false;
    if (!object.Equals(OpenInterest, other.OpenInterest)) return false;
    if (TickVolume != other.TickVolume) return false;
    if (ScaledSettlement != other.ScaledSettlement) return false;
    if (ScaledMarkerPrice != other.ScaledMarkerPrice) return false;
    if (ScaledLastTradePrice != other.ScaledLastTradePrice) return false;
    if (!object.Equals(LastTradeVolume, other.LastTradeVolume)) return false;
    if (!object.Equals(LastTradeUtcTimestamp, other.LastTradeUtcTimestamp)) return false;
    if(!clearedFields_.Equals(other.clearedFields_)) return false;
    if (TradeDate != other.TradeDate) return false;
    if (SessionIndex != other.SessionIndex) return false;
    if (!object.Equals(MarketYields, other.MarketYields)) return false;
    if (ScaledCurrencyRatePrice != other.ScaledCurrencyRatePrice) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    // The hash starts at 1 and XORs in each set scalar and each non-null message. Because 0 hashes
    // to 0 for long, ulong, int and uint, an unset field and one set to 0 hash alike, which
    // matches Equals.
    int hash = 1;
    if (HasScaledOpenPrice) hash ^= ScaledOpenPrice.GetHashCode();
    if (HasScaledHighPrice) hash ^= ScaledHighPrice.GetHashCode();
    if (HasScaledLowPrice) hash ^= ScaledLowPrice.GetHashCode();
    if (HasScaledLastPrice) hash ^= ScaledLastPrice.GetHashCode();
    if (HasScaledClosePrice) hash ^= ScaledClosePrice.GetHashCode();
    if (HasScaledLastPriceNoSettlement) hash ^= ScaledLastPriceNoSettlement.GetHashCode();
    if (HasScaledExchangeClosePrice) hash ^= ScaledExchangeClosePrice.GetHashCode();
    if (HasScaledYesterdaySettlement) hash ^= ScaledYesterdaySettlement.GetHashCode();
    if (HasScaledTotalVolume) hash ^= ScaledTotalVolume.GetHashCode();
    if (totalVolume_ != null) hash ^= TotalVolume.GetHashCode();
    if (HasScaledYesterdayLast) hash ^= ScaledYesterdayLast.GetHashCode();
    if (HasScaledIndicativeOpen) hash ^= ScaledIndicativeOpen.GetHashCode();
    if (HasScaledIndicativeOpenVolume) hash ^= ScaledIndicativeOpenVolume.GetHashCode();
    if (indicativeOpenVolume_ != null) hash ^= IndicativeOpenVolume.GetHashCode();
    if (HasDayIndex) hash ^= DayIndex.GetHashCode();
    if (HasScaledOpenInterest) hash ^= ScaledOpenInterest.GetHashCode();
    if (openInterest_ != null) hash ^= OpenInterest.GetHashCode();
    if (HasTickVolume) hash ^= TickVolume.GetHashCode();
    if (HasScaledSettlement) hash ^= ScaledSettlement.GetHashCode();
    if (HasScaledMarkerPrice) hash ^= ScaledMarkerPrice.GetHashCode();
    if (HasScaledLastTradePrice) hash ^= ScaledLastTradePrice.GetHashCode();
    if (lastTradeVolume_ != null) hash ^= LastTradeVolume.GetHashCode();
    if (lastTradeUtcTimestamp_ != null) hash ^= LastTradeUtcTimestamp.GetHashCode();
    hash ^= clearedFields_.GetHashCode();
    if (HasTradeDate) hash ^= TradeDate.GetHashCode();
    if (HasSessionIndex) hash ^= SessionIndex.GetHashCode();
    if (marketYields_ != null) hash ^= MarketYields.GetHashCode();
    if (HasScaledCurrencyRatePrice) hash ^= ScaledCurrencyRatePrice.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  /// <summary>
  /// Gives JSON text for debugging; the DebuggerDisplay attribute on the class shows this string.
  /// </summary>
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Goes through the library, which calls InternalWriteTo with a WriteContext.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  /// <summary>
  /// Writes set scalars and non-null messages in ascending field-number order, not in declaration
  /// order. Each tag is field &lt;&lt; 3 | wire type; for example, 8 is field 1 as a varint and 170
  /// is field 21 as length-delimited.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasScaledOpenPrice) {
      output.WriteRawTag(8);
      // Zigzag maps -3 to 5 and 3 to 6, so small prices of either sign fit in one byte.
      output.WriteSInt64(ScaledOpenPrice);
    }
    if (HasScaledHighPrice) {
      output.WriteRawTag(16);
      output.WriteSInt64(ScaledHighPrice);
    }
    if (HasScaledLowPrice) {
      output.WriteRawTag(24);
      output.WriteSInt64(ScaledLowPrice);
    }
    if (HasScaledLastPrice) {
      output.WriteRawTag(32);
      output.WriteSInt64(ScaledLastPrice);
    }
    if (HasScaledYesterdaySettlement) {
      output.WriteRawTag(40);
      output.WriteSInt64(ScaledYesterdaySettlement);
    }
    if (HasScaledTotalVolume) {
      output.WriteRawTag(48);
      output.WriteUInt64(ScaledTotalVolume);
    }
    if (HasScaledYesterdayLast) {
      output.WriteRawTag(56);
      output.WriteSInt64(ScaledYesterdayLast);
    }
    if (HasScaledIndicativeOpen) {
      output.WriteRawTag(64);
      output.WriteSInt64(ScaledIndicativeOpen);
    }
    if (HasDayIndex) {
      output.WriteRawTag(72);
      output.WriteSInt32(DayIndex);
    }
    if (HasScaledOpenInterest) {
      output.WriteRawTag(80);
      output.WriteSInt64(ScaledOpenInterest);
    }
    if (HasTickVolume) {
      output.WriteRawTag(88);
      output.WriteUInt32(TickVolume);
    }
    if (HasScaledSettlement) {
      output.WriteRawTag(96);
      output.WriteSInt64(ScaledSettlement);
    }
    // The list is emitted at its field-number position, between fields 12 and 14, and nothing is
    // written when it is empty.
    clearedFields_.WriteTo(ref output, _repeated_clearedFields_codec);
    if (HasTradeDate) {
      output.WriteRawTag(112);
      output.WriteSInt64(TradeDate);
    }
    if (HasScaledIndicativeOpenVolume) {
      output.WriteRawTag(120);
      output.WriteUInt64(ScaledIndicativeOpenVolume);
    }
    if (marketYields_ != null) {
      // Field 16 with wire type 2 gives tag 130. That is above 127, so its varint takes two bytes,
      // 0x82 then 0x01, passed here as 130, 1.
      output.WriteRawTag(130, 1);
      output.WriteMessage(MarketYields);
    }
    if (HasSessionIndex) {
      output.WriteRawTag(136, 1);
      output.WriteUInt32(SessionIndex);
    }
    if (HasScaledMarkerPrice) {
      output.WriteRawTag(144, 1);
      output.WriteSInt64(ScaledMarkerPrice);
    }
    if (HasScaledLastTradePrice) {
      output.WriteRawTag(152, 1);
      output.WriteSInt64(ScaledLastTradePrice);
    }
    if (HasScaledCurrencyRatePrice) {
      output.WriteRawTag(160, 1);
      output.WriteSInt64(ScaledCurrencyRatePrice);
    }
    if (totalVolume_ != null) {
      output.WriteRawTag(170, 1);
      output.WriteMessage(TotalVolume);
    }
    if (indicativeOpenVolume_ != null) {
      output.WriteRawTag(178, 1);
      output.WriteMessage(IndicativeOpenVolume);
    }
    if (openInterest_ != null) {
      output.WriteRawTag(186, 1);
      output.WriteMessage(OpenInterest);
    }
    if (lastTradeVolume_ != null) {
      output.WriteRawTag(194, 1);
      output.WriteMessage(LastTradeVolume);
    }
    if (HasScaledClosePrice) {
      // Field 25 as a varint gives tag 200, encoded as the bytes 200 and 1.
      output.WriteRawTag(200, 1);
      output.WriteSInt64(ScaledClosePrice);
    }
    if (HasScaledLastPriceNoSettlement) {
      output.WriteRawTag(208, 1);
      output.WriteSInt64(ScaledLastPriceNoSettlement);
    }
    if (HasScaledExchangeClosePrice) {
      output.WriteRawTag(216, 1);
      output.WriteSInt64(ScaledExchangeClosePrice);
    }
    if (lastTradeUtcTimestamp_ != null) {
      output.WriteRawTag(226, 1);
      output.WriteMessage(LastTradeUtcTimestamp);
    }
    if (_unknownFields != null) {
      // Unknown fields go last, so a round trip keeps them but moves them after all known fields.
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// The result must equal the byte count InternalWriteTo produces; the order of the sums does not
  /// matter. Fields 1 to 15 add 1 for the tag and fields 16 and above add 2. For example,
  /// ScaledOpenPrice = -2 zigzags to 3 and takes 1 byte, for 2 in total, while ScaledClosePrice =
  /// 100 zigzags to 200 and takes 2 bytes, for 4.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (HasScaledOpenPrice) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ScaledOpenPrice);
    }
    if (HasScaledHighPrice) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ScaledHighPrice);
    }
    if (HasScaledLowPrice) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ScaledLowPrice);
    }
    if (HasScaledLastPrice) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ScaledLastPrice);
    }
    if (HasScaledClosePrice) {
      size += 2 + pb::CodedOutputStream.ComputeSInt64Size(ScaledClosePrice);
    }
    if (HasScaledLastPriceNoSettlement) {
      size += 2 + pb::CodedOutputStream.ComputeSInt64Size(ScaledLastPriceNoSettlement);
    }
    if (HasScaledExchangeClosePrice) {
      size += 2 + pb::CodedOutputStream.ComputeSInt64Size(ScaledExchangeClosePrice);
    }
    if (HasScaledYesterdaySettlement) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ScaledYesterdaySettlement);
    }
    if (HasScaledTotalVolume) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(ScaledTotalVolume);
    }
    if (totalVolume_ != null) {
      // ComputeMessageSize covers both the length prefix and the nested body, so only the tag
      // bytes are added here.
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(TotalVolume);
    }
    if (HasScaledYesterdayLast) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ScaledYesterdayLast);
    }
    if (HasScaledIndicativeOpen) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ScaledIndicativeOpen);
    }
    if (HasScaledIndicativeOpenVolume) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(ScaledIndicativeOpenVolume);
    }
    if (indicativeOpenVolume_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(IndicativeOpenVolume);
    }
    if (HasDayIndex) {
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(DayIndex);
    }
    if (HasScaledOpenInterest) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ScaledOpenInterest);
    }
    if (openInterest_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(OpenInterest);
    }
    if (HasTickVolume) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TickVolume);
    }
    if (HasScaledSettlement) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ScaledSettlement);
    }
    if (HasScaledMarkerPrice) {
      size += 2 + pb::CodedOutputStream.ComputeSInt64Size(ScaledMarkerPrice);
    }
    if (HasScaledLastTradePrice) {
      size += 2 + pb::CodedOutputStream.ComputeSInt64Size(ScaledLastTradePrice);
    }
    if (lastTradeVolume_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(LastTradeVolume);
    }
    if (lastTradeUtcTimestamp_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(LastTradeUtcTimestamp);
    }
    // The list's size already includes one tag byte per entry, so no tag length is added here.
    size += clearedFields_.CalculateSize(_repeated_clearedFields_codec);
    if (HasTradeDate) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(TradeDate);
    }
    if (HasSessionIndex) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SessionIndex);
    }
    if (marketYields_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(MarketYields);
    }
    if (HasScaledCurrencyRatePrice) {
      size += 2 + pb::CodedOutputStream.ComputeSInt64Size(ScaledCurrencyRatePrice);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// A null argument is ignored. A scalar is copied only when the other message has its bit set,
  /// and an explicit 0 does overwrite. For example, a target with ScaledHighPrice 500 merged with a
  /// message that sets only ScaledLowPrice 400 keeps high at 500 and gains low at 400.
  /// </summary>
  public void MergeFrom(MarketValues other) {
    if (other == null) {
      return;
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
    if (other.HasScaledLastPrice) {
      ScaledLastPrice = other.ScaledLastPrice;
    }
    if (other.HasScaledClosePrice) {
      ScaledClosePrice = other.ScaledClosePrice;
    }
    if (other.HasScaledLastPriceNoSettlement) {
      ScaledLastPriceNoSettlement = other.ScaledLastPriceNoSettlement;
    }
    if (other.HasScaledExchangeClosePrice) {
      ScaledExchangeClosePrice = other.ScaledExchangeClosePrice;
    }
    if (other.HasScaledYesterdaySettlement) {
      ScaledYesterdaySettlement = other.ScaledYesterdaySettlement;
    }
    if (other.HasScaledTotalVolume) {
      ScaledTotalVolume = other.ScaledTotalVolume;
    }
    if (other.totalVolume_ != null) {
      // A nested message is merged into the existing instance (created if missing), so subfields
      // set only on the target survive.
      if (totalVolume_ == null) {
        TotalVolume = new global::Quarevia.Decimal();
      }
      TotalVolume.MergeFrom(other.TotalVolume);
    }
    if (other.HasScaledYesterdayLast) {
      ScaledYesterdayLast = other.ScaledYesterdayLast;
    }
    if (other.HasScaledIndicativeOpen) {
      ScaledIndicativeOpen = other.ScaledIndicativeOpen;
    }
    if (other.HasScaledIndicativeOpenVolume) {
      ScaledIndicativeOpenVolume = other.ScaledIndicativeOpenVolume;
    }
    if (other.indicativeOpenVolume_ != null) {
      if (indicativeOpenVolume_ == null) {
        IndicativeOpenVolume = new global::Quarevia.Decimal();
      }
      IndicativeOpenVolume.MergeFrom(other.IndicativeOpenVolume);
    }
    if (other.HasDayIndex) {
      DayIndex = other.DayIndex;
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
    if (other.HasTickVolume) {
      TickVolume = other.TickVolume;
    }
    if (other.HasScaledSettlement) {
      ScaledSettlement = other.ScaledSettlement;
    }
    if (other.HasScaledMarkerPrice) {
      ScaledMarkerPrice = other.ScaledMarkerPrice;
    }
    if (other.HasScaledLastTradePrice) {
      ScaledLastTradePrice = other.ScaledLastTradePrice;
    }
    if (other.lastTradeVolume_ != null) {
      if (lastTradeVolume_ == null) {
        LastTradeVolume = new global::Quarevia.Decimal();
      }
      LastTradeVolume.MergeFrom(other.LastTradeVolume);
    }
    if (other.lastTradeUtcTimestamp_ != null) {
      if (lastTradeUtcTimestamp_ == null) {
        LastTradeUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      LastTradeUtcTimestamp.MergeFrom(other.LastTradeUtcTimestamp);
    }
    // Entries are appended without removing duplicates, so merging the same source twice doubles
    // them.
    clearedFields_.Add(other.clearedFields_);
    if (other.HasTradeDate) {
      TradeDate = other.TradeDate;
    }
    if (other.HasSessionIndex) {
      SessionIndex = other.SessionIndex;
    }
    if (other.marketYields_ != null) {
      if (marketYields_ == null) {
        MarketYields = new global::MarketData2.MarketYields();
      }
      MarketYields.MergeFrom(other.MarketYields);
    }
    if (other.HasScaledCurrencyRatePrice) {
      ScaledCurrencyRatePrice = other.ScaledCurrencyRatePrice;
    }
    // Unknown fields from both messages are combined rather than replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Goes through the library, which calls InternalMergeFrom with a ParseContext on this instance.
  /// </summary>
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  /// <summary>
  /// Reads tags until ReadTag returns 0 at the end of the input. A repeated scalar tag overwrites
  /// the earlier value, so the last one wins, while a repeated message tag merges into the existing
  /// instance.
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
          // A known field sent with an unexpected wire type also lands here. For example, tag 10
          // (field 1, wire type 2) matches no case and is kept as unknown.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          ScaledOpenPrice = input.ReadSInt64();
          break;
        }
        case 16: {
          ScaledHighPrice = input.ReadSInt64();
          break;
        }
        case 24: {
          ScaledLowPrice = input.ReadSInt64();
          break;
        }
        case 32: {
          ScaledLastPrice = input.ReadSInt64();
          break;
        }
        case 40: {
          ScaledYesterdaySettlement = input.ReadSInt64();
          break;
        }
        case 48: {
          ScaledTotalVolume = input.ReadUInt64();
          break;
        }
        case 56: {
          ScaledYesterdayLast = input.ReadSInt64();
          break;
        }
        case 64: {
          ScaledIndicativeOpen = input.ReadSInt64();
          break;
        }
        case 72: {
          DayIndex = input.ReadSInt32();
          break;
        }
        case 80: {
          ScaledOpenInterest = input.ReadSInt64();
          break;
        }
        case 88: {
          TickVolume = input.ReadUInt32();
          break;
        }
        case 96: {
          ScaledSettlement = input.ReadSInt64();
          break;
        }
        // Tag 106 (13 << 3 | 2) is the packed, length-delimited form and tag 104 is a single
        // unpacked entry. Both append to the list.
        case 106:
        case 104: {
          clearedFields_.AddEntriesFrom(ref input, _repeated_clearedFields_codec);
          break;
        }
        case 112: {
          TradeDate = input.ReadSInt64();
          break;
        }
        case 120: {
          ScaledIndicativeOpenVolume = input.ReadUInt64();
          break;
        }
        // ReadTag decodes the two tag bytes into the single value 130, which is why the case
        // compares the full tag.
        case 130: {
          if (marketYields_ == null) {
            MarketYields = new global::MarketData2.MarketYields();
          }
          input.ReadMessage(MarketYields);
          break;
        }
        case 136: {
          SessionIndex = input.ReadUInt32();
          break;
        }
        case 144: {
          ScaledMarkerPrice = input.ReadSInt64();
          break;
        }
        case 152: {
          ScaledLastTradePrice = input.ReadSInt64();
          break;
        }
        case 160: {
          ScaledCurrencyRatePrice = input.ReadSInt64();
          break;
        }
        case 170: {
          // If field 21 appears more than once, later copies merge into the same Decimal instance
          // instead of replacing it.
          if (totalVolume_ == null) {
            TotalVolume = new global::Quarevia.Decimal();
          }
          input.ReadMessage(TotalVolume);
          break;
        }
        case 178: {
          if (indicativeOpenVolume_ == null) {
            IndicativeOpenVolume = new global::Quarevia.Decimal();
          }
          input.ReadMessage(IndicativeOpenVolume);
          break;
        }
        case 186: {
          if (openInterest_ == null) {
            OpenInterest = new global::Quarevia.Decimal();
          }
          input.ReadMessage(OpenInterest);
          break;
        }
        case 194: {
          if (lastTradeVolume_ == null) {
            LastTradeVolume = new global::Quarevia.Decimal();
          }
          input.ReadMessage(LastTradeVolume);
          break;
        }
        // Tag 200 is field 25 << 3 with wire type 0 (varint).
        case 200: {
          ScaledClosePrice = input.ReadSInt64();
          break;
        }
        case 208: {
          ScaledLastPriceNoSettlement = input.ReadSInt64();
          break;
        }
        case 216: {
          ScaledExchangeClosePrice = input.ReadSInt64();
          break;
        }
        case 226: {
          // A repeated field 28 merges into the same Timestamp instance, as the other nested
          // fields do.
          if (lastTradeUtcTimestamp_ == null) {
            LastTradeUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(LastTradeUtcTimestamp);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
