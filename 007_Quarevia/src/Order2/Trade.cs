/*
 * Holds one trade record as a protocol buffers message with explicit presence, and converts it
 * between object form and the protobuf wire format. Scalar fields record whether they were set in
 * bits of _hasBits0, string fields by being non-null, and nested messages by non-null references.
 * The accessors, GetHashCode, CalculateSize, InternalWriteTo and MergeFrom all consult that
 * presence, while Equals compares getter values. Parsing goes through Parser or
 * MergeFrom(CodedInputStream) into InternalMergeFrom, which assigns through the public setters so
 * presence gets raised. Writing goes through WriteTo into InternalWriteTo in field number order,
 * and tags no case recognises are kept in _unknownFields and written back out.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Order2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class Trade : pb::IMessage<Trade>, pb::IBufferMessage {
  /// <summary>
  /// Shared parser whose factory builds an empty Trade, which parsing then fills through
  /// InternalMergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<Trade> _parser = new pb::MessageParser<Trade>(() => new Trade());
  /// <summary>
  /// Holds wire fields whose tag matched no case in InternalMergeFrom; it stays null until the
  /// first such field arrives and is written back after the known fields.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence flags for the 13 scalar fields, one bit each from 1 (contract_id) up to 4096
  /// (extended_side); a setter raises its bit and a Clear method lowers it without resetting the
  /// stored value.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<Trade> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 4 selects the fifth message type in the Order2Reflection file descriptor; the index
    // must match this message's position in that list.
    get { return global::Order2.Order2Reflection.Descriptor.MessageTypes[4]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public Trade() {
    // Partial hook run on every construction, including the copy constructor, which reaches it
    // through this().
    OnConstruction();
  }

  partial void OnConstruction();

  public Trade(Trade other) : this() {
    // Copying the bits carries presence as well as values; a field cleared in other stays cleared
    // here even though its stale raw value is copied along with it.
    _hasBits0 = other._hasBits0;
    tradeId_ = other.tradeId_;
    contractId_ = other.contractId_;
    statementDate_ = other.statementDate_;
    tradeUtcTime_ = other.tradeUtcTime_;
    // The Timestamp is cloned rather than shared, so later changes to one Trade's nested timestamp
    // do not show in the other; strings are immutable and can be shared as they are.
    tradeUtcTimestamp_ = other.tradeUtcTimestamp_ != null ? other.tradeUtcTimestamp_.Clone() : null;
    tradeDate_ = other.tradeDate_;
    scaledPrice_ = other.scaledPrice_;
    priceCorrect_ = other.priceCorrect_;
    side_ = other.side_;
    extendedSide_ = other.extendedSide_;
    uint32Qty_ = other.uint32Qty_;
    // Qty gets the same treatment as the timestamp: a separate clone when present, null when
    // absent.
    qty_ = other.qty_ != null ? other.qty_.Clone() : null;
    tradeCounterparty_ = other.tradeCounterparty_;
    isAggressive_ = other.isAggressive_;
    legExecutionId_ = other.legExecutionId_;
    openCloseEffect_ = other.openCloseEffect_;
    speculationType_ = other.speculationType_;
    tradeMatchId_ = other.tradeMatchId_;
    specificContractId_ = other.specificContractId_;
    // The list is cloned instead of referenced, because the field is readonly and each Trade must
    // own its own list.
    fillExtraAttributes_ = other.fillExtraAttributes_.Clone();
    // Unknown fields are copied too, so the clone writes the same bytes as the original.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public Trade Clone() {
    return new Trade(this);
  }

  /// <summary>Field number for the "trade_id" field.</summary>
  public const int TradeIdFieldNumber = 1;
  /// <summary>
  /// Returned by TradeId while tradeId_ is null, so readers never see null.
  /// </summary>
  private readonly static string TradeIdDefaultValue = "";

  /// <summary>
  /// Null means absent; the string fields track presence by nullness rather than by a bit in
  /// _hasBits0.
  /// </summary>
  private string tradeId_;
  public string TradeId {
    get { return tradeId_ ?? TradeIdDefaultValue; }
    set {
      // CheckNotNull throws ArgumentNullException on null, so ClearTradeId is the only way to make
      // the field absent again.
      tradeId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "trade_id" field is set</summary>
  public bool HasTradeId {
    get { return tradeId_ != null; }
  }
  /// <summary>Clears the value of the "trade_id" field</summary>
  public void ClearTradeId() {
    tradeId_ = null;
  }

  /// <summary>Field number for the "contract_id" field.</summary>
  public const int ContractIdFieldNumber = 2;
  private readonly static uint ContractIdDefaultValue = 0;

  private uint contractId_;
  public uint ContractId {
    // Reads bit 1; while it is clear the getter returns 0, even if contractId_ still holds an
    // older value after ClearContractId.
    get { if ((_hasBits0 & 1) != 0) { return contractId_; } else { return ContractIdDefaultValue; } }
    set {
      _hasBits0 |= 1;
      contractId_ = value;
    }
  }
  /// <summary>Gets whether the "contract_id" field is set</summary>
  public bool HasContractId {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "contract_id" field</summary>
  public void ClearContractId() {
    // Lowers only the bit; contractId_ keeps its last value, which the getter hides and the next
    // set overwrites.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "statement_date" field.</summary>
  public const int StatementDateFieldNumber = 3;
  private readonly static long StatementDateDefaultValue = 0L;

  private long statementDate_;
  public long StatementDate {
    // Bit 2 for statement_date; it is written as sint64 with zigzag encoding, so small negative
    // values stay short on the wire.
    get { if ((_hasBits0 & 2) != 0) { return statementDate_; } else { return StatementDateDefaultValue; } }
    set {
      _hasBits0 |= 2;
      statementDate_ = value;
    }
  }
  /// <summary>Gets whether the "statement_date" field is set</summary>
  public bool HasStatementDate {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "statement_date" field</summary>
  public void ClearStatementDate() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "trade_utc_time" field.</summary>
  public const int TradeUtcTimeFieldNumber = 4;
  private readonly static long TradeUtcTimeDefaultValue = 0L;

  private long tradeUtcTime_;
  /// <summary>
  /// Marked Obsolete, so callers see a warning, but the field is still read, written, merged and
  /// compared like any other and tracked in bit 4.
  /// </summary>
  [global::System.ObsoleteAttribute]
  public long TradeUtcTime {
    get { if ((_hasBits0 & 4) != 0) { return tradeUtcTime_; } else { return TradeUtcTimeDefaultValue; } }
    set {
      _hasBits0 |= 4;
      tradeUtcTime_ = value;
    }
  }
  /// <summary>Gets whether the "trade_utc_time" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasTradeUtcTime {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "trade_utc_time" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearTradeUtcTime() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "trade_utc_timestamp" field.</summary>
  public const int TradeUtcTimestampFieldNumber = 12;
  /// <summary>
  /// Nested message field with no presence bit: null means absent, and any non-null instance, even
  /// an empty one, is written.
  /// </summary>
  private global::Google.Protobuf.WellKnownTypes.Timestamp tradeUtcTimestamp_;
  /// <summary>
  /// The setter accepts null, which makes the field absent; unlike the string setters it performs
  /// no null check.
  /// </summary>
  public global::Google.Protobuf.WellKnownTypes.Timestamp TradeUtcTimestamp {
    get { return tradeUtcTimestamp_; }
    set {
      tradeUtcTimestamp_ = value;
    }
  }

  /// <summary>Field number for the "trade_date" field.</summary>
  public const int TradeDateFieldNumber = 5;
  private readonly static long TradeDateDefaultValue = 0L;

  private long tradeDate_;
  public long TradeDate {
    // Bit 8 for trade_date.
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

  /// <summary>Field number for the "scaled_price" field.</summary>
  public const int ScaledPriceFieldNumber = 6;
  private readonly static long ScaledPriceDefaultValue = 0L;

  private long scaledPrice_;
  public long ScaledPrice {
    // Bit 16 for scaled_price.
    get { if ((_hasBits0 & 16) != 0) { return scaledPrice_; } else { return ScaledPriceDefaultValue; } }
    set {
      _hasBits0 |= 16;
      scaledPrice_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_price" field is set</summary>
  public bool HasScaledPrice {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "scaled_price" field</summary>
  public void ClearScaledPrice() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "price_correct" field.</summary>
  public const int PriceCorrectFieldNumber = 13;
  private readonly static double PriceCorrectDefaultValue = 0D;

  private double priceCorrect_;
  public double PriceCorrect {
    // Bits are assigned in field number order among the scalar fields, not in the order the
    // properties appear: scaled_price (field 6) has 16, while price_correct (field 13) has 256.
    get { if ((_hasBits0 & 256) != 0) { return priceCorrect_; } else { return PriceCorrectDefaultValue; } }
    set {
      _hasBits0 |= 256;
      priceCorrect_ = value;
    }
  }
  /// <summary>Gets whether the "price_correct" field is set</summary>
  public bool HasPriceCorrect {
    get { return (_hasBits0 & 256) != 0; }
  }
  /// <summary>Clears the value of the "price_correct" field</summary>
  public void ClearPriceCorrect() {
    _hasBits0 &= ~256;
  }

  /// <summary>Field number for the "side" field.</summary>
  public const int SideFieldNumber = 7;
  private readonly static uint SideDefaultValue = 0;

  private uint side_;
  public uint Side {
    // Bit 32 for side.
    get { if ((_hasBits0 & 32) != 0) { return side_; } else { return SideDefaultValue; } }
    set {
      _hasBits0 |= 32;
      side_ = value;
    }
  }
  /// <summary>Gets whether the "side" field is set</summary>
  public bool HasSide {
    get { return (_hasBits0 & 32) != 0; }
  }
  /// <summary>Clears the value of the "side" field</summary>
  public void ClearSide() {
    _hasBits0 &= ~32;
  }

  /// <summary>Field number for the "extended_side" field.</summary>
  public const int ExtendedSideFieldNumber = 20;
  private readonly static uint ExtendedSideDefaultValue = 0;

  private uint extendedSide_;
  public uint ExtendedSide {
    // extended_side is field 20 and takes the highest bit in use, 4096; field numbers above 15
    // need a two-byte tag, which CalculateSize reflects with its 2 + term.
    get { if ((_hasBits0 & 4096) != 0) { return extendedSide_; } else { return ExtendedSideDefaultValue; } }
    set {
      _hasBits0 |= 4096;
      extendedSide_ = value;
    }
  }
  /// <summary>Gets whether the "extended_side" field is set</summary>
  public bool HasExtendedSide {
    get { return (_hasBits0 & 4096) != 0; }
  }
  /// <summary>Clears the value of the "extended_side" field</summary>
  public void ClearExtendedSide() {
    _hasBits0 &= ~4096;
  }

  /// <summary>Field number for the "uint32_qty" field.</summary>
  public const int Uint32QtyFieldNumber = 8;
  private readonly static uint Uint32QtyDefaultValue = 0;

  private uint uint32Qty_;
  /// <summary>
  /// Obsolete like trade_utc_time, yet it still uses bit 64 and is still written as field 8
  /// whenever set, independently of Qty.
  /// </summary>
  [global::System.ObsoleteAttribute]
  public uint Uint32Qty {
    get { if ((_hasBits0 & 64) != 0) { return uint32Qty_; } else { return Uint32QtyDefaultValue; } }
    set {
      _hasBits0 |= 64;
      uint32Qty_ = value;
    }
  }
  /// <summary>Gets whether the "uint32_qty" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasUint32Qty {
    get { return (_hasBits0 & 64) != 0; }
  }
  /// <summary>Clears the value of the "uint32_qty" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearUint32Qty() {
    _hasBits0 &= ~64;
  }

  /// <summary>Field number for the "qty" field.</summary>
  public const int QtyFieldNumber = 16;
  /// <summary>
  /// Nested decimal message: null means absent, and MergeFrom merges into an existing instance
  /// instead of replacing it.
  /// </summary>
  private global::Quarevia.Decimal qty_;
  public global::Quarevia.Decimal Qty {
    get { return qty_; }
    set {
      qty_ = value;
    }
  }

  /// <summary>Field number for the "trade_counterparty" field.</summary>
  public const int TradeCounterpartyFieldNumber = 9;
  private readonly static string TradeCounterpartyDefaultValue = "";

  private string tradeCounterparty_;
  public string TradeCounterparty {
    // Empty string when absent; only HasTradeCounterparty tells an unset value from one explicitly
    // set to empty.
    get { return tradeCounterparty_ ?? TradeCounterpartyDefaultValue; }
    set {
      tradeCounterparty_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "trade_counterparty" field is set</summary>
  public bool HasTradeCounterparty {
    get { return tradeCounterparty_ != null; }
  }
  /// <summary>Clears the value of the "trade_counterparty" field</summary>
  public void ClearTradeCounterparty() {
    tradeCounterparty_ = null;
  }

  /// <summary>Field number for the "is_aggressive" field.</summary>
  public const int IsAggressiveFieldNumber = 10;
  private readonly static bool IsAggressiveDefaultValue = false;

  private bool isAggressive_;
  public bool IsAggressive {
    // Bit 128; because the default is false, only HasIsAggressive tells an unset flag from an
    // explicit false.
    get { if ((_hasBits0 & 128) != 0) { return isAggressive_; } else { return IsAggressiveDefaultValue; } }
    set {
      _hasBits0 |= 128;
      isAggressive_ = value;
    }
  }
  /// <summary>Gets whether the "is_aggressive" field is set</summary>
  public bool HasIsAggressive {
    get { return (_hasBits0 & 128) != 0; }
  }
  /// <summary>Clears the value of the "is_aggressive" field</summary>
  public void ClearIsAggressive() {
    _hasBits0 &= ~128;
  }

  /// <summary>Field number for the "leg_execution_id" field.</summary>
  public const int LegExecutionIdFieldNumber = 11;
  private readonly static string LegExecutionIdDefaultValue = "";

  private string legExecutionId_;
  public string LegExecutionId {
    // Same null-for-absent scheme as the other strings, with an empty string returned when unset.
    get { return legExecutionId_ ?? LegExecutionIdDefaultValue; }
    set {
      legExecutionId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "leg_execution_id" field is set</summary>
  public bool HasLegExecutionId {
    get { return legExecutionId_ != null; }
  }
  /// <summary>Clears the value of the "leg_execution_id" field</summary>
  public void ClearLegExecutionId() {
    legExecutionId_ = null;
  }

  /// <summary>Field number for the "open_close_effect" field.</summary>
  public const int OpenCloseEffectFieldNumber = 14;
  private readonly static uint OpenCloseEffectDefaultValue = 0;

  private uint openCloseEffect_;
  public uint OpenCloseEffect {
    // Bit 512 for open_close_effect.
    get { if ((_hasBits0 & 512) != 0) { return openCloseEffect_; } else { return OpenCloseEffectDefaultValue; } }
    set {
      _hasBits0 |= 512;
      openCloseEffect_ = value;
    }
  }
  /// <summary>Gets whether the "open_close_effect" field is set</summary>
  public bool HasOpenCloseEffect {
    get { return (_hasBits0 & 512) != 0; }
  }
  /// <summary>Clears the value of the "open_close_effect" field</summary>
  public void ClearOpenCloseEffect() {
    _hasBits0 &= ~512;
  }

  /// <summary>Field number for the "speculation_type" field.</summary>
  public const int SpeculationTypeFieldNumber = 15;
  private readonly static uint SpeculationTypeDefaultValue = 0;

  private uint speculationType_;
  public uint SpeculationType {
    // Bit 1024 for speculation_type.
    get { if ((_hasBits0 & 1024) != 0) { return speculationType_; } else { return SpeculationTypeDefaultValue; } }
    set {
      _hasBits0 |= 1024;
      speculationType_ = value;
    }
  }
  /// <summary>Gets whether the "speculation_type" field is set</summary>
  public bool HasSpeculationType {
    get { return (_hasBits0 & 1024) != 0; }
  }
  /// <summary>Clears the value of the "speculation_type" field</summary>
  public void ClearSpeculationType() {
    _hasBits0 &= ~1024;
  }

  /// <summary>Field number for the "trade_match_id" field.</summary>
  public const int TradeMatchIdFieldNumber = 17;
  private readonly static string TradeMatchIdDefaultValue = "";

  private string tradeMatchId_;
  public string TradeMatchId {
    get { return tradeMatchId_ ?? TradeMatchIdDefaultValue; }
    set {
      tradeMatchId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "trade_match_id" field is set</summary>
  public bool HasTradeMatchId {
    get { return tradeMatchId_ != null; }
  }
  /// <summary>Clears the value of the "trade_match_id" field</summary>
  public void ClearTradeMatchId() {
    tradeMatchId_ = null;
  }

  /// <summary>Field number for the "specific_contract_id" field.</summary>
  public const int SpecificContractIdFieldNumber = 18;
  private readonly static uint SpecificContractIdDefaultValue = 0;

  private uint specificContractId_;
  public uint SpecificContractId {
    // Bit 2048 for specific_contract_id.
    get { if ((_hasBits0 & 2048) != 0) { return specificContractId_; } else { return SpecificContractIdDefaultValue; } }
    set {
      _hasBits0 |= 2048;
      specificContractId_ = value;
    }
  }
  /// <summary>Gets whether the "specific_contract_id" field is set</summary>
  public bool HasSpecificContractId {
    get { return (_hasBits0 & 2048) != 0; }
  }
  /// <summary>Clears the value of the "specific_contract_id" field</summary>
  public void ClearSpecificContractId() {
    _hasBits0 &= ~2048;
  }

  /// <summary>Field number for the "fill_extra_attributes" field.</summary>
  public const int FillExtraAttributesFieldNumber = 19;
  /// <summary>
  /// The codec carries the full tag for each element: field 19 shifted left three bits plus wire
  /// type 2 (length-delimited), 19 × 8 + 2 = 154.
  /// </summary>
  private static readonly pb::FieldCodec<global::Shared1.NamedValue> _repeated_fillExtraAttributes_codec
      = pb::FieldCodec.ForMessage(154, global::Shared1.NamedValue.Parser);
  /// <summary>
  /// Readonly and never null: an empty list means no entries, and callers change the contents
  /// through the list the property returns.
  /// </summary>
  private readonly pbc::RepeatedField<global::Shared1.NamedValue> fillExtraAttributes_ = new pbc::RepeatedField<global::Shared1.NamedValue>();
  public pbc::RepeatedField<global::Shared1.NamedValue> FillExtraAttributes {
    get { return fillExtraAttributes_; }
  }

  /// <summary>
  /// A non-Trade object or null becomes null through the as cast, and the typed Equals then returns
  /// false.
  /// </summary>
  public override bool Equals(object other) {
    return Equals(other as Trade);
  }

  public bool Equals(Trade other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Comparisons go through the getters, so an absent field compares as its default value: an
    // unset ContractId equals one explicitly set to 0.
    if (TradeId != other.TradeId) return false;
    if (ContractId != other.ContractId) return false;
    if (StatementDate != other.StatementDate) return false;
    if (TradeUtcTime != other.TradeUtcTime) return false;
    // object.Equals handles null on either side and otherwise defers to the Timestamp's own
    // Equals.
    if (!object.Equals(TradeUtcTimestamp, other.TradeUtcTimestamp)) return false;
    if (TradeDate != other.TradeDate) return false;
    if (ScaledPrice != other.ScaledPrice) return false;
    // Compares the bits of the double: a NaN equals a NaN with the same bit pattern, while 0.0 and
    // -0.0 are unequal.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(PriceCorrect, other.PriceCorrect)) return false;
    if (Side != other.Side) return false;
    if (ExtendedSide != other.ExtendedSide) return false;
    if (Uint32Qty != other.Uint32Qty) return false;
    if (!object.Equals(Qty, other.Qty)) return false;
    if (TradeCounterparty != other.TradeCounterparty) return false;
    if (IsAggressive != other.IsAggressive) return false;
    if (LegExecutionId != other.LegExecutionId) return false;
    if (OpenCloseEffect != other.OpenCloseEffect) return false;
    if (SpeculationType != other.SpeculationType) return false;
    if (TradeMatchId != other.TradeMatchId) return false;
    if (SpecificContractId != other.SpecificContractId) return false;
    // RepeatedField equality compares the elements one by one, in order.
    if(!fillExtraAttributes_.Equals(other.fillExtraAttributes_)) return false;
    // Unknown fields take part, so two trades with equal known values but different retained
    // unknown data are not equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    // Starts at 1 and XORs in each field that is present; absent fields contribute nothing.
    int hash = 1;
    if (HasTradeId) hash ^= TradeId.GetHashCode();
    if (HasContractId) hash ^= ContractId.GetHashCode();
    if (HasStatementDate) hash ^= StatementDate.GetHashCode();
    if (HasTradeUtcTime) hash ^= TradeUtcTime.GetHashCode();
    if (tradeUtcTimestamp_ != null) hash ^= TradeUtcTimestamp.GetHashCode();
    if (HasTradeDate) hash ^= TradeDate.GetHashCode();
    if (HasScaledPrice) hash ^= ScaledPrice.GetHashCode();
    if (HasPriceCorrect) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(PriceCorrect);
    if (HasSide) hash ^= Side.GetHashCode();
    if (HasExtendedSide) hash ^= ExtendedSide.GetHashCode();
    if (HasUint32Qty) hash ^= Uint32Qty.GetHashCode();
    if (qty_ != null) hash ^= Qty.GetHashCode();
    if (HasTradeCounterparty) hash ^= TradeCounterparty.GetHashCode();
    if (HasIsAggressive) hash ^= IsAggressive.GetHashCode();
    if (HasLegExecutionId) hash ^= LegExecutionId.GetHashCode();
    if (HasOpenCloseEffect) hash ^= OpenCloseEffect.GetHashCode();
    if (HasSpeculationType) hash ^= SpeculationType.GetHashCode();
    if (HasTradeMatchId) hash ^= TradeMatchId.GetHashCode();
    if (HasSpecificContractId) hash ^= SpecificContractId.GetHashCode();
    // The list's hash is always mixed in, even when the list is empty.
    hash ^= fillExtraAttributes_.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    // Diagnostic JSON form of the message, also shown by the DebuggerDisplay attribute on the
    // class.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    // WriteRawMessage calls InternalWriteTo below with a WriteContext over the stream.
    output.WriteRawMessage(this);
  }

  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Each present field is written as its tag followed by its value, in ascending field number
    // order; tag 10 is field 1 with wire type 2, 1 × 8 + 2.
    if (HasTradeId) {
      output.WriteRawTag(10);
      output.WriteString(TradeId);
    }
    if (HasContractId) {
      output.WriteRawTag(16);
      output.WriteUInt32(ContractId);
    }
    if (HasStatementDate) {
      output.WriteRawTag(24);
      // WriteSInt64 zigzag-encodes the value, so -1 becomes 1 and costs one byte instead of ten.
      output.WriteSInt64(StatementDate);
    }
    if (HasTradeUtcTime) {
      output.WriteRawTag(32);
      output.WriteSInt64(TradeUtcTime);
    }
    if (HasTradeDate) {
      output.WriteRawTag(40);
      output.WriteSInt64(TradeDate);
    }
    if (HasScaledPrice) {
      output.WriteRawTag(48);
      output.WriteSInt64(ScaledPrice);
    }
    if (HasSide) {
      output.WriteRawTag(56);
      output.WriteUInt32(Side);
    }
    if (HasUint32Qty) {
      output.WriteRawTag(64);
      output.WriteUInt32(Uint32Qty);
    }
    if (HasTradeCounterparty) {
      output.WriteRawTag(74);
      output.WriteString(TradeCounterparty);
    }
    if (HasIsAggressive) {
      output.WriteRawTag(80);
      output.WriteBool(IsAggressive);
    }
    if (HasLegExecutionId) {
      output.WriteRawTag(90);
      output.WriteString(LegExecutionId);
    }
    // Field 12 is written here, between fields 11 and 13, because writes follow field numbers
    // rather than declaration order; 98 = 12 × 8 + 2.
    if (tradeUtcTimestamp_ != null) {
      output.WriteRawTag(98);
      output.WriteMessage(TradeUtcTimestamp);
    }
    if (HasPriceCorrect) {
      // 105 = 13 × 8 + 1, where wire type 1 means a fixed eight-byte value.
      output.WriteRawTag(105);
      output.WriteDouble(PriceCorrect);
    }
    if (HasOpenCloseEffect) {
      output.WriteRawTag(112);
      output.WriteUInt32(OpenCloseEffect);
    }
    if (HasSpeculationType) {
      output.WriteRawTag(120);
      output.WriteUInt32(SpeculationType);
    }
    if (qty_ != null) {
      // Field 16 needs a two-byte varint tag: 16 × 8 + 2 = 130, encoded as 130 (low seven bits 2
      // plus the continuation bit) followed by 1.
      output.WriteRawTag(130, 1);
      output.WriteMessage(Qty);
    }
    if (HasTradeMatchId) {
      output.WriteRawTag(138, 1);
      output.WriteString(TradeMatchId);
    }
    if (HasSpecificContractId) {
      output.WriteRawTag(144, 1);
      output.WriteUInt32(SpecificContractId);
    }
    // Each element is written with tag 154 and a length prefix, so an empty list writes nothing.
    fillExtraAttributes_.WriteTo(ref output, _repeated_fillExtraAttributes_codec);
    if (HasExtendedSide) {
      // 160 = 20 × 8 + 0; as a varint this becomes the byte 160 (low bits 32 plus the continuation
      // bit) followed by 1.
      output.WriteRawTag(160, 1);
      output.WriteUInt32(ExtendedSide);
    }
    if (_unknownFields != null) {
      // Unknown fields always come last, after every known field.
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    // The total must equal the number of bytes InternalWriteTo produces, because it is used as the
    // length prefix when this message is nested; the order of terms here does not matter, only
    // their sum.
    int size = 0;
    if (HasTradeId) {
      // The 1 is the tag byte; ComputeStringSize adds the length prefix and the UTF-8 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(TradeId);
    }
    if (HasContractId) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ContractId);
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
    if (HasTradeDate) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(TradeDate);
    }
    if (HasScaledPrice) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ScaledPrice);
    }
    if (HasPriceCorrect) {
      // One tag byte plus a fixed eight-byte double, whatever the value.
      size += 1 + 8;
    }
    if (HasSide) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Side);
    }
    if (HasExtendedSide) {
      // Two tag bytes, because field 20 is above 15.
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ExtendedSide);
    }
    if (HasUint32Qty) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Uint32Qty);
    }
    if (qty_ != null) {
      // Two-byte tag for field 16, plus the nested message's length prefix and body.
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(Qty);
    }
    if (HasTradeCounterparty) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(TradeCounterparty);
    }
    if (HasIsAggressive) {
      // One tag byte plus one byte for the bool.
      size += 1 + 1;
    }
    if (HasLegExecutionId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(LegExecutionId);
    }
    if (HasOpenCloseEffect) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(OpenCloseEffect);
    }
    if (HasSpeculationType) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(SpeculationType);
    }
    if (HasTradeMatchId) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(TradeMatchId);
    }
    if (HasSpecificContractId) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SpecificContractId);
    }
    // Counts a tag and a length prefix for each element as well as its body.
    size += fillExtraAttributes_.CalculateSize(_repeated_fillExtraAttributes_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(Trade other) {
    // A null source is ignored rather than rejected.
    if (other == null) {
      return;
    }
    // A singular field present in other overwrites ours; one absent there leaves ours unchanged,
    // whatever it holds.
    if (other.HasTradeId) {
      TradeId = other.TradeId;
    }
    if (other.HasContractId) {
      ContractId = other.ContractId;
    }
    if (other.HasStatementDate) {
      StatementDate = other.StatementDate;
    }
    if (other.HasTradeUtcTime) {
      TradeUtcTime = other.TradeUtcTime;
    }
    if (other.tradeUtcTimestamp_ != null) {
      // Nested messages merge field by field into the existing instance, creating an empty one
      // first if this trade had none.
      if (tradeUtcTimestamp_ == null) {
        TradeUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      TradeUtcTimestamp.MergeFrom(other.TradeUtcTimestamp);
    }
    if (other.HasTradeDate) {
      TradeDate = other.TradeDate;
    }
    if (other.HasScaledPrice) {
      ScaledPrice = other.ScaledPrice;
    }
    if (other.HasPriceCorrect) {
      PriceCorrect = other.PriceCorrect;
    }
    if (other.HasSide) {
      Side = other.Side;
    }
    if (other.HasExtendedSide) {
      ExtendedSide = other.ExtendedSide;
    }
    if (other.HasUint32Qty) {
      Uint32Qty = other.Uint32Qty;
    }
    if (other.qty_ != null) {
      if (qty_ == null) {
        Qty = new global::Quarevia.Decimal();
      }
      Qty.MergeFrom(other.Qty);
    }
    if (other.HasTradeCounterparty) {
      TradeCounterparty = other.TradeCounterparty;
    }
    if (other.HasIsAggressive) {
      IsAggressive = other.IsAggressive;
    }
    if (other.HasLegExecutionId) {
      LegExecutionId = other.LegExecutionId;
    }
    if (other.HasOpenCloseEffect) {
      OpenCloseEffect = other.OpenCloseEffect;
    }
    if (other.HasSpeculationType) {
      SpeculationType = other.SpeculationType;
    }
    if (other.HasTradeMatchId) {
      TradeMatchId = other.TradeMatchId;
    }
    if (other.HasSpecificContractId) {
      SpecificContractId = other.SpecificContractId;
    }
    // Entries from other are appended after ours and never deduplicated: merging a trade with two
    // attributes into one with three leaves five.
    fillExtraAttributes_.Add(other.fillExtraAttributes_);
    // Unknown fields from other are added to ours rather than replacing them.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    // ReadRawMessage drives InternalMergeFrom; fields already set are overwritten or merged as
    // data is read, not reset first.
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
    // The low three bits of a tag are its wire type, so this test catches end-group tags of any
    // field number.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Any tag without a case, including a known field number arriving with an unexpected
          // wire type, is kept as an unknown field rather than dropped.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // Assigning through the property raises presence; if a singular field occurs more than
          // once, the last occurrence wins.
          TradeId = input.ReadString();
          break;
        }
        case 16: {
          ContractId = input.ReadUInt32();
          break;
        }
        case 24: {
          StatementDate = input.ReadSInt64();
          break;
        }
        case 32: {
          TradeUtcTime = input.ReadSInt64();
          break;
        }
        case 40: {
          TradeDate = input.ReadSInt64();
          break;
        }
        case 48: {
          ScaledPrice = input.ReadSInt64();
          break;
        }
        case 56: {
          Side = input.ReadUInt32();
          break;
        }
        case 64: {
          Uint32Qty = input.ReadUInt32();
          break;
        }
        case 74: {
          TradeCounterparty = input.ReadString();
          break;
        }
        case 80: {
          IsAggressive = input.ReadBool();
          break;
        }
        case 90: {
          LegExecutionId = input.ReadString();
          break;
        }
        case 98: {
          // A repeated occurrence of field 12 merges into the same Timestamp instead of replacing
          // it.
          if (tradeUtcTimestamp_ == null) {
            TradeUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(TradeUtcTimestamp);
          break;
        }
        case 105: {
          PriceCorrect = input.ReadDouble();
          break;
        }
        case 112: {
          OpenCloseEffect = input.ReadUInt32();
          break;
        }
        case 120: {
          SpeculationType = input.ReadUInt32();
          break;
        }
        // The case matches the whole tag value 16 × 8 + 2, which ReadTag has already decoded from
        // its two wire bytes.
        case 130: {
          if (qty_ == null) {
            Qty = new global::Quarevia.Decimal();
          }
          input.ReadMessage(Qty);
          break;
        }
        case 138: {
          TradeMatchId = input.ReadString();
          break;
        }
        case 144: {
          SpecificContractId = input.ReadUInt32();
          break;
        }
        case 154: {
          // AddEntriesFrom parses one NamedValue and appends it to the list.
          fillExtraAttributes_.AddEntriesFrom(ref input, _repeated_fillExtraAttributes_codec);
          break;
        }
        case 160: {
          // Field 20 with wire type 0, read as a plain varint.
          ExtendedSide = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
