/*
 * Holds a protobuf message for a matched trade: quantity, price, short and close flags, trade and
 * statement dates, trade time and a few type codes, with parsing, writing, copying, merging and
 * comparison. Eleven scalar fields record presence in _hasBits0 at bit values 1 through 1024,
 * while Qty and TradeUtcTimestamp are nested messages that count as present when non-null.
 * Uint32Qty and TradeUtcTime carry ObsoleteAttribute and sit beside Qty and TradeUtcTimestamp as
 * separate fields with their own numbers, so both fields of a pair can be present at once and each
 * is serialized on its own. The writer emits fields in field-number order, even though the
 * properties are declared in a different order.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TradeRouting2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class MatchedTrade : pb::IMessage<MatchedTrade>, pb::IBufferMessage {
  private static readonly pb::MessageParser<MatchedTrade> _parser = new pb::MessageParser<MatchedTrade>(() => new MatchedTrade());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence mask: 1 Uint32Qty, 2 IsShort, 4 Price, 8 TradeDate, 16 StatementDate, 32
  /// TradeUtcTime, 64 IsAggregated, 128 IsYesterday, 256 IsClose, 512 SpeculationType, 1024
  /// PositionExecutionType.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<MatchedTrade> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Reflection metadata is taken from entry 11 of the TradeRouting2Reflection message list.
    get { return global::TradeRouting2.TradeRouting2Reflection.Descriptor.MessageTypes[11]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public MatchedTrade() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copy constructor: both nested messages are cloned when present and stay null otherwise,
  /// scalars and the presence mask are copied by value, and unknown fields are cloned.
  /// </summary>
  public MatchedTrade(MatchedTrade other) : this() {
    _hasBits0 = other._hasBits0;
    uint32Qty_ = other.uint32Qty_;
    qty_ = other.qty_ != null ? other.qty_.Clone() : null;
    isShort_ = other.isShort_;
    price_ = other.price_;
    tradeDate_ = other.tradeDate_;
    statementDate_ = other.statementDate_;
    tradeUtcTime_ = other.tradeUtcTime_;
    tradeUtcTimestamp_ = other.tradeUtcTimestamp_ != null ? other.tradeUtcTimestamp_.Clone() : null;
    isAggregated_ = other.isAggregated_;
    isYesterday_ = other.isYesterday_;
    isClose_ = other.isClose_;
    speculationType_ = other.speculationType_;
    positionExecutionType_ = other.positionExecutionType_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public MatchedTrade Clone() {
    return new MatchedTrade(this);
  }

  /// <summary>Field number for the "uint32_qty" field.</summary>
  public const int Uint32QtyFieldNumber = 1;
  private readonly static uint Uint32QtyDefaultValue = 0;

  private uint uint32Qty_;
  [global::System.ObsoleteAttribute]
  public uint Uint32Qty {
    // Returns 0 when bit 1 is clear, so an unset quantity and an explicit 0 read the same;
    // HasUint32Qty separates them.
    get { if ((_hasBits0 & 1) != 0) { return uint32Qty_; } else { return Uint32QtyDefaultValue; } }
    set {
      _hasBits0 |= 1;
      uint32Qty_ = value;
    }
  }
  /// <summary>Gets whether the "uint32_qty" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasUint32Qty {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "uint32_qty" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearUint32Qty() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "qty" field.</summary>
  public const int QtyFieldNumber = 12;
  private global::Quarevia.Decimal qty_;
  /// <summary>
  /// Field 12 is a nested decimal message; null means absent, and the setter accepts null to remove
  /// it.
  /// </summary>
  public global::Quarevia.Decimal Qty {
    get { return qty_; }
    set {
      qty_ = value;
    }
  }

  /// <summary>Field number for the "is_short" field.</summary>
  public const int IsShortFieldNumber = 2;
  private readonly static bool IsShortDefaultValue = false;

  private bool isShort_;
  public bool IsShort {
    get { if ((_hasBits0 & 2) != 0) { return isShort_; } else { return IsShortDefaultValue; } }
    set {
      _hasBits0 |= 2;
      isShort_ = value;
    }
  }
  /// <summary>Gets whether the "is_short" field is set</summary>
  public bool HasIsShort {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "is_short" field</summary>
  public void ClearIsShort() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "price" field.</summary>
  public const int PriceFieldNumber = 3;
  private readonly static double PriceDefaultValue = 0D;

  private double price_;
  /// <summary>
  /// The default 0 cannot be told apart from an explicit 0 price except through HasPrice.
  /// </summary>
  public double Price {
    get { if ((_hasBits0 & 4) != 0) { return price_; } else { return PriceDefaultValue; } }
    set {
      _hasBits0 |= 4;
      price_ = value;
    }
  }
  /// <summary>Gets whether the "price" field is set</summary>
  public bool HasPrice {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "price" field</summary>
  public void ClearPrice() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "trade_date" field.</summary>
  public const int TradeDateFieldNumber = 4;
  private readonly static long TradeDateDefaultValue = 0L;

  private long tradeDate_;
  public long TradeDate {
    get { if ((_hasBits0 & 8) != 0) { return tradeDate_; } else { return TradeDateDefaultValue; } }
    set {
      _hasBits0 |= 8;
      tradeDate_ = value;
    }
  }
  /// <summary>Gets whether the "trade_date" field is set</summary>
  public bool HasTradeDate {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "trade_date" field</summary>
  public void ClearTradeDate() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "statement_date" field.</summary>
  public const int StatementDateFieldNumber = 5;
  private readonly static long StatementDateDefaultValue = 0L;

  private long statementDate_;
  public long StatementDate {
    get { if ((_hasBits0 & 16) != 0) { return statementDate_; } else { return StatementDateDefaultValue; } }
    set {
      _hasBits0 |= 16;
      statementDate_ = value;
    }
  }
  /// <summary>Gets whether the "statement_date" field is set</summary>
  public bool HasStatementDate {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "statement_date" field</summary>
  public void ClearStatementDate() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "trade_utc_time" field.</summary>
  public const int TradeUtcTimeFieldNumber = 6;
  private readonly static long TradeUtcTimeDefaultValue = 0L;

  private long tradeUtcTime_;
  [global::System.ObsoleteAttribute]
  public long TradeUtcTime {
    get { if ((_hasBits0 & 32) != 0) { return tradeUtcTime_; } else { return TradeUtcTimeDefaultValue; } }
    set {
      _hasBits0 |= 32;
      tradeUtcTime_ = value;
    }
  }
  /// <summary>Gets whether the "trade_utc_time" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasTradeUtcTime {
    get { return (_hasBits0 & 32) != 0; }
  }
  /// <summary>Clears the value of the "trade_utc_time" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearTradeUtcTime() {
    _hasBits0 &= ~32;
  }

  /// <summary>Field number for the "trade_utc_timestamp" field.</summary>
  public const int TradeUtcTimestampFieldNumber = 8;
  private global::Google.Protobuf.WellKnownTypes.Timestamp tradeUtcTimestamp_;
  /// <summary>
  /// Field 8 holds a well-known Timestamp message; it counts as present when the reference is
  /// non-null, and reading the property does not create one.
  /// </summary>
  public global::Google.Protobuf.WellKnownTypes.Timestamp TradeUtcTimestamp {
    get { return tradeUtcTimestamp_; }
    set {
      tradeUtcTimestamp_ = value;
    }
  }

  /// <summary>Field number for the "is_aggregated" field.</summary>
  public const int IsAggregatedFieldNumber = 7;
  private readonly static bool IsAggregatedDefaultValue = false;

  private bool isAggregated_;
  public bool IsAggregated {
    get { if ((_hasBits0 & 64) != 0) { return isAggregated_; } else { return IsAggregatedDefaultValue; } }
    set {
      _hasBits0 |= 64;
      isAggregated_ = value;
    }
  }
  /// <summary>Gets whether the "is_aggregated" field is set</summary>
  public bool HasIsAggregated {
    get { return (_hasBits0 & 64) != 0; }
  }
  /// <summary>Clears the value of the "is_aggregated" field</summary>
  public void ClearIsAggregated() {
    _hasBits0 &= ~64;
  }

  /// <summary>Field number for the "is_yesterday" field.</summary>
  public const int IsYesterdayFieldNumber = 9;
  private readonly static bool IsYesterdayDefaultValue = false;

  private bool isYesterday_;
  public bool IsYesterday {
    get { if ((_hasBits0 & 128) != 0) { return isYesterday_; } else { return IsYesterdayDefaultValue; } }
    set {
      _hasBits0 |= 128;
      isYesterday_ = value;
    }
  }
  /// <summary>Gets whether the "is_yesterday" field is set</summary>
  public bool HasIsYesterday {
    get { return (_hasBits0 & 128) != 0; }
  }
  /// <summary>Clears the value of the "is_yesterday" field</summary>
  public void ClearIsYesterday() {
    _hasBits0 &= ~128;
  }

  /// <summary>Field number for the "is_close" field.</summary>
  public const int IsCloseFieldNumber = 10;
  private readonly static bool IsCloseDefaultValue = false;

  private bool isClose_;
  public bool IsClose {
    get { if ((_hasBits0 & 256) != 0) { return isClose_; } else { return IsCloseDefaultValue; } }
    set {
      _hasBits0 |= 256;
      isClose_ = value;
    }
  }
  /// <summary>Gets whether the "is_close" field is set</summary>
  public bool HasIsClose {
    get { return (_hasBits0 & 256) != 0; }
  }
  /// <summary>Clears the value of the "is_close" field</summary>
  public void ClearIsClose() {
    _hasBits0 &= ~256;
  }

  /// <summary>Field number for the "speculation_type" field.</summary>
  public const int SpeculationTypeFieldNumber = 11;
  private readonly static uint SpeculationTypeDefaultValue = 0;

  private uint speculationType_;
  public uint SpeculationType {
    get { if ((_hasBits0 & 512) != 0) { return speculationType_; } else { return SpeculationTypeDefaultValue; } }
    set {
      _hasBits0 |= 512;
      speculationType_ = value;
    }
  }
  /// <summary>Gets whether the "speculation_type" field is set</summary>
  public bool HasSpeculationType {
    get { return (_hasBits0 & 512) != 0; }
  }
  /// <summary>Clears the value of the "speculation_type" field</summary>
  public void ClearSpeculationType() {
    _hasBits0 &= ~512;
  }

  /// <summary>Field number for the "position_execution_type" field.</summary>
  public const int PositionExecutionTypeFieldNumber = 13;
  private readonly static uint PositionExecutionTypeDefaultValue = 0;

  private uint positionExecutionType_;
  public uint PositionExecutionType {
    get { if ((_hasBits0 & 1024) != 0) { return positionExecutionType_; } else { return PositionExecutionTypeDefaultValue; } }
    set {
      _hasBits0 |= 1024;
      positionExecutionType_ = value;
    }
  }
  /// <summary>Gets whether the "position_execution_type" field is set</summary>
  public bool HasPositionExecutionType {
    get { return (_hasBits0 & 1024) != 0; }
  }
  /// <summary>Clears the value of the "position_execution_type" field</summary>
  public void ClearPositionExecutionType() {
    _hasBits0 &= ~1024;
  }

  public override bool Equals(object other) {
    return Equals(other as MatchedTrade);
  }

  public bool Equals(MatchedTrade other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares through the getters, so an absent scalar equals one explicitly set to its default;
    // the two nested messages use object.Equals, where null matches only null.
    if (Uint32Qty != other.Uint32Qty) return false;
    if (!object.Equals(Qty, other.Qty)) return false;
    if (IsShort != other.IsShort) return false;
    // Prices compare by bit pattern: two NaNs with identical bits are equal, while 0.0 and -0.0
    // differ.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Price, other.Price)) return false;
    if (TradeDate != other.TradeDate) return false;
    if (StatementDate != other.StatementDate) return false;
    if (TradeUtcTime != other.TradeUtcTime) return false;
    if (!object.Equals(TradeUtcTimestamp, other.TradeUtcTimestamp)) return false;
    if (IsAggregated != other.IsAggregated) return false;
    if (IsYesterday != other.IsYesterday) return false;
    if (IsClose != other.IsClose) return false;
    if (SpeculationType != other.SpeculationType) return false;
    if (PositionExecutionType != other.PositionExecutionType) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasUint32Qty) hash ^= Uint32Qty.GetHashCode();
    if (qty_ != null) hash ^= Qty.GetHashCode();
    if (HasIsShort) hash ^= IsShort.GetHashCode();
    // Hashes the double with the same bitwise comparer that Equals uses, so the two agree on NaN
    // and signed zero.
    if (HasPrice) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Price);
    if (HasTradeDate) hash ^= TradeDate.GetHashCode();
    if (HasStatementDate) hash ^= StatementDate.GetHashCode();
    if (HasTradeUtcTime) hash ^= TradeUtcTime.GetHashCode();
    if (tradeUtcTimestamp_ != null) hash ^= TradeUtcTimestamp.GetHashCode();
    if (HasIsAggregated) hash ^= IsAggregated.GetHashCode();
    if (HasIsYesterday) hash ^= IsYesterday.GetHashCode();
    if (HasIsClose) hash ^= IsClose.GetHashCode();
    if (HasSpeculationType) hash ^= SpeculationType.GetHashCode();
    if (HasPositionExecutionType) hash ^= PositionExecutionType.GetHashCode();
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
  /// Writes fields 1 to 13 in number order. Tag 8 is field 1 as a varint, and tag 25 below is field
  /// 3 with wire type 1 (3 &lt;&lt; 3 | 1), a fixed eight-byte double.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasUint32Qty) {
      output.WriteRawTag(8);
      output.WriteUInt32(Uint32Qty);
    }
    if (HasIsShort) {
      output.WriteRawTag(16);
      output.WriteBool(IsShort);
    }
    if (HasPrice) {
      output.WriteRawTag(25);
      output.WriteDouble(Price);
    }
    if (HasTradeDate) {
      output.WriteRawTag(32);
      output.WriteSInt64(TradeDate);
    }
    if (HasStatementDate) {
      output.WriteRawTag(40);
      output.WriteSInt64(StatementDate);
    }
    if (HasTradeUtcTime) {
      output.WriteRawTag(48);
      output.WriteSInt64(TradeUtcTime);
    }
    if (HasIsAggregated) {
      output.WriteRawTag(56);
      output.WriteBool(IsAggregated);
    }
    if (tradeUtcTimestamp_ != null) {
      // Tag 66 is field 8, length-delimited, so the timestamp is written after fields 6 and 7 even
      // though TradeUtcTimestamp is declared before IsAggregated.
      output.WriteRawTag(66);
      output.WriteMessage(TradeUtcTimestamp);
    }
    if (HasIsYesterday) {
      output.WriteRawTag(72);
      output.WriteBool(IsYesterday);
    }
    if (HasIsClose) {
      output.WriteRawTag(80);
      output.WriteBool(IsClose);
    }
    if (HasSpeculationType) {
      output.WriteRawTag(88);
      output.WriteUInt32(SpeculationType);
    }
    if (qty_ != null) {
      // Tag 98 is field 12 (12 << 3 | 2), which puts Qty near the end of the output even though it
      // is declared second.
      output.WriteRawTag(98);
      output.WriteMessage(Qty);
    }
    if (HasPositionExecutionType) {
      // Tag 104 is field 13 as a varint; it is still below 128, so the tag takes one byte.
      output.WriteRawTag(104);
      output.WriteUInt32(PositionExecutionType);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasUint32Qty) {
      // Sizes are summed in declaration order rather than write order, which gives the same total;
      // the leading 1 is the tag byte, since every tag here is below 128.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Uint32Qty);
    }
    if (qty_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Qty);
    }
    if (HasIsShort) {
      size += 1 + 1;
    }
    if (HasPrice) {
      // A double always takes eight fixed bytes on the wire, so Price costs 1 + 8 = 9 whatever its
      // value.
      size += 1 + 8;
    }
    if (HasTradeDate) {
      // Zigzag sizing: a TradeDate of -65 zigzags to 129, which needs two varint bytes, so the
      // field costs 3.
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(TradeDate);
    }
    if (HasStatementDate) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(StatementDate);
    }
    if (HasTradeUtcTime) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(TradeUtcTime);
    }
    if (tradeUtcTimestamp_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(TradeUtcTimestamp);
    }
    if (HasIsAggregated) {
      size += 1 + 1;
    }
    if (HasIsYesterday) {
      size += 1 + 1;
    }
    if (HasIsClose) {
      size += 1 + 1;
    }
    if (HasSpeculationType) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(SpeculationType);
    }
    if (HasPositionExecutionType) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PositionExecutionType);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(MatchedTrade other) {
    if (other == null) {
      return;
    }
    if (other.HasUint32Qty) {
      Uint32Qty = other.Uint32Qty;
    }
    // Qty merges into an existing decimal instead of being replaced; a fresh one is created first
    // when this side has none.
    if (other.qty_ != null) {
      if (qty_ == null) {
        Qty = new global::Quarevia.Decimal();
      }
      Qty.MergeFrom(other.Qty);
    }
    if (other.HasIsShort) {
      IsShort = other.IsShort;
    }
    // Scalars are overwritten only when set on the other side, so a price present here survives
    // merging in a trade that has none.
    if (other.HasPrice) {
      Price = other.Price;
    }
    if (other.HasTradeDate) {
      TradeDate = other.TradeDate;
    }
    if (other.HasStatementDate) {
      StatementDate = other.StatementDate;
    }
    if (other.HasTradeUtcTime) {
      TradeUtcTime = other.TradeUtcTime;
    }
    if (other.tradeUtcTimestamp_ != null) {
      if (tradeUtcTimestamp_ == null) {
        TradeUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      TradeUtcTimestamp.MergeFrom(other.TradeUtcTimestamp);
    }
    if (other.HasIsAggregated) {
      IsAggregated = other.IsAggregated;
    }
    if (other.HasIsYesterday) {
      IsYesterday = other.IsYesterday;
    }
    if (other.HasIsClose) {
      IsClose = other.IsClose;
    }
    if (other.HasSpeculationType) {
      SpeculationType = other.SpeculationType;
    }
    if (other.HasPositionExecutionType) {
      PositionExecutionType = other.PositionExecutionType;
    }
    // Unknown fields from both sides are combined, so nothing either side carried is lost.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Reading goes through InternalMergeFrom below and merges into the current values instead of
  /// resetting them first.
  /// </summary>
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 marks an end group; the loop returns so the enclosing reader can handle it.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Fields with unrecognised tags are stored and written back out by InternalWriteTo.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          Uint32Qty = input.ReadUInt32();
          break;
        }
        case 16: {
          IsShort = input.ReadBool();
          break;
        }
        // Tag 25 is field 3 in fixed64 form, and ReadDouble takes exactly eight bytes.
        case 25: {
          Price = input.ReadDouble();
          break;
        }
        case 32: {
          TradeDate = input.ReadSInt64();
          break;
        }
        case 40: {
          StatementDate = input.ReadSInt64();
          break;
        }
        case 48: {
          TradeUtcTime = input.ReadSInt64();
          break;
        }
        case 56: {
          IsAggregated = input.ReadBool();
          break;
        }
        // A second tag-66 record merges into the timestamp already read instead of replacing it.
        case 66: {
          if (tradeUtcTimestamp_ == null) {
            TradeUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(TradeUtcTimestamp);
          break;
        }
        case 72: {
          IsYesterday = input.ReadBool();
          break;
        }
        case 80: {
          IsClose = input.ReadBool();
          break;
        }
        case 88: {
          SpeculationType = input.ReadUInt32();
          break;
        }
        // Tag 98 carries Qty; as with the timestamp, repeated records merge into a single decimal.
        case 98: {
          if (qty_ == null) {
            Qty = new global::Quarevia.Decimal();
          }
          input.ReadMessage(Qty);
          break;
        }
        // Field 13: the setter marks bit 1024, so PositionExecutionType is written back even when
        // it is 0.
        case 104: {
          PositionExecutionType = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
