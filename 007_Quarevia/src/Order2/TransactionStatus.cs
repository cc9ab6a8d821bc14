/*
 * Defines a protobuf message class with explicit field presence that carries a transaction's
 * status code, identifiers, previous and current order quantities, prices, instructions, time
 * stamps and regulatory attributes. Scalar fields record presence in the two bit masks _hasBits0
 * and _hasBits1. Strings and sub-messages use null to mean absent, and repeated fields are lists
 * that always exist. Data comes in through the parser, MergeFrom or InternalMergeFrom, which route
 * each wire tag to a property setter. It goes out through InternalWriteTo, and CalculateSize must
 * predict that output's length byte for byte. Copying, merging, equality and hashing all walk the
 * same set of fields, so a new field has to appear in each of them.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Order2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class TransactionStatus : pb::IMessage<TransactionStatus>, pb::IBufferMessage {
  /// <summary>
  /// Shared parser whose factory lambda builds an empty TransactionStatus, which parsing then fills
  /// by merging from the input. Because it is static and readonly, every caller of Parser receives
  /// this same parser object.
  /// </summary>
  private static readonly pb::MessageParser<TransactionStatus> _parser = new pb::MessageParser<TransactionStatus>(() => new TransactionStatus());
  /// <summary>
  /// Holds fields read from the wire whose tags this class does not recognise, so they survive a
  /// read-then-write round trip. It stays null until the first unknown tag arrives. Each member
  /// that touches it either tests for null or passes it to a static UnknownFieldSet helper that
  /// accepts null.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence mask for most scalar fields. Each of the 32 bits, including the sign bit, marks one
  /// field as set: Status uses 1, TransId 2 and OpenCloseEffect -2147483648. A setter ORs its bit
  /// in, a Clear method masks it out, and a getter returns the stored value only while the bit is
  /// on.
  /// </summary>
  private int _hasBits0;
  /// <summary>
  /// Second presence mask, for the scalar fields that have no bit in _hasBits0. Only bits 1 to 128
  /// are taken: SpeculationType 1, MifidInvestmentDecisionIsAlgo 2, IsAggressive 4, IsAutomated 8,
  /// MifidExecutionDecisionIsAlgo 16, CorrectFillPrice 32, PrevExtendedSide 64 and ExtendedSide
  /// 128.
  /// </summary>
  private int _hasBits1;
  public static pb::MessageParser<TransactionStatus> Parser { get { return _parser; } }

  /// <summary>
  /// Takes the descriptor by index from the message types of Order2Reflection's file descriptor.
  /// Index 3 has to match this message's position in that file, because reflection-based code such
  /// as the JSON formatter behind ToString reads field names and numbers from it.
  /// </summary>
  public static pbr::MessageDescriptor Descriptor {
    get { return global::Order2.Order2Reflection.Descriptor.MessageTypes[3]; }
  }

  /// <summary>
  /// Explicit IMessage implementation that returns the same static descriptor, so callers holding
  /// only the interface see the same metadata as callers of the static property.
  /// </summary>
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>
  /// Starts with both presence masks at zero, every string and sub-message null and each repeated
  /// list empty. It then calls the partial OnConstruction hook, which the language removes entirely
  /// unless another part of this partial class gives it a body.
  /// </summary>
  public TransactionStatus() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Deep-enough copy that chains to this() so OnConstruction also runs for copies. It copies both
  /// presence masks and every backing field directly, bypassing the setters. Scalar backing values
  /// come along even when their bit is clear, which is harmless because getters consult the bit.
  /// Strings are shared because they are immutable.
  /// </summary>
  public TransactionStatus(TransactionStatus other) : this() {
    _hasBits0 = other._hasBits0;
    _hasBits1 = other._hasBits1;
    status_ = other.status_;
    transId_ = other.transId_;
    transUtcTime_ = other.transUtcTime_;
    // Sub-messages are cloned rather than shared, so later edits to the copy's TransUtcTimestamp
    // do not reach the source. A null source stays null and the field stays absent in the copy.
    transUtcTimestamp_ = other.transUtcTimestamp_ != null ? other.transUtcTimestamp_.Clone() : null;
    refTransId_ = other.refTransId_;
    origClOrderId_ = other.origClOrderId_;
    clOrderId_ = other.clOrderId_;
    uint32FillQty_ = other.uint32FillQty_;
    fillQty_ = other.fillQty_ != null ? other.fillQty_.Clone() : null;
    scaledFillPrice_ = other.scaledFillPrice_;
    correctFillPrice_ = other.correctFillPrice_;
    // Repeated fields are readonly, so the copy receives a cloned list instead of a reassigned
    // reference. Adding or removing elements on either message afterwards leaves the other
    // message's list unchanged.
    trades_ = other.trades_.Clone();
    strategyLegFills_ = other.strategyLegFills_.Clone();
    syntheticHang_ = other.syntheticHang_ != null ? other.syntheticHang_.Clone() : null;
    uint32PrevOrderQty_ = other.uint32PrevOrderQty_;
    prevOrderQty_ = other.prevOrderQty_ != null ? other.prevOrderQty_.Clone() : null;
    uint32OrderQty_ = other.uint32OrderQty_;
    orderQty_ = other.orderQty_ != null ? other.orderQty_.Clone() : null;
    scaledPrevLimitPrice_ = other.scaledPrevLimitPrice_;
    scaledLimitPrice_ = other.scaledLimitPrice_;
    scaledPrevStopPrice_ = other.scaledPrevStopPrice_;
    scaledStopPrice_ = other.scaledStopPrice_;
    uint32PrevVisibleQty_ = other.uint32PrevVisibleQty_;
    prevVisibleQty_ = other.prevVisibleQty_ != null ? other.prevVisibleQty_.Clone() : null;
    uint32VisibleQty_ = other.uint32VisibleQty_;
    visibleQty_ = other.visibleQty_ != null ? other.visibleQty_.Clone() : null;
    uint32PrevMinVisibleQty_ = other.uint32PrevMinVisibleQty_;
    prevMinVisibleQty_ = other.prevMinVisibleQty_ != null ? other.prevMinVisibleQty_.Clone() : null;
    uint32MinVisibleQty_ = other.uint32MinVisibleQty_;
    minVisibleQty_ = other.minVisibleQty_ != null ? other.minVisibleQty_.Clone() : null;
    uint32PrevFillQty_ = other.uint32PrevFillQty_;
    prevFillQty_ = other.prevFillQty_ != null ? other.prevFillQty_.Clone() : null;
    scaledPrevFillPrice_ = other.scaledPrevFillPrice_;
    prevOrderType_ = other.prevOrderType_;
    orderType_ = other.orderType_;
    prevExecInstructions_ = other.prevExecInstructions_.Clone();
    execInstructions_ = other.execInstructions_.Clone();
    prevDuration_ = other.prevDuration_;
    duration_ = other.duration_;
    prevGoodThruDate_ = other.prevGoodThruDate_;
    goodThruDate_ = other.goodThruDate_;
    rejectCode_ = other.rejectCode_;
    fillCounterparty_ = other.fillCounterparty_;
    routeClOrderId_ = other.routeClOrderId_;
    textMessage_ = other.textMessage_;
    prevGoodThruUtcTime_ = other.prevGoodThruUtcTime_;
    prevGoodThruUtcTimestamp_ = other.prevGoodThruUtcTimestamp_ != null ? other.prevGoodThruUtcTimestamp_.Clone() : null;
    goodThruUtcTime_ = other.goodThruUtcTime_;
    goodThruUtcTimestamp_ = other.goodThruUtcTimestamp_ != null ? other.goodThruUtcTimestamp_.Clone() : null;
    isAggressive_ = other.isAggressive_;
    clientRegulatoryAlgorithmId_ = other.clientRegulatoryAlgorithmId_;
    effectiveRegulatoryAlgorithmId_ = other.effectiveRegulatoryAlgorithmId_;
    mifidAlgorithmId_ = other.mifidAlgorithmId_;
    mifidAlgorithmIdType_ = other.mifidAlgorithmIdType_;
    mifidAppliedAlgorithmId_ = other.mifidAppliedAlgorithmId_;
    mifidAppliedAlgorithmIdType_ = other.mifidAppliedAlgorithmIdType_;
    mifidExecutionDecision_ = other.mifidExecutionDecision_;
    mifidExecutionDecisionIsAlgo_ = other.mifidExecutionDecisionIsAlgo_;
    openCloseEffect_ = other.openCloseEffect_;
    speculationType_ = other.speculationType_;
    fillCommission_ = other.fillCommission_ != null ? other.fillCommission_.Clone() : null;
    mifidInvestmentDecision_ = other.mifidInvestmentDecision_;
    mifidInvestmentDecisionIsAlgo_ = other.mifidInvestmentDecisionIsAlgo_;
    executionSourceCode_ = other.executionSourceCode_;
    isAutomated_ = other.isAutomated_;
    tradeMatchId_ = other.tradeMatchId_;
    fillCareOrderRequestId_ = other.fillCareOrderRequestId_;
    username_ = other.username_;
    prevExtendedSide_ = other.prevExtendedSide_;
    extendedSide_ = other.extendedSide_;
    prevLocateId_ = other.prevLocateId_;
    locateId_ = other.locateId_;
    // The static helper accepts the source's possibly null set, so a source with no unknown fields
    // produces a copy with none, without a separate null test.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  /// <summary>
  /// Returns a new instance built by the copy constructor; see that constructor for which parts are
  /// cloned and which are shared.
  /// </summary>
  public TransactionStatus Clone() {
    return new TransactionStatus(this);
  }

  /// <summary>Field number for the "status" field.</summary>
  public const int StatusFieldNumber = 1;
  /// <summary>
  /// Value the getter reports while the presence bit is clear. Because it is zero, an unset Status
  /// and a Status set to 0 read alike, and only HasStatus tells them apart.
  /// </summary>
  private readonly static uint StatusDefaultValue = 0;

  private uint status_;
  public uint Status {
    // Tests bit 1 of _hasBits0. When the bit is set it returns status_; otherwise it returns the
    // default, even if status_ still holds an older number left behind by ClearStatus.
    get { if ((_hasBits0 & 1) != 0) { return status_; } else { return StatusDefaultValue; } }
    set {
      // Any assignment, including 0, marks the field present, so InternalWriteTo will write it,
      // CalculateSize will count it and GetHashCode will include it.
      _hasBits0 |= 1;
      status_ = value;
    }
  }
  /// <summary>Gets whether the "status" field is set</summary>
  public bool HasStatus {
    // Reports presence, not value: true after any assignment or after parsing tag 8, false after
    // construction or after ClearStatus.
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "status" field</summary>
  public void ClearStatus() {
    // Clears only the presence bit. status_ keeps its old number, which stays hidden because the
    // getter checks the bit first, and the field is no longer serialized, hashed or copied by
    // MergeFrom.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "trans_id" field.</summary>
  public const int TransIdFieldNumber = 2;
  private readonly static ulong TransIdDefaultValue = 0UL;

  private ulong transId_;
  public ulong TransId {
    // Same presence scheme as Status, using bit 2 of _hasBits0. It is written as an unsigned
    // 64-bit varint under tag 16, which is field 2 × 8 + wire type 0.
    get { if ((_hasBits0 & 2) != 0) { return transId_; } else { return TransIdDefaultValue; } }
    set {
      _hasBits0 |= 2;
      transId_ = value;
    }
  }
  /// <summary>Gets whether the "trans_id" field is set</summary>
  public bool HasTransId {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "trans_id" field</summary>
  public void ClearTransId() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "trans_utc_time" field.</summary>
  public const int TransUtcTimeFieldNumber = 3;
  private readonly static long TransUtcTimeDefaultValue = 0L;

  private long transUtcTime_;
  /// <summary>
  /// Obsolete 64-bit time stored beside the Timestamp field trans_utc_timestamp (number 40). The
  /// two are independent and nothing in this class converts one into the other, so a reader has to
  /// check HasTransUtcTime and TransUtcTimestamp separately. Presence is bit 4 of _hasBits0, and
  /// the value is written with zigzag encoding.
  /// </summary>
  [global::System.ObsoleteAttribute]
  public long TransUtcTime {
    get { if ((_hasBits0 & 4) != 0) { return transUtcTime_; } else { return TransUtcTimeDefaultValue; } }
    set {
      _hasBits0 |= 4;
      transUtcTime_ = value;
    }
  }
  /// <summary>Gets whether the "trans_utc_time" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasTransUtcTime {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "trans_utc_time" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearTransUtcTime() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "trans_utc_timestamp" field.</summary>
  public const int TransUtcTimestampFieldNumber = 40;
  /// <summary>
  /// Message field with no Has property: a null reference means absent. The setter accepts null,
  /// which makes the field absent. InternalWriteTo, CalculateSize and GetHashCode all test this
  /// backing field for null.
  /// </summary>
  private global::Google.Protobuf.WellKnownTypes.Timestamp transUtcTimestamp_;
  public global::Google.Protobuf.WellKnownTypes.Timestamp TransUtcTimestamp {
    get { return transUtcTimestamp_; }
    set {
      transUtcTimestamp_ = value;
    }
  }

  /// <summary>Field number for the "ref_trans_id" field.</summary>
  public const int RefTransIdFieldNumber = 4;
  private readonly static ulong RefTransIdDefaultValue = 0UL;

  private ulong refTransId_;
  public ulong RefTransId {
    // Bit 8 of _hasBits0. Its tag 32 is field 4 × 8 + wire type 0.
    get { if ((_hasBits0 & 8) != 0) { return refTransId_; } else { return RefTransIdDefaultValue; } }
    set {
      _hasBits0 |= 8;
      refTransId_ = value;
    }
  }
  /// <summary>Gets whether the "ref_trans_id" field is set</summary>
  public bool HasRefTransId {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "ref_trans_id" field</summary>
  public void ClearRefTransId() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "orig_cl_order_id" field.</summary>
  public const int OrigClOrderIdFieldNumber = 5;
  /// <summary>
  /// Empty string that the getter returns while the field is absent. An absent value and an
  /// explicitly set empty string therefore read alike, and only HasOrigClOrderId differs.
  /// </summary>
  private readonly static string OrigClOrderIdDefaultValue = "";

  private string origClOrderId_;
  public string OrigClOrderId {
    // A null backing field means absent. The ?? falls back to the empty default, so callers of the
    // getter never receive null.
    get { return origClOrderId_ ?? OrigClOrderIdDefaultValue; }
    set {
      // Rejects null with ArgumentNullException, because null is reserved for the absent state;
      // ClearOrigClOrderId is the way to remove the value.
      origClOrderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "orig_cl_order_id" field is set</summary>
  public bool HasOrigClOrderId {
    // For strings, presence means the backing field is non-null and no hasbit is involved. An
    // empty string that was assigned or parsed still counts as present and is written.
    get { return origClOrderId_ != null; }
  }
  /// <summary>Clears the value of the "orig_cl_order_id" field</summary>
  public void ClearOrigClOrderId() {
    // Resetting to null both hides the value from the getter and removes it from serialization,
    // hashing and from what MergeFrom copies out of this message.
    origClOrderId_ = null;
  }

  /// <summary>Field number for the "cl_order_id" field.</summary>
  public const int ClOrderIdFieldNumber = 6;
  private readonly static string ClOrderIdDefaultValue = "";

  private string clOrderId_;
  public string ClOrderId {
    get { return clOrderId_ ?? ClOrderIdDefaultValue; }
    set {
      clOrderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "cl_order_id" field is set</summary>
  public bool HasClOrderId {
    get { return clOrderId_ != null; }
  }
  /// <summary>Clears the value of the "cl_order_id" field</summary>
  public void ClearClOrderId() {
    clOrderId_ = null;
  }

  /// <summary>Field number for the "uint32_fill_qty" field.</summary>
  public const int Uint32FillQtyFieldNumber = 7;
  private readonly static uint Uint32FillQtyDefaultValue = 0;

  private uint uint32FillQty_;
  /// <summary>
  /// Obsolete 32-bit quantity stored beside the Quarevia.Decimal field fill_qty (number 52). The
  /// two are read, written, compared and merged separately, so setting one leaves the other as it
  /// was. Presence is bit 16 of _hasBits0.
  /// </summary>
  [global::System.ObsoleteAttribute]
  public uint Uint32FillQty {
    get { if ((_hasBits0 & 16) != 0) { return uint32FillQty_; } else { return Uint32FillQtyDefaultValue; } }
    set {
      _hasBits0 |= 16;
      uint32FillQty_ = value;
    }
  }
  /// <summary>Gets whether the "uint32_fill_qty" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasUint32FillQty {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "uint32_fill_qty" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearUint32FillQty() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "fill_qty" field.</summary>
  public const int FillQtyFieldNumber = 52;
  /// <summary>
  /// Presence means a non-null reference. InternalMergeFrom and MergeFrom create an instance on
  /// demand before merging into it. The setter stores whatever reference it receives, null
  /// included.
  /// </summary>
  private global::Quarevia.Decimal fillQty_;
  public global::Quarevia.Decimal FillQty {
    get { return fillQty_; }
    set {
      fillQty_ = value;
    }
  }

  /// <summary>Field number for the "scaled_fill_price" field.</summary>
  public const int ScaledFillPriceFieldNumber = 8;
  private readonly static long ScaledFillPriceDefaultValue = 0L;

  private long scaledFillPrice_;
  public long ScaledFillPrice {
    // Bit 32 of _hasBits0. The value is a signed 64-bit integer written with zigzag encoding, so
    // -1 becomes 1 and 1 becomes 2 before varint packing, which keeps small negative numbers short
    // on the wire.
    get { if ((_hasBits0 & 32) != 0) { return scaledFillPrice_; } else { return ScaledFillPriceDefaultValue; } }
    set {
      _hasBits0 |= 32;
      scaledFillPrice_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_fill_price" field is set</summary>
  public bool HasScaledFillPrice {
    get { return (_hasBits0 & 32) != 0; }
  }
  /// <summary>Clears the value of the "scaled_fill_price" field</summary>
  public void ClearScaledFillPrice() {
    _hasBits0 &= ~32;
  }

  /// <summary>Field number for the "correct_fill_price" field.</summary>
  public const int CorrectFillPriceFieldNumber = 70;
  private readonly static double CorrectFillPriceDefaultValue = 0D;

  private double correctFillPrice_;
  public double CorrectFillPrice {
    // Tracked by bit 32 of _hasBits1, not _hasBits0. It is written as a fixed 8-byte double under
    // field 70 with wire type 1, so its tag is 70 × 8 + 1 = 561.
    get { if ((_hasBits1 & 32) != 0) { return correctFillPrice_; } else { return CorrectFillPriceDefaultValue; } }
    set {
      _hasBits1 |= 32;
      correctFillPrice_ = value;
    }
  }
  /// <summary>Gets whether the "correct_fill_price" field is set</summary>
  public bool HasCorrectFillPrice {
    get { return (_hasBits1 & 32) != 0; }
  }
  /// <summary>Clears the value of the "correct_fill_price" field</summary>
  public void ClearCorrectFillPrice() {
    _hasBits1 &= ~32;
  }

  /// <summary>Field number for the "trades" field.</summary>
  public const int TradesFieldNumber = 9;
  /// <summary>
  /// Codec for the trades list, built with tag 74, which is field 9 × 8 + wire type 2
  /// (length-delimited). Each element is written as its own tagged, length-prefixed Trade message
  /// and parsed with Trade.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::Order2.Trade> _repeated_trades_codec
      = pb::FieldCodec.ForMessage(74, global::Order2.Trade.Parser);
  /// <summary>
  /// Readonly and created at construction, so Trades is never null. Callers change the list in
  /// place rather than assigning a new one, and it has no Has or Clear member.
  /// </summary>
  private readonly pbc::RepeatedField<global::Order2.Trade> trades_ = new pbc::RepeatedField<global::Order2.Trade>();
  public pbc::RepeatedField<global::Order2.Trade> Trades {
    get { return trades_; }
  }

  /// <summary>Field number for the "strategy_leg_fills" field.</summary>
  public const int StrategyLegFillsFieldNumber = 38;
  /// <summary>
  /// Tag 306 is field 38 × 8 + 2. Because it exceeds 127, the tag takes two varint bytes on the
  /// wire.
  /// </summary>
  private static readonly pb::FieldCodec<global::Strategy2.StrategyLegFill> _repeated_strategyLegFills_codec
      = pb::FieldCodec.ForMessage(306, global::Strategy2.StrategyLegFill.Parser);
  private readonly pbc::RepeatedField<global::Strategy2.StrategyLegFill> strategyLegFills_ = new pbc::RepeatedField<global::Strategy2.StrategyLegFill>();
  public pbc::RepeatedField<global::Strategy2.StrategyLegFill> StrategyLegFills {
    get { return strategyLegFills_; }
  }

  /// <summary>Field number for the "synthetic_hang" field.</summary>
  public const int SyntheticHangFieldNumber = 39;
  /// <summary>
  /// Optional sub-message whose presence is a non-null reference. When the input contains it more
  /// than once, later occurrences merge into the existing instance instead of replacing it (see tag
  /// 314 in InternalMergeFrom).
  /// </summary>
  private global::Strategy2.SyntheticHang syntheticHang_;
  public global::Strategy2.SyntheticHang SyntheticHang {
    get { return syntheticHang_; }
    set {
      syntheticHang_ = value;
    }
  }

  /// <summary>Field number for the "uint32_prev_order_qty" field.</summary>
  public const int Uint32PrevOrderQtyFieldNumber = 10;
  private readonly static uint Uint32PrevOrderQtyDefaultValue = 0;

  private uint uint32PrevOrderQty_;
  [global::System.ObsoleteAttribute]
  public uint Uint32PrevOrderQty {
    // Obsolete counterpart of the Decimal field prev_order_qty (number 53), with presence in bit
    // 64 of _hasBits0. The two are kept separately and neither updates the other.
    get { if ((_hasBits0 & 64) != 0) { return uint32PrevOrderQty_; } else { return Uint32PrevOrderQtyDefaultValue; } }
    set {
      _hasBits0 |= 64;
      uint32PrevOrderQty_ = value;
    }
  }
  /// <summary>Gets whether the "uint32_prev_order_qty" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasUint32PrevOrderQty {
    get { return (_hasBits0 & 64) != 0; }
  }
  /// <summary>Clears the value of the "uint32_prev_order_qty" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearUint32PrevOrderQty() {
    _hasBits0 &= ~64;
  }

  /// <summary>Field number for the "prev_order_qty" field.</summary>
  public const int PrevOrderQtyFieldNumber = 53;
  /// <summary>
  /// Decimal form of the previous order quantity; null means absent. Assigning an instance shares
  /// it with the caller, since the setter stores the reference without copying.
  /// </summary>
  private global::Quarevia.Decimal prevOrderQty_;
  public global::Quarevia.Decimal PrevOrderQty {
    get { return prevOrderQty_; }
    set {
      prevOrderQty_ = value;
    }
  }

  /// <summary>Field number for the "uint32_order_qty" field.</summary>
  public const int Uint32OrderQtyFieldNumber = 11;
  private readonly static uint Uint32OrderQtyDefaultValue = 0;

  private uint uint32OrderQty_;
  [global::System.ObsoleteAttribute]
  public uint Uint32OrderQty {
    get { if ((_hasBits0 & 128) != 0) { return uint32OrderQty_; } else { return Uint32OrderQtyDefaultValue; } }
    set {
      _hasBits0 |= 128;
      uint32OrderQty_ = value;
    }
  }
  /// <summary>Gets whether the "uint32_order_qty" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasUint32OrderQty {
    get { return (_hasBits0 & 128) != 0; }
  }
  /// <summary>Clears the value of the "uint32_order_qty" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearUint32OrderQty() {
    _hasBits0 &= ~128;
  }

  /// <summary>Field number for the "order_qty" field.</summary>
  public const int OrderQtyFieldNumber = 54;
  private global::Quarevia.Decimal orderQty_;
  public global::Quarevia.Decimal OrderQty {
    get { return orderQty_; }
    set {
      orderQty_ = value;
    }
  }

  /// <summary>Field number for the "scaled_prev_limit_price" field.</summary>
  public const int ScaledPrevLimitPriceFieldNumber = 12;
  private readonly static long ScaledPrevLimitPriceDefaultValue = 0L;

  private long scaledPrevLimitPrice_;
  public long ScaledPrevLimitPrice {
    // Bit 256 of _hasBits0, with the value zigzag-encoded under tag 96 (field 12). The stored
    // number is a plain integer, and this class applies no scale to it.
    get { if ((_hasBits0 & 256) != 0) { return scaledPrevLimitPrice_; } else { return ScaledPrevLimitPriceDefaultValue; } }
    set {
      _hasBits0 |= 256;
      scaledPrevLimitPrice_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_prev_limit_price" field is set</summary>
  public bool HasScaledPrevLimitPrice {
    get { return (_hasBits0 & 256) != 0; }
  }
  /// <summary>Clears the value of the "scaled_prev_limit_price" field</summary>
  public void ClearScaledPrevLimitPrice() {
    _hasBits0 &= ~256;
  }

  /// <summary>Field number for the "scaled_limit_price" field.</summary>
  public const int ScaledLimitPriceFieldNumber = 13;
  private readonly static long ScaledLimitPriceDefaultValue = 0L;

  private long scaledLimitPrice_;
  public long ScaledLimitPrice {
    get { if ((_hasBits0 & 512) != 0) { return scaledLimitPrice_; } else { return ScaledLimitPriceDefaultValue; } }
    set {
      _hasBits0 |= 512;
      scaledLimitPrice_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_limit_price" field is set</summary>
  public bool HasScaledLimitPrice {
    get { return (_hasBits0 & 512) != 0; }
  }
  /// <summary>Clears the value of the "scaled_limit_price" field</summary>
  public void ClearScaledLimitPrice() {
    _hasBits0 &= ~512;
  }

  /// <summary>Field number for the "scaled_prev_stop_price" field.</summary>
  public const int ScaledPrevStopPriceFieldNumber = 14;
  private readonly static long ScaledPrevStopPriceDefaultValue = 0L;

  private long scaledPrevStopPrice_;
  public long ScaledPrevStopPrice {
    get { if ((_hasBits0 & 1024) != 0) { return scaledPrevStopPrice_; } else { return ScaledPrevStopPriceDefaultValue; } }
    set {
      _hasBits0 |= 1024;
      scaledPrevStopPrice_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_prev_stop_price" field is set</summary>
  public bool HasScaledPrevStopPrice {
    get { return (_hasBits0 & 1024) != 0; }
  }
  /// <summary>Clears the value of the "scaled_prev_stop_price" field</summary>
  public void ClearScaledPrevStopPrice() {
    _hasBits0 &= ~1024;
  }

  /// <summary>Field number for the "scaled_stop_price" field.</summary>
  public const int ScaledStopPriceFieldNumber = 15;
  private readonly static long ScaledStopPriceDefaultValue = 0L;

  private long scaledStopPrice_;
  public long ScaledStopPrice {
    get { if ((_hasBits0 & 2048) != 0) { return scaledStopPrice_; } else { return ScaledStopPriceDefaultValue; } }
    set {
      _hasBits0 |= 2048;
      scaledStopPrice_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_stop_price" field is set</summary>
  public bool HasScaledStopPrice {
    get { return (_hasBits0 & 2048) != 0; }
  }
  /// <summary>Clears the value of the "scaled_stop_price" field</summary>
  public void ClearScaledStopPrice() {
    _hasBits0 &= ~2048;
  }

  /// <summary>Field number for the "uint32_prev_visible_qty" field.</summary>
  public const int Uint32PrevVisibleQtyFieldNumber = 16;
  private readonly static uint Uint32PrevVisibleQtyDefaultValue = 0;

  private uint uint32PrevVisibleQty_;
  [global::System.ObsoleteAttribute]
  public uint Uint32PrevVisibleQty {
    // Bit 4096 of _hasBits0. Field 16 is the first field here whose tag, 128, needs two varint
    // bytes (128, 1), which is why CalculateSize adds 2 rather than 1 for it.
    get { if ((_hasBits0 & 4096) != 0) { return uint32PrevVisibleQty_; } else { return Uint32PrevVisibleQtyDefaultValue; } }
    set {
      _hasBits0 |= 4096;
      uint32PrevVisibleQty_ = value;
    }
  }
  /// <summary>Gets whether the "uint32_prev_visible_qty" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasUint32PrevVisibleQty {
    get { return (_hasBits0 & 4096) != 0; }
  }
  /// <summary>Clears the value of the "uint32_prev_visible_qty" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearUint32PrevVisibleQty() {
    _hasBits0 &= ~4096;
  }

  /// <summary>Field number for the "prev_visible_qty" field.</summary>
  public const int PrevVisibleQtyFieldNumber = 55;
  private global::Quarevia.Decimal prevVisibleQty_;
  public global::Quarevia.Decimal PrevVisibleQty {
    get { return prevVisibleQty_; }
    set {
      prevVisibleQty_ = value;
    }
  }

  /// <summary>Field number for the "uint32_visible_qty" field.</summary>
  public const int Uint32VisibleQtyFieldNumber = 17;
  private readonly static uint Uint32VisibleQtyDefaultValue = 0;

  private uint uint32VisibleQty_;
  [global::System.ObsoleteAttribute]
  public uint Uint32VisibleQty {
    get { if ((_hasBits0 & 8192) != 0) { return uint32VisibleQty_; } else { return Uint32VisibleQtyDefaultValue; } }
    set {
      _hasBits0 |= 8192;
      uint32VisibleQty_ = value;
    }
  }
  /// <summary>Gets whether the "uint32_visible_qty" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasUint32VisibleQty {
    get { return (_hasBits0 & 8192) != 0; }
  }
  /// <summary>Clears the value of the "uint32_visible_qty" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearUint32VisibleQty() {
    _hasBits0 &= ~8192;
  }

  /// <summary>Field number for the "visible_qty" field.</summary>
  public const int VisibleQtyFieldNumber = 56;
  private global::Quarevia.Decimal visibleQty_;
  public global::Quarevia.Decimal VisibleQty {
    get { return visibleQty_; }
    set {
      visibleQty_ = value;
    }
  }

  /// <summary>Field number for the "uint32_prev_min_visible_qty" field.</summary>
  public const int Uint32PrevMinVisibleQtyFieldNumber = 18;
  private readonly static uint Uint32PrevMinVisibleQtyDefaultValue = 0;

  private uint uint32PrevMinVisibleQty_;
  [global::System.ObsoleteAttribute]
  public uint Uint32PrevMinVisibleQty {
    get { if ((_hasBits0 & 16384) != 0) { return uint32PrevMinVisibleQty_; } else { return Uint32PrevMinVisibleQtyDefaultValue; } }
    set {
      _hasBits0 |= 16384;
      uint32PrevMinVisibleQty_ = value;
    }
  }
  /// <summary>Gets whether the "uint32_prev_min_visible_qty" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasUint32PrevMinVisibleQty {
    get { return (_hasBits0 & 16384) != 0; }
  }
  /// <summary>Clears the value of the "uint32_prev_min_visible_qty" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearUint32PrevMinVisibleQty() {
    _hasBits0 &= ~16384;
  }

  /// <summary>Field number for the "prev_min_visible_qty" field.</summary>
  public const int PrevMinVisibleQtyFieldNumber = 57;
  private global::Quarevia.Decimal prevMinVisibleQty_;
  public global::Quarevia.Decimal PrevMinVisibleQty {
    get { return prevMinVisibleQty_; }
    set {
      prevMinVisibleQty_ = value;
    }
  }

  /// <summary>Field number for the "uint32_min_visible_qty" field.</summary>
  public const int Uint32MinVisibleQtyFieldNumber = 19;
  private readonly static uint Uint32MinVisibleQtyDefaultValue = 0;

  private uint uint32MinVisibleQty_;
  [global::System.ObsoleteAttribute]
  public uint Uint32MinVisibleQty {
    get { if ((_hasBits0 & 32768) != 0) { return uint32MinVisibleQty_; } else { return Uint32MinVisibleQtyDefaultValue; } }
    set {
      _hasBits0 |= 32768;
      uint32MinVisibleQty_ = value;
    }
  }
  /// <summary>Gets whether the "uint32_min_visible_qty" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasUint32MinVisibleQty {
    get { return (_hasBits0 & 32768) != 0; }
  }
  /// <summary>Clears the value of the "uint32_min_visible_qty" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearUint32MinVisibleQty() {
    _hasBits0 &= ~32768;
  }

  /// <summary>Field number for the "min_visible_qty" field.</summary>
  public const int MinVisibleQtyFieldNumber = 58;
  private global::Quarevia.Decimal minVisibleQty_;
  public global::Quarevia.Decimal MinVisibleQty {
    get { return minVisibleQty_; }
    set {
      minVisibleQty_ = value;
    }
  }

  /// <summary>Field number for the "uint32_prev_fill_qty" field.</summary>
  public const int Uint32PrevFillQtyFieldNumber = 20;
  private readonly static uint Uint32PrevFillQtyDefaultValue = 0;

  private uint uint32PrevFillQty_;
  [global::System.ObsoleteAttribute]
  public uint Uint32PrevFillQty {
    // Bit 65536 of _hasBits0. The Decimal field prev_fill_qty (number 59) is held separately and
    // is not derived from this value.
    get { if ((_hasBits0 & 65536) != 0) { return uint32PrevFillQty_; } else { return Uint32PrevFillQtyDefaultValue; } }
    set {
      _hasBits0 |= 65536;
      uint32PrevFillQty_ = value;
    }
  }
  /// <summary>Gets whether the "uint32_prev_fill_qty" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasUint32PrevFillQty {
    get { return (_hasBits0 & 65536) != 0; }
  }
  /// <summary>Clears the value of the "uint32_prev_fill_qty" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearUint32PrevFillQty() {
    _hasBits0 &= ~65536;
  }

  /// <summary>Field number for the "prev_fill_qty" field.</summary>
  public const int PrevFillQtyFieldNumber = 59;
  private global::Quarevia.Decimal prevFillQty_;
  public global::Quarevia.Decimal PrevFillQty {
    get { return prevFillQty_; }
    set {
      prevFillQty_ = value;
    }
  }

  /// <summary>Field number for the "scaled_prev_fill_price" field.</summary>
  public const int ScaledPrevFillPriceFieldNumber = 21;
  private readonly static long ScaledPrevFillPriceDefaultValue = 0L;

  private long scaledPrevFillPrice_;
  public long ScaledPrevFillPrice {
    get { if ((_hasBits0 & 131072) != 0) { return scaledPrevFillPrice_; } else { return ScaledPrevFillPriceDefaultValue; } }
    set {
      _hasBits0 |= 131072;
      scaledPrevFillPrice_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_prev_fill_price" field is set</summary>
  public bool HasScaledPrevFillPrice {
    get { return (_hasBits0 & 131072) != 0; }
  }
  /// <summary>Clears the value of the "scaled_prev_fill_price" field</summary>
  public void ClearScaledPrevFillPrice() {
    _hasBits0 &= ~131072;
  }

  /// <summary>Field number for the "prev_order_type" field.</summary>
  public const int PrevOrderTypeFieldNumber = 22;
  private readonly static uint PrevOrderTypeDefaultValue = 0;

  private uint prevOrderType_;
  public uint PrevOrderType {
    // Plain uint32 with bit 262144 (2^18) of _hasBits0. The class does not restrict its range, so
    // any uint value round-trips unchanged.
    get { if ((_hasBits0 & 262144) != 0) { return prevOrderType_; } else { return PrevOrderTypeDefaultValue; } }
    set {
      _hasBits0 |= 262144;
      prevOrderType_ = value;
    }
  }
  /// <summary>Gets whether the "prev_order_type" field is set</summary>
  public bool HasPrevOrderType {
    get { return (_hasBits0 & 262144) != 0; }
  }
  /// <summary>Clears the value of the "prev_order_type" field</summary>
  public void ClearPrevOrderType() {
    _hasBits0 &= ~262144;
  }

  /// <summary>Field number for the "order_type" field.</summary>
  public const int OrderTypeFieldNumber = 23;
  private readonly static uint OrderTypeDefaultValue = 0;

  private uint orderType_;
  public uint OrderType {
    get { if ((_hasBits0 & 524288) != 0) { return orderType_; } else { return OrderTypeDefaultValue; } }
    set {
      _hasBits0 |= 524288;
      orderType_ = value;
    }
  }
  /// <summary>Gets whether the "order_type" field is set</summary>
  public bool HasOrderType {
    get { return (_hasBits0 & 524288) != 0; }
  }
  /// <summary>Clears the value of the "order_type" field</summary>
  public void ClearOrderType() {
    _hasBits0 &= ~524288;
  }

  /// <summary>Field number for the "prev_exec_instructions" field.</summary>
  public const int PrevExecInstructionsFieldNumber = 24;
  /// <summary>
  /// Codec built with tag 192 (field 24, wire type 0), so the list is written unpacked, with one
  /// tag and one varint per element. Parsing also accepts the packed form, tag 194.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_prevExecInstructions_codec
      = pb::FieldCodec.ForUInt32(192);
  private readonly pbc::RepeatedField<uint> prevExecInstructions_ = new pbc::RepeatedField<uint>();
  public pbc::RepeatedField<uint> PrevExecInstructions {
    get { return prevExecInstructions_; }
  }

  /// <summary>Field number for the "exec_instructions" field.</summary>
  public const int ExecInstructionsFieldNumber = 25;
  /// <summary>
  /// Unpacked codec under tag 200 (field 25). InternalMergeFrom also accepts the packed tag 202, so
  /// input in either encoding fills the same list.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_execInstructions_codec
      = pb::FieldCodec.ForUInt32(200);
  private readonly pbc::RepeatedField<uint> execInstructions_ = new pbc::RepeatedField<uint>();
  public pbc::RepeatedField<uint> ExecInstructions {
    get { return execInstructions_; }
  }

  /// <summary>Field number for the "prev_duration" field.</summary>
  public const int PrevDurationFieldNumber = 26;
  private readonly static uint PrevDurationDefaultValue = 0;

  private uint prevDuration_;
  public uint PrevDuration {
    // Bit 1048576 (2^20) of _hasBits0. It is written under the two-byte tag (208, 1), where 208 =
    // field 26 × 8.
    get { if ((_hasBits0 & 1048576) != 0) { return prevDuration_; } else { return PrevDurationDefaultValue; } }
    set {
      _hasBits0 |= 1048576;
      prevDuration_ = value;
    }
  }
  /// <summary>Gets whether the "prev_duration" field is set</summary>
  public bool HasPrevDuration {
    get { return (_hasBits0 & 1048576) != 0; }
  }
  /// <summary>Clears the value of the "prev_duration" field</summary>
  public void ClearPrevDuration() {
    _hasBits0 &= ~1048576;
  }

  /// <summary>Field number for the "duration" field.</summary>
  public const int DurationFieldNumber = 27;
  private readonly static uint DurationDefaultValue = 0;

  private uint duration_;
  public uint Duration {
    get { if ((_hasBits0 & 2097152) != 0) { return duration_; } else { return DurationDefaultValue; } }
    set {
      _hasBits0 |= 2097152;
      duration_ = value;
    }
  }
  /// <summary>Gets whether the "duration" field is set</summary>
  public bool HasDuration {
    get { return (_hasBits0 & 2097152) != 0; }
  }
  /// <summary>Clears the value of the "duration" field</summary>
  public void ClearDuration() {
    _hasBits0 &= ~2097152;
  }

  /// <summary>Field number for the "prev_good_thru_date" field.</summary>
  public const int PrevGoodThruDateFieldNumber = 28;
  private readonly static long PrevGoodThruDateDefaultValue = 0L;

  private long prevGoodThruDate_;
  public long PrevGoodThruDate {
    // Signed 64-bit value with presence in bit 4194304 (2^22) of _hasBits0, zigzag-encoded on the
    // wire like the other long fields here.
    get { if ((_hasBits0 & 4194304) != 0) { return prevGoodThruDate_; } else { return PrevGoodThruDateDefaultValue; } }
    set {
      _hasBits0 |= 4194304;
      prevGoodThruDate_ = value;
    }
  }
  /// <summary>Gets whether the "prev_good_thru_date" field is set</summary>
  public bool HasPrevGoodThruDate {
    get { return (_hasBits0 & 4194304) != 0; }
  }
  /// <summary>Clears the value of the "prev_good_thru_date" field</summary>
  public void ClearPrevGoodThruDate() {
    _hasBits0 &= ~4194304;
  }

  /// <summary>Field number for the "good_thru_date" field.</summary>
  public const int GoodThruDateFieldNumber = 29;
  private readonly static long GoodThruDateDefaultValue = 0L;

  private long goodThruDate_;
  public long GoodThruDate {
    get { if ((_hasBits0 & 8388608) != 0) { return goodThruDate_; } else { return GoodThruDateDefaultValue; } }
    set {
      _hasBits0 |= 8388608;
      goodThruDate_ = value;
    }
  }
  /// <summary>Gets whether the "good_thru_date" field is set</summary>
  public bool HasGoodThruDate {
    get { return (_hasBits0 & 8388608) != 0; }
  }
  /// <summary>Clears the value of the "good_thru_date" field</summary>
  public void ClearGoodThruDate() {
    _hasBits0 &= ~8388608;
  }

  /// <summary>Field number for the "reject_code" field.</summary>
  public const int RejectCodeFieldNumber = 30;
  private readonly static uint RejectCodeDefaultValue = 0;

  private uint rejectCode_;
  public uint RejectCode {
    // Bit 16777216 (2^24) of _hasBits0. Zero is both the default and a value that can be set, so
    // only HasRejectCode shows whether a code was actually received or assigned.
    get { if ((_hasBits0 & 16777216) != 0) { return rejectCode_; } else { return RejectCodeDefaultValue; } }
    set {
      _hasBits0 |= 16777216;
      rejectCode_ = value;
    }
  }
  /// <summary>Gets whether the "reject_code" field is set</summary>
  public bool HasRejectCode {
    get { return (_hasBits0 & 16777216) != 0; }
  }
  /// <summary>Clears the value of the "reject_code" field</summary>
  public void ClearRejectCode() {
    _hasBits0 &= ~16777216;
  }

  /// <summary>Field number for the "fill_counterparty" field.</summary>
  public const int FillCounterpartyFieldNumber = 31;
  private readonly static string FillCounterpartyDefaultValue = "";

  private string fillCounterparty_;
  public string FillCounterparty {
    // Same null-for-absent scheme as OrigClOrderId. Tag 250 = field 31 × 8 + 2, and because 250
    // exceeds 127 it is written as the two bytes (250, 1).
    get { return fillCounterparty_ ?? FillCounterpartyDefaultValue; }
    set {
      fillCounterparty_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "fill_counterparty" field is set</summary>
  public bool HasFillCounterparty {
    get { return fillCounterparty_ != null; }
  }
  /// <summary>Clears the value of the "fill_counterparty" field</summary>
  public void ClearFillCounterparty() {
    fillCounterparty_ = null;
  }

  /// <summary>Field number for the "route_cl_order_id" field.</summary>
  public const int RouteClOrderIdFieldNumber = 32;
  private readonly static string RouteClOrderIdDefaultValue = "";

  private string routeClOrderId_;
  public string RouteClOrderId {
    get { return routeClOrderId_ ?? RouteClOrderIdDefaultValue; }
    set {
      routeClOrderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "route_cl_order_id" field is set</summary>
  public bool HasRouteClOrderId {
    get { return routeClOrderId_ != null; }
  }
  /// <summary>Clears the value of the "route_cl_order_id" field</summary>
  public void ClearRouteClOrderId() {
    routeClOrderId_ = null;
  }

  /// <summary>Field number for the "text_message" field.</summary>
  public const int TextMessageFieldNumber = 33;
  private readonly static string TextMessageDefaultValue = "";

  private string textMessage_;
  public string TextMessage {
    get { return textMessage_ ?? TextMessageDefaultValue; }
    set {
      textMessage_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "text_message" field is set</summary>
  public bool HasTextMessage {
    get { return textMessage_ != null; }
  }
  /// <summary>Clears the value of the "text_message" field</summary>
  public void ClearTextMessage() {
    textMessage_ = null;
  }

  /// <summary>Field number for the "prev_good_thru_utc_time" field.</summary>
  public const int PrevGoodThruUtcTimeFieldNumber = 34;
  private readonly static long PrevGoodThruUtcTimeDefaultValue = 0L;

  private long prevGoodThruUtcTime_;
  [global::System.ObsoleteAttribute]
  public long PrevGoodThruUtcTime {
    // Obsolete time beside the Timestamp field prev_good_thru_utc_timestamp (number 41), with
    // presence in bit 33554432 (2^25) of _hasBits0. Both may be present at once, and they are
    // serialized independently.
    get { if ((_hasBits0 & 33554432) != 0) { return prevGoodThruUtcTime_; } else { return PrevGoodThruUtcTimeDefaultValue; } }
    set {
      _hasBits0 |= 33554432;
      prevGoodThruUtcTime_ = value;
    }
  }
  /// <summary>Gets whether the "prev_good_thru_utc_time" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasPrevGoodThruUtcTime {
    get { return (_hasBits0 & 33554432) != 0; }
  }
  /// <summary>Clears the value of the "prev_good_thru_utc_time" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearPrevGoodThruUtcTime() {
    _hasBits0 &= ~33554432;
  }

  /// <summary>Field number for the "prev_good_thru_utc_timestamp" field.</summary>
  public const int PrevGoodThruUtcTimestampFieldNumber = 41;
  /// <summary>
  /// Timestamp sub-message, null when absent. It is written under tag 330, which is field 41 × 8 +
  /// 2.
  /// </summary>
  private global::Google.Protobuf.WellKnownTypes.Timestamp prevGoodThruUtcTimestamp_;
  public global::Google.Protobuf.WellKnownTypes.Timestamp PrevGoodThruUtcTimestamp {
    get { return prevGoodThruUtcTimestamp_; }
    set {
      prevGoodThruUtcTimestamp_ = value;
    }
  }

  /// <summary>Field number for the "good_thru_utc_time" field.</summary>
  public const int GoodThruUtcTimeFieldNumber = 35;
  private readonly static long GoodThruUtcTimeDefaultValue = 0L;

  private long goodThruUtcTime_;
  [global::System.ObsoleteAttribute]
  public long GoodThruUtcTime {
    // Bit 67108864 (2^26) of _hasBits0. It sits beside the Timestamp field good_thru_utc_timestamp
    // (number 42), and neither field is derived from the other.
    get { if ((_hasBits0 & 67108864) != 0) { return goodThruUtcTime_; } else { return GoodThruUtcTimeDefaultValue; } }
    set {
      _hasBits0 |= 67108864;
      goodThruUtcTime_ = value;
    }
  }
  /// <summary>Gets whether the "good_thru_utc_time" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasGoodThruUtcTime {
    get { return (_hasBits0 & 67108864) != 0; }
  }
  /// <summary>Clears the value of the "good_thru_utc_time" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearGoodThruUtcTime() {
    _hasBits0 &= ~67108864;
  }

  /// <summary>Field number for the "good_thru_utc_timestamp" field.</summary>
  public const int GoodThruUtcTimestampFieldNumber = 42;
  private global::Google.Protobuf.WellKnownTypes.Timestamp goodThruUtcTimestamp_;
  public global::Google.Protobuf.WellKnownTypes.Timestamp GoodThruUtcTimestamp {
    get { return goodThruUtcTimestamp_; }
    set {
      goodThruUtcTimestamp_ = value;
    }
  }

  /// <summary>Field number for the "is_aggressive" field.</summary>
  public const int IsAggressiveFieldNumber = 64;
  private readonly static bool IsAggressiveDefaultValue = false;

  private bool isAggressive_;
  public bool IsAggressive {
    // Field 64, but tracked by bit 4 of _hasBits1. A bool always takes a single varint byte, which
    // is why CalculateSize adds 2 + 1 for it.
    get { if ((_hasBits1 & 4) != 0) { return isAggressive_; } else { return IsAggressiveDefaultValue; } }
    set {
      _hasBits1 |= 4;
      isAggressive_ = value;
    }
  }
  /// <summary>Gets whether the "is_aggressive" field is set</summary>
  public bool HasIsAggressive {
    get { return (_hasBits1 & 4) != 0; }
  }
  /// <summary>Clears the value of the "is_aggressive" field</summary>
  public void ClearIsAggressive() {
    _hasBits1 &= ~4;
  }

  /// <summary>Field number for the "client_regulatory_algorithm_id" field.</summary>
  public const int ClientRegulatoryAlgorithmIdFieldNumber = 36;
  private readonly static uint ClientRegulatoryAlgorithmIdDefaultValue = 0;

  private uint clientRegulatoryAlgorithmId_;
  public uint ClientRegulatoryAlgorithmId {
    // Bit 134217728 (2^27) of _hasBits0; tag 288 = field 36 × 8.
    get { if ((_hasBits0 & 134217728) != 0) { return clientRegulatoryAlgorithmId_; } else { return ClientRegulatoryAlgorithmIdDefaultValue; } }
    set {
      _hasBits0 |= 134217728;
      clientRegulatoryAlgorithmId_ = value;
    }
  }
  /// <summary>Gets whether the "client_regulatory_algorithm_id" field is set</summary>
  public bool HasClientRegulatoryAlgorithmId {
    get { return (_hasBits0 & 134217728) != 0; }
  }
  /// <summary>Clears the value of the "client_regulatory_algorithm_id" field</summary>
  public void ClearClientRegulatoryAlgorithmId() {
    _hasBits0 &= ~134217728;
  }

  /// <summary>Field number for the "effective_regulatory_algorithm_id" field.</summary>
  public const int EffectiveRegulatoryAlgorithmIdFieldNumber = 37;
  private readonly static uint EffectiveRegulatoryAlgorithmIdDefaultValue = 0;

  private uint effectiveRegulatoryAlgorithmId_;
  public uint EffectiveRegulatoryAlgorithmId {
    // Bit 268435456 (2^28) of _hasBits0; tag 296 = field 37 × 8.
    get { if ((_hasBits0 & 268435456) != 0) { return effectiveRegulatoryAlgorithmId_; } else { return EffectiveRegulatoryAlgorithmIdDefaultValue; } }
    set {
      _hasBits0 |= 268435456;
      effectiveRegulatoryAlgorithmId_ = value;
    }
  }
  /// <summary>Gets whether the "effective_regulatory_algorithm_id" field is set</summary>
  public bool HasEffectiveRegulatoryAlgorithmId {
    get { return (_hasBits0 & 268435456) != 0; }
  }
  /// <summary>Clears the value of the "effective_regulatory_algorithm_id" field</summary>
  public void ClearEffectiveRegulatoryAlgorithmId() {
    _hasBits0 &= ~268435456;
  }

  /// <summary>Field number for the "mifid_algorithm_id" field.</summary>
  public const int MifidAlgorithmIdFieldNumber = 43;
  private readonly static string MifidAlgorithmIdDefaultValue = "";

  private string mifidAlgorithmId_;
  public string MifidAlgorithmId {
    // Null-for-absent string under field 43, whose tag 346 is written as (218, 2): 346 & 127 = 90,
    // plus the continuation bit gives 218, and 346 >> 7 = 2.
    get { return mifidAlgorithmId_ ?? MifidAlgorithmIdDefaultValue; }
    set {
      mifidAlgorithmId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "mifid_algorithm_id" field is set</summary>
  public bool HasMifidAlgorithmId {
    get { return mifidAlgorithmId_ != null; }
  }
  /// <summary>Clears the value of the "mifid_algorithm_id" field</summary>
  public void ClearMifidAlgorithmId() {
    mifidAlgorithmId_ = null;
  }

  /// <summary>Field number for the "mifid_algorithm_id_type" field.</summary>
  public const int MifidAlgorithmIdTypeFieldNumber = 44;
  private readonly static uint MifidAlgorithmIdTypeDefaultValue = 0;

  private uint mifidAlgorithmIdType_;
  public uint MifidAlgorithmIdType {
    // Bit 536870912 (2^29) of _hasBits0; tag 352 = field 44 × 8.
    get { if ((_hasBits0 & 536870912) != 0) { return mifidAlgorithmIdType_; } else { return MifidAlgorithmIdTypeDefaultValue; } }
    set {
      _hasBits0 |= 536870912;
      mifidAlgorithmIdType_ = value;
    }
  }
  /// <summary>Gets whether the "mifid_algorithm_id_type" field is set</summary>
  public bool HasMifidAlgorithmIdType {
    get { return (_hasBits0 & 536870912) != 0; }
  }
  /// <summary>Clears the value of the "mifid_algorithm_id_type" field</summary>
  public void ClearMifidAlgorithmIdType() {
    _hasBits0 &= ~536870912;
  }

  /// <summary>Field number for the "mifid_applied_algorithm_id" field.</summary>
  public const int MifidAppliedAlgorithmIdFieldNumber = 45;
  private readonly static string MifidAppliedAlgorithmIdDefaultValue = "";

  private string mifidAppliedAlgorithmId_;
  public string MifidAppliedAlgorithmId {
    get { return mifidAppliedAlgorithmId_ ?? MifidAppliedAlgorithmIdDefaultValue; }
    set {
      mifidAppliedAlgorithmId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "mifid_applied_algorithm_id" field is set</summary>
  public bool HasMifidAppliedAlgorithmId {
    get { return mifidAppliedAlgorithmId_ != null; }
  }
  /// <summary>Clears the value of the "mifid_applied_algorithm_id" field</summary>
  public void ClearMifidAppliedAlgorithmId() {
    mifidAppliedAlgorithmId_ = null;
  }

  /// <summary>Field number for the "mifid_applied_algorithm_id_type" field.</summary>
  public const int MifidAppliedAlgorithmIdTypeFieldNumber = 46;
  private readonly static uint MifidAppliedAlgorithmIdTypeDefaultValue = 0;

  private uint mifidAppliedAlgorithmIdType_;
  public uint MifidAppliedAlgorithmIdType {
    // Bit 1073741824 (2^30) of _hasBits0, the last bit below the sign bit; tag 368 = field 46 × 8.
    get { if ((_hasBits0 & 1073741824) != 0) { return mifidAppliedAlgorithmIdType_; } else { return MifidAppliedAlgorithmIdTypeDefaultValue; } }
    set {
      _hasBits0 |= 1073741824;
      mifidAppliedAlgorithmIdType_ = value;
    }
  }
  /// <summary>Gets whether the "mifid_applied_algorithm_id_type" field is set</summary>
  public bool HasMifidAppliedAlgorithmIdType {
    get { return (_hasBits0 & 1073741824) != 0; }
  }
  /// <summary>Clears the value of the "mifid_applied_algorithm_id_type" field</summary>
  public void ClearMifidAppliedAlgorithmIdType() {
    _hasBits0 &= ~1073741824;
  }

  /// <summary>Field number for the "mifid_execution_decision" field.</summary>
  public const int MifidExecutionDecisionFieldNumber = 47;
  private readonly static string MifidExecutionDecisionDefaultValue = "";

  private string mifidExecutionDecision_;
  public string MifidExecutionDecision {
    // String field 47, tag 378 written as (250, 2). Its bool companion
    // MifidExecutionDecisionIsAlgo has separate presence, so either can be set alone.
    get { return mifidExecutionDecision_ ?? MifidExecutionDecisionDefaultValue; }
    set {
      mifidExecutionDecision_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "mifid_execution_decision" field is set</summary>
  public bool HasMifidExecutionDecision {
    get { return mifidExecutionDecision_ != null; }
  }
  /// <summary>Clears the value of the "mifid_execution_decision" field</summary>
  public void ClearMifidExecutionDecision() {
    mifidExecutionDecision_ = null;
  }

  /// <summary>Field number for the "mifid_execution_decision_is_algo" field.</summary>
  public const int MifidExecutionDecisionIsAlgoFieldNumber = 67;
  private readonly static bool MifidExecutionDecisionIsAlgoDefaultValue = false;

  private bool mifidExecutionDecisionIsAlgo_;
  public bool MifidExecutionDecisionIsAlgo {
    // Bit 16 of _hasBits1. It is field 67, so although it is declared here it is written near the
    // end, after TradeMatchId, under tag 536.
    get { if ((_hasBits1 & 16) != 0) { return mifidExecutionDecisionIsAlgo_; } else { return MifidExecutionDecisionIsAlgoDefaultValue; } }
    set {
      _hasBits1 |= 16;
      mifidExecutionDecisionIsAlgo_ = value;
    }
  }
  /// <summary>Gets whether the "mifid_execution_decision_is_algo" field is set</summary>
  public bool HasMifidExecutionDecisionIsAlgo {
    get { return (_hasBits1 & 16) != 0; }
  }
  /// <summary>Clears the value of the "mifid_execution_decision_is_algo" field</summary>
  public void ClearMifidExecutionDecisionIsAlgo() {
    _hasBits1 &= ~16;
  }

  /// <summary>Field number for the "open_close_effect" field.</summary>
  public const int OpenCloseEffectFieldNumber = 48;
  private readonly static uint OpenCloseEffectDefaultValue = 0;

  private uint openCloseEffect_;
  public uint OpenCloseEffect {
    // Uses the sign bit of _hasBits0, written as the int literal -2147483648 (int.MinValue). The
    // test still works because any non-zero result of the & means set, even though that result is
    // negative.
    get { if ((_hasBits0 & -2147483648) != 0) { return openCloseEffect_; } else { return OpenCloseEffectDefaultValue; } }
    set {
      _hasBits0 |= -2147483648;
      openCloseEffect_ = value;
    }
  }
  /// <summary>Gets whether the "open_close_effect" field is set</summary>
  public bool HasOpenCloseEffect {
    get { return (_hasBits0 & -2147483648) != 0; }
  }
  /// <summary>Clears the value of the "open_close_effect" field</summary>
  public void ClearOpenCloseEffect() {
    // ~(-2147483648) is 0x7FFFFFFF, so this clears only the sign bit and leaves the other 31
    // presence bits unchanged.
    _hasBits0 &= ~-2147483648;
  }

  /// <summary>Field number for the "speculation_type" field.</summary>
  public const int SpeculationTypeFieldNumber = 49;
  private readonly static uint SpeculationTypeDefaultValue = 0;

  private uint speculationType_;
  public uint SpeculationType {
    // Bit 1 of _hasBits1; tag 392 = field 49 × 8.
    get { if ((_hasBits1 & 1) != 0) { return speculationType_; } else { return SpeculationTypeDefaultValue; } }
    set {
      _hasBits1 |= 1;
      speculationType_ = value;
    }
  }
  /// <summary>Gets whether the "speculation_type" field is set</summary>
  public bool HasSpeculationType {
    get { return (_hasBits1 & 1) != 0; }
  }
  /// <summary>Clears the value of the "speculation_type" field</summary>
  public void ClearSpeculationType() {
    _hasBits1 &= ~1;
  }

  /// <summary>Field number for the "fill_commission" field.</summary>
  public const int FillCommissionFieldNumber = 60;
  /// <summary>
  /// Commission sub-message; absent while null. MergeFrom merges into it field by field, and
  /// InternalMergeFrom creates it on the first tag 482 (field 60 × 8 + 2).
  /// </summary>
  private global::Order2.Commission fillCommission_;
  public global::Order2.Commission FillCommission {
    get { return fillCommission_; }
    set {
      fillCommission_ = value;
    }
  }

  /// <summary>Field number for the "mifid_investment_decision" field.</summary>
  public const int MifidInvestmentDecisionFieldNumber = 61;
  private readonly static string MifidInvestmentDecisionDefaultValue = "";

  private string mifidInvestmentDecision_;
  public string MifidInvestmentDecision {
    get { return mifidInvestmentDecision_ ?? MifidInvestmentDecisionDefaultValue; }
    set {
      mifidInvestmentDecision_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "mifid_investment_decision" field is set</summary>
  public bool HasMifidInvestmentDecision {
    get { return mifidInvestmentDecision_ != null; }
  }
  /// <summary>Clears the value of the "mifid_investment_decision" field</summary>
  public void ClearMifidInvestmentDecision() {
    mifidInvestmentDecision_ = null;
  }

  /// <summary>Field number for the "mifid_investment_decision_is_algo" field.</summary>
  public const int MifidInvestmentDecisionIsAlgoFieldNumber = 62;
  private readonly static bool MifidInvestmentDecisionIsAlgoDefaultValue = false;

  private bool mifidInvestmentDecisionIsAlgo_;
  public bool MifidInvestmentDecisionIsAlgo {
    // Bit 2 of _hasBits1. It sits beside the string MifidInvestmentDecision, but the two have
    // separate presence, so either can be set alone.
    get { if ((_hasBits1 & 2) != 0) { return mifidInvestmentDecisionIsAlgo_; } else { return MifidInvestmentDecisionIsAlgoDefaultValue; } }
    set {
      _hasBits1 |= 2;
      mifidInvestmentDecisionIsAlgo_ = value;
    }
  }
  /// <summary>Gets whether the "mifid_investment_decision_is_algo" field is set</summary>
  public bool HasMifidInvestmentDecisionIsAlgo {
    get { return (_hasBits1 & 2) != 0; }
  }
  /// <summary>Clears the value of the "mifid_investment_decision_is_algo" field</summary>
  public void ClearMifidInvestmentDecisionIsAlgo() {
    _hasBits1 &= ~2;
  }

  /// <summary>Field number for the "execution_source_code" field.</summary>
  public const int ExecutionSourceCodeFieldNumber = 63;
  private readonly static string ExecutionSourceCodeDefaultValue = "";

  private string executionSourceCode_;
  public string ExecutionSourceCode {
    // String field 63, tag 506 written as (250, 3); null means absent, and the getter returns an
    // empty string then.
    get { return executionSourceCode_ ?? ExecutionSourceCodeDefaultValue; }
    set {
      executionSourceCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "execution_source_code" field is set</summary>
  public bool HasExecutionSourceCode {
    get { return executionSourceCode_ != null; }
  }
  /// <summary>Clears the value of the "execution_source_code" field</summary>
  public void ClearExecutionSourceCode() {
    executionSourceCode_ = null;
  }

  /// <summary>Field number for the "is_automated" field.</summary>
  public const int IsAutomatedFieldNumber = 65;
  private readonly static bool IsAutomatedDefaultValue = false;

  private bool isAutomated_;
  public bool IsAutomated {
    // Bit 8 of _hasBits1; tag 520 = field 65 × 8.
    get { if ((_hasBits1 & 8) != 0) { return isAutomated_; } else { return IsAutomatedDefaultValue; } }
    set {
      _hasBits1 |= 8;
      isAutomated_ = value;
    }
  }
  /// <summary>Gets whether the "is_automated" field is set</summary>
  public bool HasIsAutomated {
    get { return (_hasBits1 & 8) != 0; }
  }
  /// <summary>Clears the value of the "is_automated" field</summary>
  public void ClearIsAutomated() {
    _hasBits1 &= ~8;
  }

  /// <summary>Field number for the "trade_match_id" field.</summary>
  public const int TradeMatchIdFieldNumber = 66;
  private readonly static string TradeMatchIdDefaultValue = "";

  private string tradeMatchId_;
  public string TradeMatchId {
    // String field 66, tag 530 written as (146, 4): 530 & 127 = 18, plus 128 gives 146, and 530 >>
    // 7 = 4.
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

  /// <summary>Field number for the "fill_care_order_request_id" field.</summary>
  public const int FillCareOrderRequestIdFieldNumber = 68;
  private readonly static string FillCareOrderRequestIdDefaultValue = "";

  private string fillCareOrderRequestId_;
  public string FillCareOrderRequestId {
    // String field 68 under tag 546, written as (162, 4); it follows the same null-for-absent rule
    // as the other strings.
    get { return fillCareOrderRequestId_ ?? FillCareOrderRequestIdDefaultValue; }
    set {
      fillCareOrderRequestId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "fill_care_order_request_id" field is set</summary>
  public bool HasFillCareOrderRequestId {
    get { return fillCareOrderRequestId_ != null; }
  }
  /// <summary>Clears the value of the "fill_care_order_request_id" field</summary>
  public void ClearFillCareOrderRequestId() {
    fillCareOrderRequestId_ = null;
  }

  /// <summary>Field number for the "username" field.</summary>
  public const int UsernameFieldNumber = 69;
  private readonly static string UsernameDefaultValue = "";

  private string username_;
  public string Username {
    // String field 69 under tag 554, written as (170, 4). The setter rejects null, and
    // ClearUsername removes the value.
    get { return username_ ?? UsernameDefaultValue; }
    set {
      username_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "username" field is set</summary>
  public bool HasUsername {
    get { return username_ != null; }
  }
  /// <summary>Clears the value of the "username" field</summary>
  public void ClearUsername() {
    username_ = null;
  }

  /// <summary>Field number for the "prev_extended_side" field.</summary>
  public const int PrevExtendedSideFieldNumber = 71;
  private readonly static uint PrevExtendedSideDefaultValue = 0;

  private uint prevExtendedSide_;
  public uint PrevExtendedSide {
    // Bit 64 of _hasBits1; tag 568 = field 71 × 8.
    get { if ((_hasBits1 & 64) != 0) { return prevExtendedSide_; } else { return PrevExtendedSideDefaultValue; } }
    set {
      _hasBits1 |= 64;
      prevExtendedSide_ = value;
    }
  }
  /// <summary>Gets whether the "prev_extended_side" field is set</summary>
  public bool HasPrevExtendedSide {
    get { return (_hasBits1 & 64) != 0; }
  }
  /// <summary>Clears the value of the "prev_extended_side" field</summary>
  public void ClearPrevExtendedSide() {
    _hasBits1 &= ~64;
  }

  /// <summary>Field number for the "extended_side" field.</summary>
  public const int ExtendedSideFieldNumber = 72;
  private readonly static uint ExtendedSideDefaultValue = 0;

  private uint extendedSide_;
  public uint ExtendedSide {
    // Bit 128 of _hasBits1, the highest bit in use in that mask; bits above 128 are free.
    get { if ((_hasBits1 & 128) != 0) { return extendedSide_; } else { return ExtendedSideDefaultValue; } }
    set {
      _hasBits1 |= 128;
      extendedSide_ = value;
    }
  }
  /// <summary>Gets whether the "extended_side" field is set</summary>
  public bool HasExtendedSide {
    get { return (_hasBits1 & 128) != 0; }
  }
  /// <summary>Clears the value of the "extended_side" field</summary>
  public void ClearExtendedSide() {
    _hasBits1 &= ~128;
  }

  /// <summary>Field number for the "prev_locate_id" field.</summary>
  public const int PrevLocateIdFieldNumber = 73;
  private readonly static string PrevLocateIdDefaultValue = "";

  private string prevLocateId_;
  public string PrevLocateId {
    // String field 73, tag 586 written as (202, 4); it is independent of LocateId, and either can
    // be present without the other.
    get { return prevLocateId_ ?? PrevLocateIdDefaultValue; }
    set {
      prevLocateId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "prev_locate_id" field is set</summary>
  public bool HasPrevLocateId {
    get { return prevLocateId_ != null; }
  }
  /// <summary>Clears the value of the "prev_locate_id" field</summary>
  public void ClearPrevLocateId() {
    prevLocateId_ = null;
  }

  /// <summary>Field number for the "locate_id" field.</summary>
  public const int LocateIdFieldNumber = 74;
  private readonly static string LocateIdDefaultValue = "";

  private string locateId_;
  public string LocateId {
    // Last field in the class, number 74. Its tag 594 = 74 × 8 + 2 is written as (210, 4).
    get { return locateId_ ?? LocateIdDefaultValue; }
    set {
      locateId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "locate_id" field is set</summary>
  public bool HasLocateId {
    get { return locateId_ != null; }
  }
  /// <summary>Clears the value of the "locate_id" field</summary>
  public void ClearLocateId() {
    locateId_ = null;
  }

  /// <summary>
  /// Forwards to the typed overload. A null argument, or one of another type, becomes null through
  /// the as cast and yields false there.
  /// </summary>
  public override bool Equals(object other) {
    return Equals(other as TransactionStatus);
  }

  /// <summary>
  /// Value equality over every field in declaration order, returning false at the first difference.
  /// Reference identity is checked first, so comparing a message with itself skips the field walk.
  /// </summary>
  public bool Equals(TransactionStatus other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Scalars compare through their getters, so an absent field compares as its default: a message
    // with Status unset equals one with Status set to 0.
    if (Status != other.Status) return false;
    if (TransId != other.TransId) return false;
    if (TransUtcTime != other.TransUtcTime) return false;
    // object.Equals handles nulls: two absent timestamps are equal, absent against present is
    // unequal, and otherwise the Timestamp's own Equals decides.
    if (!object.Equals(TransUtcTimestamp, other.TransUtcTimestamp)) return false;
    if (RefTransId != other.RefTransId) return false;
    // C# string != compares contents ordinally. An absent string reads as empty, so it equals an
    // explicitly set empty string.
    if (OrigClOrderId != other.OrigClOrderId) return false;
    if (ClOrderId != other.ClOrderId) return false;
    if (Uint32FillQty != other.Uint32FillQty) return false;
    if (!object.Equals(FillQty, other.FillQty)) return false;
    if (ScaledFillPrice != other.ScaledFillPrice) return false;
    // Compares the doubles by bit pattern, so two NaNs with identical bits match while 0.0 and
    // -0.0 do not, unlike the == operator.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(CorrectFillPrice, other.CorrectFillPrice)) return false;
    // RepeatedField.Equals compares the counts and then the elements in order, so the same trades
    // in a different order make the messages unequal.
    if(!trades_.Equals(other.trades_)) return false;
    if(!strategyLegFills_.Equals(other.strategyLegFills_)) return false;
    if (!object.Equals(SyntheticHang, other.SyntheticHang)) return false;
    if (Uint32PrevOrderQty != other.Uint32PrevOrderQty) return false;
    if (!object.Equals(PrevOrderQty, other.PrevOrderQty)) return false;
    if (Uint32OrderQty != other.Uint32OrderQty) return false;
    if (!object.Equals(OrderQty, other.OrderQty)) return false;
    if (ScaledPrevLimitPrice != other.ScaledPrevLimitPrice) return false;
    if (ScaledLimitPrice != other.ScaledLimitPrice) return false;
    if (ScaledPrevStopPrice != other.ScaledPrevStopPrice) return false;
    if (ScaledStopPrice != other.ScaledStopPrice) return false;
    if (Uint32PrevVisibleQty != other.Uint32PrevVisibleQty) return false;
    if (!object.Equals(PrevVisibleQty, other.PrevVisibleQty)) return false;
    if (Uint32VisibleQty != other.Uint32VisibleQty) return false;
    if (!object.Equals(VisibleQty, other.VisibleQty)) return false;
    if (Uint32PrevMinVisibleQty != other.Uint32PrevMinVisibleQty) return false;
    if (!object.Equals(PrevMinVisibleQty, other.PrevMinVisibleQty)) return false;
    if (Uint32MinVisibleQty != other.Uint32MinVisibleQty) return false;
    if (!object.Equals(MinVisibleQty, other.MinVisibleQty)) return false;
    if (Uint32PrevFillQty != other.Uint32PrevFillQty) return false;
    if (!object.Equals(PrevFillQty, other.PrevFillQty)) return false;
    if (ScaledPrevFillPrice != other.ScaledPrevFillPrice) return false;
    if (PrevOrderType != other.PrevOrderType) return false;
    if (OrderType != other.OrderType) return false;
    if(!prevExecInstructions_.Equals(other.prevExecInstructions_)) return false;
    if(!execInstructions_.Equals(other.execInstructions_)) return false;
    if (PrevDuration != other.PrevDuration) return false;
    if (Duration != other.Duration) return false;
    if (PrevGoodThruDate != other.PrevGoodThruDate) return false;
    if (GoodThruDate != other.GoodThruDate) return false;
    if (RejectCode != other.RejectCode) return false;
    if (FillCounterparty != other.FillCounterparty) return false;
    if (RouteClOrderId != other.RouteClOrderId) return false;
    if (TextMessage != other.TextMessage) return false;
    if (PrevGoodThruUtcTime != other.PrevGoodThruUtcTime) return false;
    if (!object.Equals(PrevGoodThruUtcTimestamp, other.PrevGoodThruUtcTimestamp)) return false;
    if (GoodThruUtcTime != other.GoodThruUtcTime) return false;
    if (!object.Equals(GoodThruUtcTimestamp, other.GoodThruUtcTimestamp)) return false;
    if (IsAggressive != other.IsAggressive) return false;
    if (ClientRegulatoryAlgorithmId != other.ClientRegulatoryAlgorithmId) return false;
    if (EffectiveRegulatoryAlgorithmId != other.EffectiveRegulatoryAlgorithmId) return false;
    if (MifidAlgorithmId != other.MifidAlgorithmId) return false;
    if (MifidAlgorithmIdType != other.MifidAlgorithmIdType) return false;
    if (MifidAppliedAlgorithmId != other.MifidAppliedAlgorithmId) return false;
    if (MifidAppliedAlgorithmIdType != other.MifidAppliedAlgorithmIdType) return false;
    if (MifidExecutionDecision != other.MifidExecutionDecision) return false;
    if (MifidExecutionDecisionIsAlgo != other.MifidExecutionDecisionIsAlgo) return false;
    if (OpenCloseEffect != other.OpenCloseEffect) return false;
    if (SpeculationType != other.SpeculationType) return false;
    if (!object.Equals(FillCommission, other.FillCommission)) return false;
    if (MifidInvestmentDecision != other.MifidInvestmentDecision) return false;
    if (MifidInvestmentDecisionIsAlgo != other.MifidInvestmentDecisionIsAlgo) return false;
    if (ExecutionSourceCode != other.ExecutionSourceCode) return false;
    if (IsAutomated != other.IsAutomated) return false;
    if (TradeMatchId != other.TradeMatchId) return false;
    if (FillCareOrderRequestId != other.FillCareOrderRequestId) return false;
    if (Username != other.Username) return false;
    if (PrevExtendedSide != other.PrevExtendedSide) return false;
    if (ExtendedSide != other.ExtendedSide) return false;
    if (PrevLocateId != other.PrevLocateId) return false;
    if (LocateId != other.LocateId) return false;
    // Unknown fields must match too; the static object.Equals treats two null sets as equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Starts at 1 and XORs in the hash of each present field, so the result does not depend on the
  /// order in which fields are combined.
  /// </summary>
  public override int GetHashCode() {
    int hash = 1;
    // Scalars contribute only while their presence bit is set, and strings and sub-messages only
    // while non-null, so absent fields leave the hash unchanged.
    if (HasStatus) hash ^= Status.GetHashCode();
    if (HasTransId) hash ^= TransId.GetHashCode();
    if (HasTransUtcTime) hash ^= TransUtcTime.GetHashCode();
    if (transUtcTimestamp_ != null) hash ^= TransUtcTimestamp.GetHashCode();
    if (HasRefTransId) hash ^= RefTransId.GetHashCode();
    if (HasOrigClOrderId) hash ^= OrigClOrderId.GetHashCode();
    if (HasClOrderId) hash ^= ClOrderId.GetHashCode();
    if (HasUint32FillQty) hash ^= Uint32FillQty.GetHashCode();
    if (fillQty_ != null) hash ^= FillQty.GetHashCode();
    if (HasScaledFillPrice) hash ^= ScaledFillPrice.GetHashCode();
    // Hashes the double with the same bitwise comparer Equals uses, so NaN and signed-zero
    // handling agree between the two methods.
    if (HasCorrectFillPrice) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(CorrectFillPrice);
    // Repeated lists are hashed every time, even when empty, since they have no presence state.
    hash ^= trades_.GetHashCode();
    hash ^= strategyLegFills_.GetHashCode();
    if (syntheticHang_ != null) hash ^= SyntheticHang.GetHashCode();
    if (HasUint32PrevOrderQty) hash ^= Uint32PrevOrderQty.GetHashCode();
    if (prevOrderQty_ != null) hash ^= PrevOrderQty.GetHashCode();
    if (HasUint32OrderQty) hash ^= Uint32OrderQty.GetHashCode();
    if (orderQty_ != null) hash ^= OrderQty.GetHashCode();
    if (HasScaledPrevLimitPrice) hash ^= ScaledPrevLimitPrice.GetHashCode();
    if (HasScaledLimitPrice) hash ^= ScaledLimitPrice.GetHashCode();
    if (HasScaledPrevStopPrice) hash ^= ScaledPrevStopPrice.GetHashCode();
    if (HasScaledStopPrice) hash ^= ScaledStopPrice.GetHashCode();
    if (HasUint32PrevVisibleQty) hash ^= Uint32PrevVisibleQty.GetHashCode();
    if (prevVisibleQty_ != null) hash ^= PrevVisibleQty.GetHashCode();
    if (HasUint32VisibleQty) hash ^= Uint32VisibleQty.GetHashCode();
    if (visibleQty_ != null) hash ^= VisibleQty.GetHashCode();
    if (HasUint32PrevMinVisibleQty) hash ^= Uint32PrevMinVisibleQty.GetHashCode();
    if (prevMinVisibleQty_ != null) hash ^= PrevMinVisibleQty.GetHashCode();
    if (HasUint32MinVisibleQty) hash ^= Uint32MinVisibleQty.GetHashCode();
    if (minVisibleQty_ != null) hash ^= MinVisibleQty.GetHashCode();
    if (HasUint32PrevFillQty) hash ^= Uint32PrevFillQty.GetHashCode();
    if (prevFillQty_ != null) hash ^= PrevFillQty.GetHashCode();
    if (HasScaledPrevFillPrice) hash ^= ScaledPrevFillPrice.GetHashCode();
    if (HasPrevOrderType) hash ^= PrevOrderType.GetHashCode();
    if (HasOrderType) hash ^= OrderType.GetHashCode();
    hash ^= prevExecInstructions_.GetHashCode();
    hash ^= execInstructions_.GetHashCode();
    if (HasPrevDuration) hash ^= PrevDuration.GetHashCode();
    if (HasDuration) hash ^= Duration.GetHashCode();
    if (HasPrevGoodThruDate) hash ^= PrevGoodThruDate.GetHashCode();
    if (HasGoodThruDate) hash ^= GoodThruDate.GetHashCode();
    if (HasRejectCode) hash ^= RejectCode.GetHashCode();
    if (HasFillCounterparty) hash ^= FillCounterparty.GetHashCode();
    if (HasRouteClOrderId) hash ^= RouteClOrderId.GetHashCode();
    if (HasTextMessage) hash ^= TextMessage.GetHashCode();
    if (HasPrevGoodThruUtcTime) hash ^= PrevGoodThruUtcTime.GetHashCode();
    if (prevGoodThruUtcTimestamp_ != null) hash ^= PrevGoodThruUtcTimestamp.GetHashCode();
    if (HasGoodThruUtcTime) hash ^= GoodThruUtcTime.GetHashCode();
    if (goodThruUtcTimestamp_ != null) hash ^= GoodThruUtcTimestamp.GetHashCode();
    if (HasIsAggressive) hash ^= IsAggressive.GetHashCode();
    if (HasClientRegulatoryAlgorithmId) hash ^= ClientRegulatoryAlgorithmId.GetHashCode();
    if (HasEffectiveRegulatoryAlgorithmId) hash ^= EffectiveRegulatoryAlgorithmId.GetHashCode();
    if (HasMifidAlgorithmId) hash ^= MifidAlgorithmId.GetHashCode();
    if (HasMifidAlgorithmIdType) hash ^= MifidAlgorithmIdType.GetHashCode();
    if (HasMifidAppliedAlgorithmId) hash ^= MifidAppliedAlgorithmId.GetHashCode();
    if (HasMifidAppliedAlgorithmIdType) hash ^= MifidAppliedAlgorithmIdType.GetHashCode();
    if (HasMifidExecutionDecision) hash ^= MifidExecutionDecision.GetHashCode();
    if (HasMifidExecutionDecisionIsAlgo) hash ^= MifidExecutionDecisionIsAlgo.GetHashCode();
    if (HasOpenCloseEffect) hash ^= OpenCloseEffect.GetHashCode();
    if (HasSpeculationType) hash ^= SpeculationType.GetHashCode();
    if (fillCommission_ != null) hash ^= FillCommission.GetHashCode();
    if (HasMifidInvestmentDecision) hash ^= MifidInvestmentDecision.GetHashCode();
    if (HasMifidInvestmentDecisionIsAlgo) hash ^= MifidInvestmentDecisionIsAlgo.GetHashCode();
    if (HasExecutionSourceCode) hash ^= ExecutionSourceCode.GetHashCode();
    if (HasIsAutomated) hash ^= IsAutomated.GetHashCode();
    if (HasTradeMatchId) hash ^= TradeMatchId.GetHashCode();
    if (HasFillCareOrderRequestId) hash ^= FillCareOrderRequestId.GetHashCode();
    if (HasUsername) hash ^= Username.GetHashCode();
    if (HasPrevExtendedSide) hash ^= PrevExtendedSide.GetHashCode();
    if (HasExtendedSide) hash ^= ExtendedSide.GetHashCode();
    if (HasPrevLocateId) hash ^= PrevLocateId.GetHashCode();
    if (HasLocateId) hash ^= LocateId.GetHashCode();
    // Unknown fields are included only once the set exists, matching the null check in
    // InternalWriteTo and CalculateSize.
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  /// <summary>
  /// Returns the JSON diagnostic form. The DebuggerDisplay attribute on the class shows the same
  /// text, and it is built through reflection over Descriptor.
  /// </summary>
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Public entry point for serializing to a CodedOutputStream. WriteRawMessage hands the work to
  /// InternalWriteTo through the IBufferMessage interface.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  /// <summary>
  /// Writes each present field in ascending field-number order, from field 1 to field 74, then any
  /// unknown fields. Absent fields are skipped entirely, so a freshly constructed message writes
  /// zero bytes. Tag bytes are constants in varint form, each equal to field number × 8 plus wire
  /// type, and CalculateSize must add the same byte counts.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasStatus) {
      // Tag 8 = field 1 × 8 + wire type 0 (varint); one byte, because it is below 128.
      output.WriteRawTag(8);
      output.WriteUInt32(Status);
    }
    if (HasTransId) {
      output.WriteRawTag(16);
      output.WriteUInt64(TransId);
    }
    if (HasTransUtcTime) {
      output.WriteRawTag(24);
      // WriteSInt64 applies zigzag encoding, so a negative time such as -5 is sent as 9 rather
      // than as a ten-byte varint.
      output.WriteSInt64(TransUtcTime);
    }
    if (HasRefTransId) {
      output.WriteRawTag(32);
      output.WriteUInt64(RefTransId);
    }
    if (HasOrigClOrderId) {
      output.WriteRawTag(42);
      output.WriteString(OrigClOrderId);
    }
    if (HasClOrderId) {
      output.WriteRawTag(50);
      output.WriteString(ClOrderId);
    }
    if (HasUint32FillQty) {
      output.WriteRawTag(56);
      output.WriteUInt32(Uint32FillQty);
    }
    if (HasScaledFillPrice) {
      output.WriteRawTag(64);
      output.WriteSInt64(ScaledFillPrice);
    }
    // Each trade is written with its own tag 74 and length prefix, and an empty list writes
    // nothing. The call sits between fields 8 and 10 to keep the output in field-number order.
    trades_.WriteTo(ref output, _repeated_trades_codec);
    if (HasUint32PrevOrderQty) {
      output.WriteRawTag(80);
      output.WriteUInt32(Uint32PrevOrderQty);
    }
    if (HasUint32OrderQty) {
      output.WriteRawTag(88);
      output.WriteUInt32(Uint32OrderQty);
    }
    if (HasScaledPrevLimitPrice) {
      output.WriteRawTag(96);
      output.WriteSInt64(ScaledPrevLimitPrice);
    }
    if (HasScaledLimitPrice) {
      output.WriteRawTag(104);
      output.WriteSInt64(ScaledLimitPrice);
    }
    if (HasScaledPrevStopPrice) {
      output.WriteRawTag(112);
      output.WriteSInt64(ScaledPrevStopPrice);
    }
    if (HasScaledStopPrice) {
      output.WriteRawTag(120);
      output.WriteSInt64(ScaledStopPrice);
    }
    if (HasUint32PrevVisibleQty) {
      // Field 16 gives tag 128, which needs two varint bytes: 128 & 127 = 0 with the continuation
      // bit set gives 128, then 128 >> 7 = 1.
      output.WriteRawTag(128, 1);
      output.WriteUInt32(Uint32PrevVisibleQty);
    }
    if (HasUint32VisibleQty) {
      output.WriteRawTag(136, 1);
      output.WriteUInt32(Uint32VisibleQty);
    }
    if (HasUint32PrevMinVisibleQty) {
      output.WriteRawTag(144, 1);
      output.WriteUInt32(Uint32PrevMinVisibleQty);
    }
    if (HasUint32MinVisibleQty) {
      output.WriteRawTag(152, 1);
      output.WriteUInt32(Uint32MinVisibleQty);
    }
    if (HasUint32PrevFillQty) {
      output.WriteRawTag(160, 1);
      output.WriteUInt32(Uint32PrevFillQty);
    }
    if (HasScaledPrevFillPrice) {
      output.WriteRawTag(168, 1);
      output.WriteSInt64(ScaledPrevFillPrice);
    }
    if (HasPrevOrderType) {
      output.WriteRawTag(176, 1);
      output.WriteUInt32(PrevOrderType);
    }
    if (HasOrderType) {
      output.WriteRawTag(184, 1);
      output.WriteUInt32(OrderType);
    }
    // Both instruction lists use their unpacked codecs and emit one tag per element; an empty list
    // emits nothing.
    prevExecInstructions_.WriteTo(ref output, _repeated_prevExecInstructions_codec);
    execInstructions_.WriteTo(ref output, _repeated_execInstructions_codec);
    if (HasPrevDuration) {
      output.WriteRawTag(208, 1);
      output.WriteUInt32(PrevDuration);
    }
    if (HasDuration) {
      output.WriteRawTag(216, 1);
      output.WriteUInt32(Duration);
    }
    if (HasPrevGoodThruDate) {
      output.WriteRawTag(224, 1);
      output.WriteSInt64(PrevGoodThruDate);
    }
    if (HasGoodThruDate) {
      output.WriteRawTag(232, 1);
      output.WriteSInt64(GoodThruDate);
    }
    if (HasRejectCode) {
      output.WriteRawTag(240, 1);
      output.WriteUInt32(RejectCode);
    }
    if (HasFillCounterparty) {
      // (250, 1) encodes tag 250 for field 31. The string's byte length is written before its
      // UTF-8 bytes.
      output.WriteRawTag(250, 1);
      output.WriteString(FillCounterparty);
    }
    if (HasRouteClOrderId) {
      output.WriteRawTag(130, 2);
      output.WriteString(RouteClOrderId);
    }
    if (HasTextMessage) {
      output.WriteRawTag(138, 2);
      output.WriteString(TextMessage);
    }
    if (HasPrevGoodThruUtcTime) {
      output.WriteRawTag(144, 2);
      output.WriteSInt64(PrevGoodThruUtcTime);
    }
    if (HasGoodThruUtcTime) {
      output.WriteRawTag(152, 2);
      output.WriteSInt64(GoodThruUtcTime);
    }
    if (HasClientRegulatoryAlgorithmId) {
      output.WriteRawTag(160, 2);
      output.WriteUInt32(ClientRegulatoryAlgorithmId);
    }
    if (HasEffectiveRegulatoryAlgorithmId) {
      output.WriteRawTag(168, 2);
      output.WriteUInt32(EffectiveRegulatoryAlgorithmId);
    }
    // Field 38 is written here, after field 37 and before sub-messages 39 to 42, to keep numeric
    // order even though its property is declared earlier in the class.
    strategyLegFills_.WriteTo(ref output, _repeated_strategyLegFills_codec);
    if (syntheticHang_ != null) {
      // (186, 2) encodes tag 314 = field 39 × 8 + 2: 314 & 127 = 58, plus the continuation bit
      // gives 186, and 314 >> 7 = 2. WriteMessage then writes the length followed by the nested
      // message.
      output.WriteRawTag(186, 2);
      output.WriteMessage(SyntheticHang);
    }
    if (transUtcTimestamp_ != null) {
      output.WriteRawTag(194, 2);
      output.WriteMessage(TransUtcTimestamp);
    }
    if (prevGoodThruUtcTimestamp_ != null) {
      output.WriteRawTag(202, 2);
      output.WriteMessage(PrevGoodThruUtcTimestamp);
    }
    if (goodThruUtcTimestamp_ != null) {
      output.WriteRawTag(210, 2);
      output.WriteMessage(GoodThruUtcTimestamp);
    }
    if (HasMifidAlgorithmId) {
      output.WriteRawTag(218, 2);
      output.WriteString(MifidAlgorithmId);
    }
    if (HasMifidAlgorithmIdType) {
      output.WriteRawTag(224, 2);
      output.WriteUInt32(MifidAlgorithmIdType);
    }
    if (HasMifidAppliedAlgorithmId) {
      output.WriteRawTag(234, 2);
      output.WriteString(MifidAppliedAlgorithmId);
    }
    if (HasMifidAppliedAlgorithmIdType) {
      output.WriteRawTag(240, 2);
      output.WriteUInt32(MifidAppliedAlgorithmIdType);
    }
    if (HasMifidExecutionDecision) {
      output.WriteRawTag(250, 2);
      output.WriteString(MifidExecutionDecision);
    }
    if (HasOpenCloseEffect) {
      // (128, 3) is tag 384 = field 48 × 8 + 0.
      output.WriteRawTag(128, 3);
      output.WriteUInt32(OpenCloseEffect);
    }
    if (HasSpeculationType) {
      output.WriteRawTag(136, 3);
      output.WriteUInt32(SpeculationType);
    }
    if (fillQty_ != null) {
      // Output jumps from field 49 to field 52, the first Decimal field; (162, 3) is tag 418 = 52
      // × 8 + 2.
      output.WriteRawTag(162, 3);
      output.WriteMessage(FillQty);
    }
    if (prevOrderQty_ != null) {
      output.WriteRawTag(170, 3);
      output.WriteMessage(PrevOrderQty);
    }
    if (orderQty_ != null) {
      output.WriteRawTag(178, 3);
      output.WriteMessage(OrderQty);
    }
    if (prevVisibleQty_ != null) {
      output.WriteRawTag(186, 3);
      output.WriteMessage(PrevVisibleQty);
    }
    if (visibleQty_ != null) {
      output.WriteRawTag(194, 3);
      output.WriteMessage(VisibleQty);
    }
    if (prevMinVisibleQty_ != null) {
      output.WriteRawTag(202, 3);
      output.WriteMessage(PrevMinVisibleQty);
    }
    if (minVisibleQty_ != null) {
      output.WriteRawTag(210, 3);
      output.WriteMessage(MinVisibleQty);
    }
    if (prevFillQty_ != null) {
      output.WriteRawTag(218, 3);
      output.WriteMessage(PrevFillQty);
    }
    if (fillCommission_ != null) {
      output.WriteRawTag(226, 3);
      output.WriteMessage(FillCommission);
    }
    if (HasMifidInvestmentDecision) {
      output.WriteRawTag(234, 3);
      output.WriteString(MifidInvestmentDecision);
    }
    if (HasMifidInvestmentDecisionIsAlgo) {
      output.WriteRawTag(240, 3);
      // WriteBool writes a single byte, 0 or 1. Field 62's tag 496 goes out as (240, 3).
      output.WriteBool(MifidInvestmentDecisionIsAlgo);
    }
    if (HasExecutionSourceCode) {
      output.WriteRawTag(250, 3);
      output.WriteString(ExecutionSourceCode);
    }
    if (HasIsAggressive) {
      output.WriteRawTag(128, 4);
      output.WriteBool(IsAggressive);
    }
    if (HasIsAutomated) {
      output.WriteRawTag(136, 4);
      output.WriteBool(IsAutomated);
    }
    if (HasTradeMatchId) {
      output.WriteRawTag(146, 4);
      output.WriteString(TradeMatchId);
    }
    if (HasMifidExecutionDecisionIsAlgo) {
      output.WriteRawTag(152, 4);
      output.WriteBool(MifidExecutionDecisionIsAlgo);
    }
    if (HasFillCareOrderRequestId) {
      output.WriteRawTag(162, 4);
      output.WriteString(FillCareOrderRequestId);
    }
    if (HasUsername) {
      output.WriteRawTag(170, 4);
      output.WriteString(Username);
    }
    if (HasCorrectFillPrice) {
      // Tag 561 = field 70 × 8 + 1 (fixed 64-bit). WriteDouble then writes exactly 8 bytes, which
      // matches the 2 + 8 in CalculateSize.
      output.WriteRawTag(177, 4);
      output.WriteDouble(CorrectFillPrice);
    }
    if (HasPrevExtendedSide) {
      output.WriteRawTag(184, 4);
      output.WriteUInt32(PrevExtendedSide);
    }
    if (HasExtendedSide) {
      output.WriteRawTag(192, 4);
      output.WriteUInt32(ExtendedSide);
    }
    if (HasPrevLocateId) {
      output.WriteRawTag(202, 4);
      output.WriteString(PrevLocateId);
    }
    if (HasLocateId) {
      output.WriteRawTag(210, 4);
      output.WriteString(LocateId);
    }
    // Unknown fields go last, after all known ones, so data this class cannot interpret still
    // reaches the output.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Predicts the byte length InternalWriteTo will produce, as the sum over present fields of tag
  /// bytes plus value bytes. It visits fields in a different order from the writer, but the sum is
  /// the same. Example: with only Status = 300 set, the result is 1 tag byte + 2 varint bytes = 3.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (HasStatus) {
      // Fields 1 to 15 have one-byte tags, hence the 1 + here.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Status);
    }
    if (HasTransId) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(TransId);
    }
    if (HasTransUtcTime) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(TransUtcTime);
    }
    if (transUtcTimestamp_ != null) {
      // Field 40 needs a two-byte tag. ComputeMessageSize adds the length prefix and the nested
      // message's own size.
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(TransUtcTimestamp);
    }
    if (HasRefTransId) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(RefTransId);
    }
    if (HasOrigClOrderId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(OrigClOrderId);
    }
    if (HasClOrderId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ClOrderId);
    }
    if (HasUint32FillQty) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Uint32FillQty);
    }
    if (fillQty_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(FillQty);
    }
    if (HasScaledFillPrice) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ScaledFillPrice);
    }
    if (HasCorrectFillPrice) {
      // Tag 561 takes 2 bytes and a double always takes 8, so nothing is computed from the value.
      size += 2 + 8;
    }
    // Repeated sizes come from the codecs and already include each element's tag, so no tag bytes
    // are added here.
    size += trades_.CalculateSize(_repeated_trades_codec);
    size += strategyLegFills_.CalculateSize(_repeated_strategyLegFills_codec);
    if (syntheticHang_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(SyntheticHang);
    }
    if (HasUint32PrevOrderQty) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Uint32PrevOrderQty);
    }
    if (prevOrderQty_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(PrevOrderQty);
    }
    if (HasUint32OrderQty) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Uint32OrderQty);
    }
    if (orderQty_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(OrderQty);
    }
    if (HasScaledPrevLimitPrice) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ScaledPrevLimitPrice);
    }
    if (HasScaledLimitPrice) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ScaledLimitPrice);
    }
    if (HasScaledPrevStopPrice) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ScaledPrevStopPrice);
    }
    if (HasScaledStopPrice) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ScaledStopPrice);
    }
    if (HasUint32PrevVisibleQty) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Uint32PrevVisibleQty);
    }
    if (prevVisibleQty_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(PrevVisibleQty);
    }
    if (HasUint32VisibleQty) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Uint32VisibleQty);
    }
    if (visibleQty_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(VisibleQty);
    }
    if (HasUint32PrevMinVisibleQty) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Uint32PrevMinVisibleQty);
    }
    if (prevMinVisibleQty_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(PrevMinVisibleQty);
    }
    if (HasUint32MinVisibleQty) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Uint32MinVisibleQty);
    }
    if (minVisibleQty_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(MinVisibleQty);
    }
    if (HasUint32PrevFillQty) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Uint32PrevFillQty);
    }
    if (prevFillQty_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(PrevFillQty);
    }
    if (HasScaledPrevFillPrice) {
      size += 2 + pb::CodedOutputStream.ComputeSInt64Size(ScaledPrevFillPrice);
    }
    if (HasPrevOrderType) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PrevOrderType);
    }
    if (HasOrderType) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(OrderType);
    }
    size += prevExecInstructions_.CalculateSize(_repeated_prevExecInstructions_codec);
    size += execInstructions_.CalculateSize(_repeated_execInstructions_codec);
    if (HasPrevDuration) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PrevDuration);
    }
    if (HasDuration) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Duration);
    }
    if (HasPrevGoodThruDate) {
      size += 2 + pb::CodedOutputStream.ComputeSInt64Size(PrevGoodThruDate);
    }
    if (HasGoodThruDate) {
      size += 2 + pb::CodedOutputStream.ComputeSInt64Size(GoodThruDate);
    }
    if (HasRejectCode) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(RejectCode);
    }
    if (HasFillCounterparty) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(FillCounterparty);
    }
    if (HasRouteClOrderId) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(RouteClOrderId);
    }
    if (HasTextMessage) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(TextMessage);
    }
    if (HasPrevGoodThruUtcTime) {
      size += 2 + pb::CodedOutputStream.ComputeSInt64Size(PrevGoodThruUtcTime);
    }
    if (prevGoodThruUtcTimestamp_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(PrevGoodThruUtcTimestamp);
    }
    if (HasGoodThruUtcTime) {
      size += 2 + pb::CodedOutputStream.ComputeSInt64Size(GoodThruUtcTime);
    }
    if (goodThruUtcTimestamp_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(GoodThruUtcTimestamp);
    }
    if (HasIsAggressive) {
      // Two tag bytes plus one byte for the bool value.
      size += 2 + 1;
    }
    if (HasClientRegulatoryAlgorithmId) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ClientRegulatoryAlgorithmId);
    }
    if (HasEffectiveRegulatoryAlgorithmId) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(EffectiveRegulatoryAlgorithmId);
    }
    if (HasMifidAlgorithmId) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(MifidAlgorithmId);
    }
    if (HasMifidAlgorithmIdType) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MifidAlgorithmIdType);
    }
    if (HasMifidAppliedAlgorithmId) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(MifidAppliedAlgorithmId);
    }
    if (HasMifidAppliedAlgorithmIdType) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MifidAppliedAlgorithmIdType);
    }
    if (HasMifidExecutionDecision) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(MifidExecutionDecision);
    }
    if (HasMifidExecutionDecisionIsAlgo) {
      size += 2 + 1;
    }
    if (HasOpenCloseEffect) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(OpenCloseEffect);
    }
    if (HasSpeculationType) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SpeculationType);
    }
    if (fillCommission_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(FillCommission);
    }
    if (HasMifidInvestmentDecision) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(MifidInvestmentDecision);
    }
    if (HasMifidInvestmentDecisionIsAlgo) {
      size += 2 + 1;
    }
    if (HasExecutionSourceCode) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(ExecutionSourceCode);
    }
    if (HasIsAutomated) {
      size += 2 + 1;
    }
    if (HasTradeMatchId) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(TradeMatchId);
    }
    if (HasFillCareOrderRequestId) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(FillCareOrderRequestId);
    }
    if (HasUsername) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(Username);
    }
    if (HasPrevExtendedSide) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PrevExtendedSide);
    }
    if (HasExtendedSide) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ExtendedSide);
    }
    if (HasPrevLocateId) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(PrevLocateId);
    }
    if (HasLocateId) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(LocateId);
    }
    if (_unknownFields != null) {
      // Unknown fields count only when the set exists, matching the write path.
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Merges another message into this one in place. Present scalars and strings overwrite, present
  /// sub-messages merge recursively, repeated lists append, and unknown fields combine. Fields
  /// absent in other leave this message's values untouched, and a null argument does nothing.
  /// </summary>
  public void MergeFrom(TransactionStatus other) {
    if (other == null) {
      return;
    }
    if (other.HasStatus) {
      // Goes through the setter, so the presence bit is set on this message as well.
      Status = other.Status;
    }
    if (other.HasTransId) {
      TransId = other.TransId;
    }
    if (other.HasTransUtcTime) {
      TransUtcTime = other.TransUtcTime;
    }
    // If this message lacks the timestamp, an empty one is created first and other's fields are
    // merged into it. An existing timestamp is updated rather than replaced, so fields set only on
    // this side survive.
    if (other.transUtcTimestamp_ != null) {
      if (transUtcTimestamp_ == null) {
        TransUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      TransUtcTimestamp.MergeFrom(other.TransUtcTimestamp);
    }
    if (other.HasRefTransId) {
      RefTransId = other.RefTransId;
    }
    if (other.HasOrigClOrderId) {
      // The setter's null check cannot fail here, because HasOrigClOrderId guarantees a non-null
      // source.
      OrigClOrderId = other.OrigClOrderId;
    }
    if (other.HasClOrderId) {
      ClOrderId = other.ClOrderId;
    }
    if (other.HasUint32FillQty) {
      Uint32FillQty = other.Uint32FillQty;
    }
    if (other.fillQty_ != null) {
      if (fillQty_ == null) {
        FillQty = new global::Quarevia.Decimal();
      }
      FillQty.MergeFrom(other.FillQty);
    }
    if (other.HasScaledFillPrice) {
      ScaledFillPrice = other.ScaledFillPrice;
    }
    if (other.HasCorrectFillPrice) {
      CorrectFillPrice = other.CorrectFillPrice;
    }
    // Appends other's trades after this message's own. Duplicates are not removed, so merging the
    // same message twice doubles the list.
    trades_.Add(other.trades_);
    strategyLegFills_.Add(other.strategyLegFills_);
    if (other.syntheticHang_ != null) {
      if (syntheticHang_ == null) {
        SyntheticHang = new global::Strategy2.SyntheticHang();
      }
      SyntheticHang.MergeFrom(other.SyntheticHang);
    }
    if (other.HasUint32PrevOrderQty) {
      Uint32PrevOrderQty = other.Uint32PrevOrderQty;
    }
    if (other.prevOrderQty_ != null) {
      if (prevOrderQty_ == null) {
        PrevOrderQty = new global::Quarevia.Decimal();
      }
      PrevOrderQty.MergeFrom(other.PrevOrderQty);
    }
    if (other.HasUint32OrderQty) {
      Uint32OrderQty = other.Uint32OrderQty;
    }
    if (other.orderQty_ != null) {
      if (orderQty_ == null) {
        OrderQty = new global::Quarevia.Decimal();
      }
      OrderQty.MergeFrom(other.OrderQty);
    }
    if (other.HasScaledPrevLimitPrice) {
      ScaledPrevLimitPrice = other.ScaledPrevLimitPrice;
    }
    if (other.HasScaledLimitPrice) {
      ScaledLimitPrice = other.ScaledLimitPrice;
    }
    if (other.HasScaledPrevStopPrice) {
      ScaledPrevStopPrice = other.ScaledPrevStopPrice;
    }
    if (other.HasScaledStopPrice) {
      ScaledStopPrice = other.ScaledStopPrice;
    }
    if (other.HasUint32PrevVisibleQty) {
      Uint32PrevVisibleQty = other.Uint32PrevVisibleQty;
    }
    if (other.prevVisibleQty_ != null) {
      if (prevVisibleQty_ == null) {
        PrevVisibleQty = new global::Quarevia.Decimal();
      }
      PrevVisibleQty.MergeFrom(other.PrevVisibleQty);
    }
    if (other.HasUint32VisibleQty) {
      Uint32VisibleQty = other.Uint32VisibleQty;
    }
    if (other.visibleQty_ != null) {
      if (visibleQty_ == null) {
        VisibleQty = new global::Quarevia.Decimal();
      }
      VisibleQty.MergeFrom(other.VisibleQty);
    }
    if (other.HasUint32PrevMinVisibleQty) {
      Uint32PrevMinVisibleQty = other.Uint32PrevMinVisibleQty;
    }
    if (other.prevMinVisibleQty_ != null) {
      if (prevMinVisibleQty_ == null) {
        PrevMinVisibleQty = new global::Quarevia.Decimal();
      }
      PrevMinVisibleQty.MergeFrom(other.PrevMinVisibleQty);
    }
    if (other.HasUint32MinVisibleQty) {
      Uint32MinVisibleQty = other.Uint32MinVisibleQty;
    }
    if (other.minVisibleQty_ != null) {
      if (minVisibleQty_ == null) {
        MinVisibleQty = new global::Quarevia.Decimal();
      }
      MinVisibleQty.MergeFrom(other.MinVisibleQty);
    }
    if (other.HasUint32PrevFillQty) {
      Uint32PrevFillQty = other.Uint32PrevFillQty;
    }
    if (other.prevFillQty_ != null) {
      if (prevFillQty_ == null) {
        PrevFillQty = new global::Quarevia.Decimal();
      }
      PrevFillQty.MergeFrom(other.PrevFillQty);
    }
    if (other.HasScaledPrevFillPrice) {
      ScaledPrevFillPrice = other.ScaledPrevFillPrice;
    }
    if (other.HasPrevOrderType) {
      PrevOrderType = other.PrevOrderType;
    }
    if (other.HasOrderType) {
      OrderType = other.OrderType;
    }
    prevExecInstructions_.Add(other.prevExecInstructions_);
    execInstructions_.Add(other.execInstructions_);
    if (other.HasPrevDuration) {
      PrevDuration = other.PrevDuration;
    }
    if (other.HasDuration) {
      Duration = other.Duration;
    }
    if (other.HasPrevGoodThruDate) {
      PrevGoodThruDate = other.PrevGoodThruDate;
    }
    if (other.HasGoodThruDate) {
      GoodThruDate = other.GoodThruDate;
    }
    if (other.HasRejectCode) {
      RejectCode = other.RejectCode;
    }
    if (other.HasFillCounterparty) {
      FillCounterparty = other.FillCounterparty;
    }
    if (other.HasRouteClOrderId) {
      RouteClOrderId = other.RouteClOrderId;
    }
    if (other.HasTextMessage) {
      TextMessage = other.TextMessage;
    }
    if (other.HasPrevGoodThruUtcTime) {
      PrevGoodThruUtcTime = other.PrevGoodThruUtcTime;
    }
    if (other.prevGoodThruUtcTimestamp_ != null) {
      if (prevGoodThruUtcTimestamp_ == null) {
        PrevGoodThruUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      PrevGoodThruUtcTimestamp.MergeFrom(other.PrevGoodThruUtcTimestamp);
    }
    if (other.HasGoodThruUtcTime) {
      GoodThruUtcTime = other.GoodThruUtcTime;
    }
    if (other.goodThruUtcTimestamp_ != null) {
      if (goodThruUtcTimestamp_ == null) {
        GoodThruUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      GoodThruUtcTimestamp.MergeFrom(other.GoodThruUtcTimestamp);
    }
    if (other.HasIsAggressive) {
      IsAggressive = other.IsAggressive;
    }
    if (other.HasClientRegulatoryAlgorithmId) {
      ClientRegulatoryAlgorithmId = other.ClientRegulatoryAlgorithmId;
    }
    if (other.HasEffectiveRegulatoryAlgorithmId) {
      EffectiveRegulatoryAlgorithmId = other.EffectiveRegulatoryAlgorithmId;
    }
    if (other.HasMifidAlgorithmId) {
      MifidAlgorithmId = other.MifidAlgorithmId;
    }
    if (other.HasMifidAlgorithmIdType) {
      MifidAlgorithmIdType = other.MifidAlgorithmIdType;
    }
    if (other.HasMifidAppliedAlgorithmId) {
      MifidAppliedAlgorithmId = other.MifidAppliedAlgorithmId;
    }
    if (other.HasMifidAppliedAlgorithmIdType) {
      MifidAppliedAlgorithmIdType = other.MifidAppliedAlgorithmIdType;
    }
    if (other.HasMifidExecutionDecision) {
      MifidExecutionDecision = other.MifidExecutionDecision;
    }
    if (other.HasMifidExecutionDecisionIsAlgo) {
      MifidExecutionDecisionIsAlgo = other.MifidExecutionDecisionIsAlgo;
    }
    if (other.HasOpenCloseEffect) {
      OpenCloseEffect = other.OpenCloseEffect;
    }
    if (other.HasSpeculationType) {
      SpeculationType = other.SpeculationType;
    }
    if (other.fillCommission_ != null) {
      if (fillCommission_ == null) {
        FillCommission = new global::Order2.Commission();
      }
      FillCommission.MergeFrom(other.FillCommission);
    }
    if (other.HasMifidInvestmentDecision) {
      MifidInvestmentDecision = other.MifidInvestmentDecision;
    }
    if (other.HasMifidInvestmentDecisionIsAlgo) {
      MifidInvestmentDecisionIsAlgo = other.MifidInvestmentDecisionIsAlgo;
    }
    if (other.HasExecutionSourceCode) {
      ExecutionSourceCode = other.ExecutionSourceCode;
    }
    if (other.HasIsAutomated) {
      IsAutomated = other.IsAutomated;
    }
    if (other.HasTradeMatchId) {
      TradeMatchId = other.TradeMatchId;
    }
    if (other.HasFillCareOrderRequestId) {
      FillCareOrderRequestId = other.FillCareOrderRequestId;
    }
    if (other.HasUsername) {
      Username = other.Username;
    }
    if (other.HasPrevExtendedSide) {
      PrevExtendedSide = other.PrevExtendedSide;
    }
    if (other.HasExtendedSide) {
      ExtendedSide = other.ExtendedSide;
    }
    if (other.HasPrevLocateId) {
      PrevLocateId = other.PrevLocateId;
    }
    if (other.HasLocateId) {
      LocateId = other.LocateId;
    }
    // Combines unknown fields; the static helper handles either side being null.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Reads from a CodedInputStream by handing the work to InternalMergeFrom. Existing content is
  /// kept and merged, not cleared first.
  /// </summary>
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  /// <summary>
  /// Reads tags until ReadTag returns 0 at the end of input and dispatches on the whole tag value,
  /// field number × 8 + wire type. Scalars and strings go through their setters, so the last
  /// occurrence wins; sub-messages merge and lists append. A known field number arriving with
  /// another wire type matches no case and is kept as unknown.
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
          // Unrecognised tags are read by UnknownFieldSet and stored, which creates the set on
          // first use.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // The setter marks bit 1 of _hasBits0; a repeated tag 8 overwrites the earlier value.
          Status = input.ReadUInt32();
          break;
        }
        case 16: {
          TransId = input.ReadUInt64();
          break;
        }
        case 24: {
          TransUtcTime = input.ReadSInt64();
          break;
        }
        case 32: {
          RefTransId = input.ReadUInt64();
          break;
        }
        case 42: {
          OrigClOrderId = input.ReadString();
          break;
        }
        case 50: {
          ClOrderId = input.ReadString();
          break;
        }
        case 56: {
          Uint32FillQty = input.ReadUInt32();
          break;
        }
        case 64: {
          ScaledFillPrice = input.ReadSInt64();
          break;
        }
        case 74: {
          // Each tag 74 carries one Trade. AddEntriesFrom parses it and appends it, so trades keep
          // the order in which they arrive.
          trades_.AddEntriesFrom(ref input, _repeated_trades_codec);
          break;
        }
        case 80: {
          Uint32PrevOrderQty = input.ReadUInt32();
          break;
        }
        case 88: {
          Uint32OrderQty = input.ReadUInt32();
          break;
        }
        case 96: {
          ScaledPrevLimitPrice = input.ReadSInt64();
          break;
        }
        case 104: {
          ScaledLimitPrice = input.ReadSInt64();
          break;
        }
        case 112: {
          ScaledPrevStopPrice = input.ReadSInt64();
          break;
        }
        case 120: {
          ScaledStopPrice = input.ReadSInt64();
          break;
        }
        case 128: {
          Uint32PrevVisibleQty = input.ReadUInt32();
          break;
        }
        case 136: {
          Uint32VisibleQty = input.ReadUInt32();
          break;
        }
        case 144: {
          Uint32PrevMinVisibleQty = input.ReadUInt32();
          break;
        }
        case 152: {
          Uint32MinVisibleQty = input.ReadUInt32();
          break;
        }
        case 160: {
          Uint32PrevFillQty = input.ReadUInt32();
          break;
        }
        case 168: {
          ScaledPrevFillPrice = input.ReadSInt64();
          break;
        }
        case 176: {
          PrevOrderType = input.ReadUInt32();
          break;
        }
        case 184: {
          OrderType = input.ReadUInt32();
          break;
        }
        // 194 is the packed form (wire type 2) of field 24 and 192 the unpacked one.
        // AddEntriesFrom tells them apart from the tag, so both fill the same list.
        case 194:
        case 192: {
          prevExecInstructions_.AddEntriesFrom(ref input, _repeated_prevExecInstructions_codec);
          break;
        }
        case 202:
        case 200: {
          execInstructions_.AddEntriesFrom(ref input, _repeated_execInstructions_codec);
          break;
        }
        case 208: {
          PrevDuration = input.ReadUInt32();
          break;
        }
        case 216: {
          Duration = input.ReadUInt32();
          break;
        }
        case 224: {
          PrevGoodThruDate = input.ReadSInt64();
          break;
        }
        case 232: {
          GoodThruDate = input.ReadSInt64();
          break;
        }
        case 240: {
          RejectCode = input.ReadUInt32();
          break;
        }
        case 250: {
          FillCounterparty = input.ReadString();
          break;
        }
        // Cases compare the decoded tag number, so 258 here matches the two bytes (130, 2) written
        // for RouteClOrderId.
        case 258: {
          RouteClOrderId = input.ReadString();
          break;
        }
        case 266: {
          TextMessage = input.ReadString();
          break;
        }
        case 272: {
          PrevGoodThruUtcTime = input.ReadSInt64();
          break;
        }
        case 280: {
          GoodThruUtcTime = input.ReadSInt64();
          break;
        }
        case 288: {
          ClientRegulatoryAlgorithmId = input.ReadUInt32();
          break;
        }
        case 296: {
          EffectiveRegulatoryAlgorithmId = input.ReadUInt32();
          break;
        }
        case 306: {
          strategyLegFills_.AddEntriesFrom(ref input, _repeated_strategyLegFills_codec);
          break;
        }
        case 314: {
          // Creates the sub-message only the first time. A later tag 314 merges into the same
          // instance, so fields from several occurrences combine.
          if (syntheticHang_ == null) {
            SyntheticHang = new global::Strategy2.SyntheticHang();
          }
          input.ReadMessage(SyntheticHang);
          break;
        }
        case 322: {
          if (transUtcTimestamp_ == null) {
            TransUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(TransUtcTimestamp);
          break;
        }
        case 330: {
          if (prevGoodThruUtcTimestamp_ == null) {
            PrevGoodThruUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(PrevGoodThruUtcTimestamp);
          break;
        }
        case 338: {
          if (goodThruUtcTimestamp_ == null) {
            GoodThruUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(GoodThruUtcTimestamp);
          break;
        }
        case 346: {
          MifidAlgorithmId = input.ReadString();
          break;
        }
        case 352: {
          MifidAlgorithmIdType = input.ReadUInt32();
          break;
        }
        case 362: {
          MifidAppliedAlgorithmId = input.ReadString();
          break;
        }
        case 368: {
          MifidAppliedAlgorithmIdType = input.ReadUInt32();
          break;
        }
        case 378: {
          MifidExecutionDecision = input.ReadString();
          break;
        }
        case 384: {
          OpenCloseEffect = input.ReadUInt32();
          break;
        }
        case 392: {
          SpeculationType = input.ReadUInt32();
          break;
        }
        case 418: {
          if (fillQty_ == null) {
            FillQty = new global::Quarevia.Decimal();
          }
          input.ReadMessage(FillQty);
          break;
        }
        case 426: {
          if (prevOrderQty_ == null) {
            PrevOrderQty = new global::Quarevia.Decimal();
          }
          input.ReadMessage(PrevOrderQty);
          break;
        }
        case 434: {
          if (orderQty_ == null) {
            OrderQty = new global::Quarevia.Decimal();
          }
          input.ReadMessage(OrderQty);
          break;
        }
        case 442: {
          if (prevVisibleQty_ == null) {
            PrevVisibleQty = new global::Quarevia.Decimal();
          }
          input.ReadMessage(PrevVisibleQty);
          break;
        }
        case 450: {
          if (visibleQty_ == null) {
            VisibleQty = new global::Quarevia.Decimal();
          }
          input.ReadMessage(VisibleQty);
          break;
        }
        case 458: {
          if (prevMinVisibleQty_ == null) {
            PrevMinVisibleQty = new global::Quarevia.Decimal();
          }
          input.ReadMessage(PrevMinVisibleQty);
          break;
        }
        case 466: {
          if (minVisibleQty_ == null) {
            MinVisibleQty = new global::Quarevia.Decimal();
          }
          input.ReadMessage(MinVisibleQty);
          break;
        }
        case 474: {
          if (prevFillQty_ == null) {
            PrevFillQty = new global::Quarevia.Decimal();
          }
          input.ReadMessage(PrevFillQty);
          break;
        }
        case 482: {
          if (fillCommission_ == null) {
            FillCommission = new global::Order2.Commission();
          }
          input.ReadMessage(FillCommission);
          break;
        }
        case 490: {
          MifidInvestmentDecision = input.ReadString();
          break;
        }
        case 496: {
          MifidInvestmentDecisionIsAlgo = input.ReadBool();
          break;
        }
        case 506: {
          ExecutionSourceCode = input.ReadString();
          break;
        }
        case 512: {
          IsAggressive = input.ReadBool();
          break;
        }
        case 520: {
          IsAutomated = input.ReadBool();
          break;
        }
        case 530: {
          TradeMatchId = input.ReadString();
          break;
        }
        case 536: {
          MifidExecutionDecisionIsAlgo = input.ReadBool();
          break;
        }
        case 546: {
          FillCareOrderRequestId = input.ReadString();
          break;
        }
        case 554: {
          Username = input.ReadString();
          break;
        }
        // Wire type 1: ReadDouble consumes exactly 8 bytes.
        case 561: {
          CorrectFillPrice = input.ReadDouble();
          break;
        }
        case 568: {
          PrevExtendedSide = input.ReadUInt32();
          break;
        }
        case 576: {
          ExtendedSide = input.ReadUInt32();
          break;
        }
        case 586: {
          PrevLocateId = input.ReadString();
          break;
        }
        // Last known field; any higher tag falls to the default branch and is kept among the
        // unknown fields.
        case 594: {
          LocateId = input.ReadString();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
