/*
 * Carries one order's settings, from account and contract through prices, quantities, times,
 * attribute lists and links to other messages, and converts them to and from the protobuf wire
 * format. Scalar fields record presence in bits of _hasBits0, strings and sub-messages record it
 * as a non-null reference, and repeated fields are always-present lists. Scalar and string getters
 * return the declared default when unset. WriteTo and MergeFrom(CodedInputStream) pass through the
 * library into InternalWriteTo and InternalMergeFrom, and CalculateSize must count exactly the
 * bytes InternalWriteTo writes. Several fields exist as an Obsolete scalar next to a Decimal or
 * Timestamp form; the code treats each such pair as two independent fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Order2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class Order : pb::IMessage<Order>, pb::IBufferMessage {
  /// <summary>
  /// Single shared parser whose factory makes an empty Order that the library then fills through
  /// MergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<Order> _parser = new pb::MessageParser<Order>(() => new Order());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// One bit per scalar field, from 1 (account_id) up to 33554432 (2^25, extended_side), 26 bits in
  /// all. Bits are not assigned in field-number order, so check the getter and setter of a field
  /// for its mask; bits from 2^26 upward are still free for new fields.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<Order> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index into the descriptor's message list; it has to line up with the position of Order
    // there.
    get { return global::Order2.Order2Reflection.Descriptor.MessageTypes[8]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public Order() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copies the presence bits in one assignment, so every Has property answers the same on the
  /// copy. Value fields and strings are assigned directly, which is harmless for strings because
  /// .NET strings are immutable; sub-messages and repeated lists are cloned so the copy gets its
  /// own instances.
  /// </summary>
  public Order(Order other) : this() {
    _hasBits0 = other._hasBits0;
    accountId_ = other.accountId_;
    whenUtcTime_ = other.whenUtcTime_;
    whenUtcTimestamp_ = other.whenUtcTimestamp_ != null ? other.whenUtcTimestamp_.Clone() : null;
    contractId_ = other.contractId_;
    clOrderId_ = other.clOrderId_;
    orderType_ = other.orderType_;
    // A fresh list for the copy, so adding to ExecInstructions on one instance leaves the other's
    // list unchanged.
    execInstructions_ = other.execInstructions_.Clone();
    duration_ = other.duration_;
    goodThruDate_ = other.goodThruDate_;
    side_ = other.side_;
    extendedSide_ = other.extendedSide_;
    scaledLimitPrice_ = other.scaledLimitPrice_;
    scaledStopPrice_ = other.scaledStopPrice_;
    uint32Qty_ = other.uint32Qty_;
    uint32VisibleQty_ = other.uint32VisibleQty_;
    uint32MinVisibleQty_ = other.uint32MinVisibleQty_;
    qty_ = other.qty_ != null ? other.qty_.Clone() : null;
    visibleQty_ = other.visibleQty_ != null ? other.visibleQty_.Clone() : null;
    minVisibleQty_ = other.minVisibleQty_ != null ? other.minVisibleQty_.Clone() : null;
    isManual_ = other.isManual_;
    isClose_ = other.isClose_;
    isAggressive_ = other.isAggressive_;
    scaledTrailOffset_ = other.scaledTrailOffset_;
    trailingPeg_ = other.trailingPeg_;
    uint32TriggerQty_ = other.uint32TriggerQty_;
    triggerQty_ = other.triggerQty_ != null ? other.triggerQty_.Clone() : null;
    activationUtcTime_ = other.activationUtcTime_;
    activationUtcTimestamp_ = other.activationUtcTimestamp_ != null ? other.activationUtcTimestamp_.Clone() : null;
    suspensionUtcTime_ = other.suspensionUtcTime_;
    suspensionUtcTimestamp_ = other.suspensionUtcTimestamp_ != null ? other.suspensionUtcTimestamp_.Clone() : null;
    userAttributes_ = other.userAttributes_.Clone();
    extraAttributes_ = other.extraAttributes_.Clone();
    algoStrategy_ = other.algoStrategy_;
    goodThruUtcTime_ = other.goodThruUtcTime_;
    goodThruUtcTimestamp_ = other.goodThruUtcTimestamp_ != null ? other.goodThruUtcTimestamp_.Clone() : null;
    isUserAttributeChecked_ = other.isUserAttributeChecked_;
    strategyTradingParameters_ = other.strategyTradingParameters_ != null ? other.strategyTradingParameters_.Clone() : null;
    openCloseInstruction_ = other.openCloseInstruction_;
    speculationType_ = other.speculationType_;
    contributorId_ = other.contributorId_;
    executionSourceCode_ = other.executionSourceCode_;
    crossOrderParameters_ = other.crossOrderParameters_ != null ? other.crossOrderParameters_.Clone() : null;
    externalAccountNumber_ = other.externalAccountNumber_;
    isCareOrder_ = other.isCareOrder_;
    allocatedAccounts_ = other.allocatedAccounts_.Clone();
    managedOrderLink_ = other.managedOrderLink_ != null ? other.managedOrderLink_.Clone() : null;
    locateId_ = other.locateId_;
    // Unknown fields are cloned as well, so a copy re-serializes the same unrecognised data as its
    // source.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public Order Clone() {
    return new Order(this);
  }

  /// <summary>Field number for the "account_id" field.</summary>
  public const int AccountIdFieldNumber = 1;
  private readonly static int AccountIdDefaultValue = 0;

  private int accountId_;
  public int AccountId {
    // Reads through bit 1: before any set, or after ClearAccountId, the getter yields 0 whatever
    // accountId_ holds.
    get { if ((_hasBits0 & 1) != 0) { return accountId_; } else { return AccountIdDefaultValue; } }
    set {
      _hasBits0 |= 1;
      accountId_ = value;
    }
  }
  /// <summary>Gets whether the "account_id" field is set</summary>
  public bool HasAccountId {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "account_id" field</summary>
  public void ClearAccountId() {
    // Clearing drops only the presence bit; the backing field keeps its old value but is no longer
    // returned, written or hashed.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "when_utc_time" field.</summary>
  public const int WhenUtcTimeFieldNumber = 2;
  private readonly static long WhenUtcTimeDefaultValue = 0L;

  private long whenUtcTime_;
  [global::System.ObsoleteAttribute]
  public long WhenUtcTime {
    // Field 2 with bit 2; marked Obsolete. It is stored separately from WhenUtcTimestamp (field
    // 27), and nothing here keeps the two in sync.
    get { if ((_hasBits0 & 2) != 0) { return whenUtcTime_; } else { return WhenUtcTimeDefaultValue; } }
    set {
      _hasBits0 |= 2;
      whenUtcTime_ = value;
    }
  }
  /// <summary>Gets whether the "when_utc_time" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasWhenUtcTime {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "when_utc_time" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearWhenUtcTime() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "when_utc_timestamp" field.</summary>
  public const int WhenUtcTimestampFieldNumber = 27;
  private global::Google.Protobuf.WellKnownTypes.Timestamp whenUtcTimestamp_;
  public global::Google.Protobuf.WellKnownTypes.Timestamp WhenUtcTimestamp {
    // No presence bit: a null reference means absent, and the getter returns that null instead of
    // a default instance.
    get { return whenUtcTimestamp_; }
    set {
      whenUtcTimestamp_ = value;
    }
  }

  /// <summary>Field number for the "contract_id" field.</summary>
  public const int ContractIdFieldNumber = 3;
  private readonly static uint ContractIdDefaultValue = 0;

  private uint contractId_;
  public uint ContractId {
    get { if ((_hasBits0 & 4) != 0) { return contractId_; } else { return ContractIdDefaultValue; } }
    set {
      _hasBits0 |= 4;
      contractId_ = value;
    }
  }
  /// <summary>Gets whether the "contract_id" field is set</summary>
  public bool HasContractId {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "contract_id" field</summary>
  public void ClearContractId() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "cl_order_id" field.</summary>
  public const int ClOrderIdFieldNumber = 4;
  private readonly static string ClOrderIdDefaultValue = "";

  private string clOrderId_;
  public string ClOrderId {
    // A null backing field means unset; the getter then yields the declared default, and
    // HasClOrderId checks the same null.
    get { return clOrderId_ ?? ClOrderIdDefaultValue; }
    set {
      // Setting null throws ArgumentNullException from CheckNotNull; ClearClOrderId is the way to
      // unset the field.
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

  /// <summary>Field number for the "order_type" field.</summary>
  public const int OrderTypeFieldNumber = 5;
  private readonly static uint OrderTypeDefaultValue = 0;

  private uint orderType_;
  public uint OrderType {
    // Stored as a plain uint with bit 8, not as the nested OrderType enum, so any value is
    // accepted and kept, including ones that enum does not name.
    get { if ((_hasBits0 & 8) != 0) { return orderType_; } else { return OrderTypeDefaultValue; } }
    set {
      _hasBits0 |= 8;
      orderType_ = value;
    }
  }
  /// <summary>Gets whether the "order_type" field is set</summary>
  public bool HasOrderType {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "order_type" field</summary>
  public void ClearOrderType() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "exec_instructions" field.</summary>
  public const int ExecInstructionsFieldNumber = 6;
  /// <summary>
  /// Tag 48 is field 6 with the varint wire type (6&lt;&lt;3|0), so this codec writes each entry
  /// with its own tag instead of one packed block.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_execInstructions_codec
      = pb::FieldCodec.ForUInt32(48);
  /// <summary>
  /// Readonly and never null; there is no setter, so callers change the list in place and presence
  /// is simply whether it has entries.
  /// </summary>
  private readonly pbc::RepeatedField<uint> execInstructions_ = new pbc::RepeatedField<uint>();
  public pbc::RepeatedField<uint> ExecInstructions {
    get { return execInstructions_; }
  }

  /// <summary>Field number for the "duration" field.</summary>
  public const int DurationFieldNumber = 7;
  private readonly static uint DurationDefaultValue = 0;

  private uint duration_;
  public uint Duration {
    // Bit 16; the value is a uint rather than the nested Duration enum.
    get { if ((_hasBits0 & 16) != 0) { return duration_; } else { return DurationDefaultValue; } }
    set {
      _hasBits0 |= 16;
      duration_ = value;
    }
  }
  /// <summary>Gets whether the "duration" field is set</summary>
  public bool HasDuration {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "duration" field</summary>
  public void ClearDuration() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "good_thru_date" field.</summary>
  public const int GoodThruDateFieldNumber = 8;
  private readonly static long GoodThruDateDefaultValue = 0L;

  private long goodThruDate_;
  public long GoodThruDate {
    // Bit 32. Written with WriteSInt64, which zigzag-encodes, so a negative value takes few bytes
    // instead of ten.
    get { if ((_hasBits0 & 32) != 0) { return goodThruDate_; } else { return GoodThruDateDefaultValue; } }
    set {
      _hasBits0 |= 32;
      goodThruDate_ = value;
    }
  }
  /// <summary>Gets whether the "good_thru_date" field is set</summary>
  public bool HasGoodThruDate {
    get { return (_hasBits0 & 32) != 0; }
  }
  /// <summary>Clears the value of the "good_thru_date" field</summary>
  public void ClearGoodThruDate() {
    _hasBits0 &= ~32;
  }

  /// <summary>Field number for the "side" field.</summary>
  public const int SideFieldNumber = 9;
  private readonly static uint SideDefaultValue = 0;

  private uint side_;
  public uint Side {
    get { if ((_hasBits0 & 64) != 0) { return side_; } else { return SideDefaultValue; } }
    set {
      _hasBits0 |= 64;
      side_ = value;
    }
  }
  /// <summary>Gets whether the "side" field is set</summary>
  public bool HasSide {
    get { return (_hasBits0 & 64) != 0; }
  }
  /// <summary>Clears the value of the "side" field</summary>
  public void ClearSide() {
    _hasBits0 &= ~64;
  }

  /// <summary>Field number for the "extended_side" field.</summary>
  public const int ExtendedSideFieldNumber = 48;
  private readonly static uint ExtendedSideDefaultValue = 0;

  private uint extendedSide_;
  public uint ExtendedSide {
    // Field 48 but bit 2^25, the highest bit in use, since its bit follows the other scalar fields
    // rather than its field number.
    get { if ((_hasBits0 & 33554432) != 0) { return extendedSide_; } else { return ExtendedSideDefaultValue; } }
    set {
      _hasBits0 |= 33554432;
      extendedSide_ = value;
    }
  }
  /// <summary>Gets whether the "extended_side" field is set</summary>
  public bool HasExtendedSide {
    get { return (_hasBits0 & 33554432) != 0; }
  }
  /// <summary>Clears the value of the "extended_side" field</summary>
  public void ClearExtendedSide() {
    _hasBits0 &= ~33554432;
  }

  /// <summary>Field number for the "scaled_limit_price" field.</summary>
  public const int ScaledLimitPriceFieldNumber = 10;
  private readonly static long ScaledLimitPriceDefaultValue = 0L;

  private long scaledLimitPrice_;
  public long ScaledLimitPrice {
    // Bit 128, written as sint64. Zigzag maps 0→0, -1→1, 1→2, -2→3, so small negative prices stay
    // short on the wire.
    get { if ((_hasBits0 & 128) != 0) { return scaledLimitPrice_; } else { return ScaledLimitPriceDefaultValue; } }
    set {
      _hasBits0 |= 128;
      scaledLimitPrice_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_limit_price" field is set</summary>
  public bool HasScaledLimitPrice {
    get { return (_hasBits0 & 128) != 0; }
  }
  /// <summary>Clears the value of the "scaled_limit_price" field</summary>
  public void ClearScaledLimitPrice() {
    _hasBits0 &= ~128;
  }

  /// <summary>Field number for the "scaled_stop_price" field.</summary>
  public const int ScaledStopPriceFieldNumber = 11;
  private readonly static long ScaledStopPriceDefaultValue = 0L;

  private long scaledStopPrice_;
  public long ScaledStopPrice {
    // Bit 256; same zigzag encoding as ScaledLimitPrice.
    get { if ((_hasBits0 & 256) != 0) { return scaledStopPrice_; } else { return ScaledStopPriceDefaultValue; } }
    set {
      _hasBits0 |= 256;
      scaledStopPrice_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_stop_price" field is set</summary>
  public bool HasScaledStopPrice {
    get { return (_hasBits0 & 256) != 0; }
  }
  /// <summary>Clears the value of the "scaled_stop_price" field</summary>
  public void ClearScaledStopPrice() {
    _hasBits0 &= ~256;
  }

  /// <summary>Field number for the "uint32_qty" field.</summary>
  public const int Uint32QtyFieldNumber = 12;
  private readonly static uint Uint32QtyDefaultValue = 0;

  private uint uint32Qty_;
  [global::System.ObsoleteAttribute]
  public uint Uint32Qty {
    // Obsolete uint form of the quantity (field 12, bit 512). It is independent of the Decimal Qty
    // (field 34); setting one leaves the other untouched, and both are written when both are set.
    get { if ((_hasBits0 & 512) != 0) { return uint32Qty_; } else { return Uint32QtyDefaultValue; } }
    set {
      _hasBits0 |= 512;
      uint32Qty_ = value;
    }
  }
  /// <summary>Gets whether the "uint32_qty" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasUint32Qty {
    get { return (_hasBits0 & 512) != 0; }
  }
  /// <summary>Clears the value of the "uint32_qty" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearUint32Qty() {
    _hasBits0 &= ~512;
  }

  /// <summary>Field number for the "uint32_visible_qty" field.</summary>
  public const int Uint32VisibleQtyFieldNumber = 13;
  private readonly static uint Uint32VisibleQtyDefaultValue = 0;

  private uint uint32VisibleQty_;
  [global::System.ObsoleteAttribute]
  public uint Uint32VisibleQty {
    // Obsolete, field 13, bit 1024; the Decimal VisibleQty (field 35) is a separate field.
    get { if ((_hasBits0 & 1024) != 0) { return uint32VisibleQty_; } else { return Uint32VisibleQtyDefaultValue; } }
    set {
      _hasBits0 |= 1024;
      uint32VisibleQty_ = value;
    }
  }
  /// <summary>Gets whether the "uint32_visible_qty" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasUint32VisibleQty {
    get { return (_hasBits0 & 1024) != 0; }
  }
  /// <summary>Clears the value of the "uint32_visible_qty" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearUint32VisibleQty() {
    _hasBits0 &= ~1024;
  }

  /// <summary>Field number for the "uint32_min_visible_qty" field.</summary>
  public const int Uint32MinVisibleQtyFieldNumber = 14;
  private readonly static uint Uint32MinVisibleQtyDefaultValue = 0;

  private uint uint32MinVisibleQty_;
  [global::System.ObsoleteAttribute]
  public uint Uint32MinVisibleQty {
    // Obsolete, field 14, bit 2048; the Decimal MinVisibleQty (field 36) is a separate field.
    get { if ((_hasBits0 & 2048) != 0) { return uint32MinVisibleQty_; } else { return Uint32MinVisibleQtyDefaultValue; } }
    set {
      _hasBits0 |= 2048;
      uint32MinVisibleQty_ = value;
    }
  }
  /// <summary>Gets whether the "uint32_min_visible_qty" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasUint32MinVisibleQty {
    get { return (_hasBits0 & 2048) != 0; }
  }
  /// <summary>Clears the value of the "uint32_min_visible_qty" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearUint32MinVisibleQty() {
    _hasBits0 &= ~2048;
  }

  /// <summary>Field number for the "qty" field.</summary>
  public const int QtyFieldNumber = 34;
  private global::Quarevia.Decimal qty_;
  public global::Quarevia.Decimal Qty {
    // Decimal quantity held as a sub-message; null means absent, and the getter does not create
    // one on read.
    get { return qty_; }
    set {
      qty_ = value;
    }
  }

  /// <summary>Field number for the "visible_qty" field.</summary>
  public const int VisibleQtyFieldNumber = 35;
  private global::Quarevia.Decimal visibleQty_;
  public global::Quarevia.Decimal VisibleQty {
    get { return visibleQty_; }
    set {
      visibleQty_ = value;
    }
  }

  /// <summary>Field number for the "min_visible_qty" field.</summary>
  public const int MinVisibleQtyFieldNumber = 36;
  private global::Quarevia.Decimal minVisibleQty_;
  public global::Quarevia.Decimal MinVisibleQty {
    get { return minVisibleQty_; }
    set {
      minVisibleQty_ = value;
    }
  }

  /// <summary>Field number for the "is_manual" field.</summary>
  public const int IsManualFieldNumber = 15;
  private readonly static bool IsManualDefaultValue = false;

  private bool isManual_;
  [global::System.ObsoleteAttribute]
  public bool IsManual {
    // Obsolete bool, field 15, bit 4096. Field 15 is the last field whose tag fits in one byte
    // (15<<3 = 120).
    get { if ((_hasBits0 & 4096) != 0) { return isManual_; } else { return IsManualDefaultValue; } }
    set {
      _hasBits0 |= 4096;
      isManual_ = value;
    }
  }
  /// <summary>Gets whether the "is_manual" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasIsManual {
    get { return (_hasBits0 & 4096) != 0; }
  }
  /// <summary>Clears the value of the "is_manual" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearIsManual() {
    _hasBits0 &= ~4096;
  }

  /// <summary>Field number for the "is_close" field.</summary>
  public const int IsCloseFieldNumber = 16;
  private readonly static bool IsCloseDefaultValue = false;

  private bool isClose_;
  [global::System.ObsoleteAttribute]
  public bool IsClose {
    // Obsolete bool, field 16, bit 8192. From field 16 on, tags take two bytes: 16<<3 = 128 needs
    // a second varint byte.
    get { if ((_hasBits0 & 8192) != 0) { return isClose_; } else { return IsCloseDefaultValue; } }
    set {
      _hasBits0 |= 8192;
      isClose_ = value;
    }
  }
  /// <summary>Gets whether the "is_close" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasIsClose {
    get { return (_hasBits0 & 8192) != 0; }
  }
  /// <summary>Clears the value of the "is_close" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearIsClose() {
    _hasBits0 &= ~8192;
  }

  /// <summary>Field number for the "is_aggressive" field.</summary>
  public const int IsAggressiveFieldNumber = 17;
  private readonly static bool IsAggressiveDefaultValue = false;

  private bool isAggressive_;
  public bool IsAggressive {
    // Bit 16384; unset reads as false.
    get { if ((_hasBits0 & 16384) != 0) { return isAggressive_; } else { return IsAggressiveDefaultValue; } }
    set {
      _hasBits0 |= 16384;
      isAggressive_ = value;
    }
  }
  /// <summary>Gets whether the "is_aggressive" field is set</summary>
  public bool HasIsAggressive {
    get { return (_hasBits0 & 16384) != 0; }
  }
  /// <summary>Clears the value of the "is_aggressive" field</summary>
  public void ClearIsAggressive() {
    _hasBits0 &= ~16384;
  }

  /// <summary>Field number for the "scaled_trail_offset" field.</summary>
  public const int ScaledTrailOffsetFieldNumber = 18;
  private readonly static long ScaledTrailOffsetDefaultValue = 0L;

  private long scaledTrailOffset_;
  public long ScaledTrailOffset {
    // Bit 32768; signed and zigzag-encoded like the scaled prices.
    get { if ((_hasBits0 & 32768) != 0) { return scaledTrailOffset_; } else { return ScaledTrailOffsetDefaultValue; } }
    set {
      _hasBits0 |= 32768;
      scaledTrailOffset_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_trail_offset" field is set</summary>
  public bool HasScaledTrailOffset {
    get { return (_hasBits0 & 32768) != 0; }
  }
  /// <summary>Clears the value of the "scaled_trail_offset" field</summary>
  public void ClearScaledTrailOffset() {
    _hasBits0 &= ~32768;
  }

  /// <summary>Field number for the "trailing_peg" field.</summary>
  public const int TrailingPegFieldNumber = 19;
  private readonly static uint TrailingPegDefaultValue = 0;

  private uint trailingPeg_;
  public uint TrailingPeg {
    // Bit 65536; a plain uint rather than the nested TrailingPeg enum.
    get { if ((_hasBits0 & 65536) != 0) { return trailingPeg_; } else { return TrailingPegDefaultValue; } }
    set {
      _hasBits0 |= 65536;
      trailingPeg_ = value;
    }
  }
  /// <summary>Gets whether the "trailing_peg" field is set</summary>
  public bool HasTrailingPeg {
    get { return (_hasBits0 & 65536) != 0; }
  }
  /// <summary>Clears the value of the "trailing_peg" field</summary>
  public void ClearTrailingPeg() {
    _hasBits0 &= ~65536;
  }

  /// <summary>Field number for the "uint32_trigger_qty" field.</summary>
  public const int Uint32TriggerQtyFieldNumber = 20;
  private readonly static uint Uint32TriggerQtyDefaultValue = 0;

  private uint uint32TriggerQty_;
  [global::System.ObsoleteAttribute]
  public uint Uint32TriggerQty {
    // Obsolete, field 20, bit 131072; the Decimal TriggerQty (field 37) is separate.
    get { if ((_hasBits0 & 131072) != 0) { return uint32TriggerQty_; } else { return Uint32TriggerQtyDefaultValue; } }
    set {
      _hasBits0 |= 131072;
      uint32TriggerQty_ = value;
    }
  }
  /// <summary>Gets whether the "uint32_trigger_qty" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasUint32TriggerQty {
    get { return (_hasBits0 & 131072) != 0; }
  }
  /// <summary>Clears the value of the "uint32_trigger_qty" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearUint32TriggerQty() {
    _hasBits0 &= ~131072;
  }

  /// <summary>Field number for the "trigger_qty" field.</summary>
  public const int TriggerQtyFieldNumber = 37;
  private global::Quarevia.Decimal triggerQty_;
  public global::Quarevia.Decimal TriggerQty {
    get { return triggerQty_; }
    set {
      triggerQty_ = value;
    }
  }

  /// <summary>Field number for the "activation_utc_time" field.</summary>
  public const int ActivationUtcTimeFieldNumber = 21;
  private readonly static long ActivationUtcTimeDefaultValue = 0L;

  private long activationUtcTime_;
  [global::System.ObsoleteAttribute]
  public long ActivationUtcTime {
    // Obsolete, field 21, bit 262144; ActivationUtcTimestamp (field 28) is the separate Timestamp
    // form.
    get { if ((_hasBits0 & 262144) != 0) { return activationUtcTime_; } else { return ActivationUtcTimeDefaultValue; } }
    set {
      _hasBits0 |= 262144;
      activationUtcTime_ = value;
    }
  }
  /// <summary>Gets whether the "activation_utc_time" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasActivationUtcTime {
    get { return (_hasBits0 & 262144) != 0; }
  }
  /// <summary>Clears the value of the "activation_utc_time" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearActivationUtcTime() {
    _hasBits0 &= ~262144;
  }

  /// <summary>Field number for the "activation_utc_timestamp" field.</summary>
  public const int ActivationUtcTimestampFieldNumber = 28;
  private global::Google.Protobuf.WellKnownTypes.Timestamp activationUtcTimestamp_;
  public global::Google.Protobuf.WellKnownTypes.Timestamp ActivationUtcTimestamp {
    get { return activationUtcTimestamp_; }
    set {
      activationUtcTimestamp_ = value;
    }
  }

  /// <summary>Field number for the "suspension_utc_time" field.</summary>
  public const int SuspensionUtcTimeFieldNumber = 22;
  private readonly static long SuspensionUtcTimeDefaultValue = 0L;

  private long suspensionUtcTime_;
  [global::System.ObsoleteAttribute]
  public long SuspensionUtcTime {
    // Obsolete, field 22, bit 524288; SuspensionUtcTimestamp (field 29) is the separate Timestamp
    // form.
    get { if ((_hasBits0 & 524288) != 0) { return suspensionUtcTime_; } else { return SuspensionUtcTimeDefaultValue; } }
    set {
      _hasBits0 |= 524288;
      suspensionUtcTime_ = value;
    }
  }
  /// <summary>Gets whether the "suspension_utc_time" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasSuspensionUtcTime {
    get { return (_hasBits0 & 524288) != 0; }
  }
  /// <summary>Clears the value of the "suspension_utc_time" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearSuspensionUtcTime() {
    _hasBits0 &= ~524288;
  }

  /// <summary>Field number for the "suspension_utc_timestamp" field.</summary>
  public const int SuspensionUtcTimestampFieldNumber = 29;
  private global::Google.Protobuf.WellKnownTypes.Timestamp suspensionUtcTimestamp_;
  public global::Google.Protobuf.WellKnownTypes.Timestamp SuspensionUtcTimestamp {
    get { return suspensionUtcTimestamp_; }
    set {
      suspensionUtcTimestamp_ = value;
    }
  }

  /// <summary>Field number for the "user_attributes" field.</summary>
  public const int UserAttributesFieldNumber = 23;
  /// <summary>
  /// Tag 186 = field 23 with wire type 2 (23&lt;&lt;3|2); each UserAttribute is written as its own
  /// length-prefixed entry and read back through that type's parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::UserAttribute2.UserAttribute> _repeated_userAttributes_codec
      = pb::FieldCodec.ForMessage(186, global::UserAttribute2.UserAttribute.Parser);
  private readonly pbc::RepeatedField<global::UserAttribute2.UserAttribute> userAttributes_ = new pbc::RepeatedField<global::UserAttribute2.UserAttribute>();
  public pbc::RepeatedField<global::UserAttribute2.UserAttribute> UserAttributes {
    get { return userAttributes_; }
  }

  /// <summary>Field number for the "extra_attributes" field.</summary>
  public const int ExtraAttributesFieldNumber = 38;
  /// <summary>
  /// Tag 306 = field 38 with wire type 2 (38&lt;&lt;3|2 = 306).
  /// </summary>
  private static readonly pb::FieldCodec<global::Shared1.NamedValue> _repeated_extraAttributes_codec
      = pb::FieldCodec.ForMessage(306, global::Shared1.NamedValue.Parser);
  private readonly pbc::RepeatedField<global::Shared1.NamedValue> extraAttributes_ = new pbc::RepeatedField<global::Shared1.NamedValue>();
  public pbc::RepeatedField<global::Shared1.NamedValue> ExtraAttributes {
    get { return extraAttributes_; }
  }

  /// <summary>Field number for the "algo_strategy" field.</summary>
  public const int AlgoStrategyFieldNumber = 39;
  private readonly static string AlgoStrategyDefaultValue = "";

  private string algoStrategy_;
  public string AlgoStrategy {
    // Unset reads as the declared default; HasAlgoStrategy is the only way to tell unset from a
    // set value equal to it.
    get { return algoStrategy_ ?? AlgoStrategyDefaultValue; }
    set {
      algoStrategy_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "algo_strategy" field is set</summary>
  public bool HasAlgoStrategy {
    get { return algoStrategy_ != null; }
  }
  /// <summary>Clears the value of the "algo_strategy" field</summary>
  public void ClearAlgoStrategy() {
    algoStrategy_ = null;
  }

  /// <summary>Field number for the "good_thru_utc_time" field.</summary>
  public const int GoodThruUtcTimeFieldNumber = 24;
  private readonly static long GoodThruUtcTimeDefaultValue = 0L;

  private long goodThruUtcTime_;
  [global::System.ObsoleteAttribute]
  public long GoodThruUtcTime {
    // Obsolete, field 24, bit 1048576; GoodThruUtcTimestamp (field 30) is the separate Timestamp
    // form.
    get { if ((_hasBits0 & 1048576) != 0) { return goodThruUtcTime_; } else { return GoodThruUtcTimeDefaultValue; } }
    set {
      _hasBits0 |= 1048576;
      goodThruUtcTime_ = value;
    }
  }
  /// <summary>Gets whether the "good_thru_utc_time" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasGoodThruUtcTime {
    get { return (_hasBits0 & 1048576) != 0; }
  }
  /// <summary>Clears the value of the "good_thru_utc_time" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearGoodThruUtcTime() {
    _hasBits0 &= ~1048576;
  }

  /// <summary>Field number for the "good_thru_utc_timestamp" field.</summary>
  public const int GoodThruUtcTimestampFieldNumber = 30;
  private global::Google.Protobuf.WellKnownTypes.Timestamp goodThruUtcTimestamp_;
  public global::Google.Protobuf.WellKnownTypes.Timestamp GoodThruUtcTimestamp {
    get { return goodThruUtcTimestamp_; }
    set {
      goodThruUtcTimestamp_ = value;
    }
  }

  /// <summary>Field number for the "is_user_attribute_checked" field.</summary>
  public const int IsUserAttributeCheckedFieldNumber = 25;
  private readonly static bool IsUserAttributeCheckedDefaultValue = true;

  private bool isUserAttributeChecked_;
  public bool IsUserAttributeChecked {
    // Bit 2097152. Unlike the other bools here, the default is true, so an unset field reads true
    // and compares equal to an explicit true.
    get { if ((_hasBits0 & 2097152) != 0) { return isUserAttributeChecked_; } else { return IsUserAttributeCheckedDefaultValue; } }
    set {
      _hasBits0 |= 2097152;
      isUserAttributeChecked_ = value;
    }
  }
  /// <summary>Gets whether the "is_user_attribute_checked" field is set</summary>
  public bool HasIsUserAttributeChecked {
    get { return (_hasBits0 & 2097152) != 0; }
  }
  /// <summary>Clears the value of the "is_user_attribute_checked" field</summary>
  public void ClearIsUserAttributeChecked() {
    _hasBits0 &= ~2097152;
  }

  /// <summary>Field number for the "strategy_trading_parameters" field.</summary>
  public const int StrategyTradingParametersFieldNumber = 26;
  private global::Strategy2.StrategyTradingParameters strategyTradingParameters_;
  public global::Strategy2.StrategyTradingParameters StrategyTradingParameters {
    get { return strategyTradingParameters_; }
    set {
      strategyTradingParameters_ = value;
    }
  }

  /// <summary>Field number for the "open_close_instruction" field.</summary>
  public const int OpenCloseInstructionFieldNumber = 31;
  private readonly static uint OpenCloseInstructionDefaultValue = 0;

  private uint openCloseInstruction_;
  public uint OpenCloseInstruction {
    // Bit 4194304; stored as uint, not as the nested OpenCloseInstruction enum.
    get { if ((_hasBits0 & 4194304) != 0) { return openCloseInstruction_; } else { return OpenCloseInstructionDefaultValue; } }
    set {
      _hasBits0 |= 4194304;
      openCloseInstruction_ = value;
    }
  }
  /// <summary>Gets whether the "open_close_instruction" field is set</summary>
  public bool HasOpenCloseInstruction {
    get { return (_hasBits0 & 4194304) != 0; }
  }
  /// <summary>Clears the value of the "open_close_instruction" field</summary>
  public void ClearOpenCloseInstruction() {
    _hasBits0 &= ~4194304;
  }

  /// <summary>Field number for the "speculation_type" field.</summary>
  public const int SpeculationTypeFieldNumber = 32;
  private readonly static uint SpeculationTypeDefaultValue = 0;

  private uint speculationType_;
  public uint SpeculationType {
    // Bit 8388608, field 32; its tag 256 encodes as the two bytes 128, 2.
    get { if ((_hasBits0 & 8388608) != 0) { return speculationType_; } else { return SpeculationTypeDefaultValue; } }
    set {
      _hasBits0 |= 8388608;
      speculationType_ = value;
    }
  }
  /// <summary>Gets whether the "speculation_type" field is set</summary>
  public bool HasSpeculationType {
    get { return (_hasBits0 & 8388608) != 0; }
  }
  /// <summary>Clears the value of the "speculation_type" field</summary>
  public void ClearSpeculationType() {
    _hasBits0 &= ~8388608;
  }

  /// <summary>Field number for the "contributor_id" field.</summary>
  public const int ContributorIdFieldNumber = 40;
  private readonly static string ContributorIdDefaultValue = "";

  private string contributorId_;
  public string ContributorId {
    get { return contributorId_ ?? ContributorIdDefaultValue; }
    set {
      contributorId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "contributor_id" field is set</summary>
  public bool HasContributorId {
    get { return contributorId_ != null; }
  }
  /// <summary>Clears the value of the "contributor_id" field</summary>
  public void ClearContributorId() {
    contributorId_ = null;
  }

  /// <summary>Field number for the "execution_source_code" field.</summary>
  public const int ExecutionSourceCodeFieldNumber = 41;
  private readonly static string ExecutionSourceCodeDefaultValue = "";

  private string executionSourceCode_;
  public string ExecutionSourceCode {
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

  /// <summary>Field number for the "cross_order_parameters" field.</summary>
  public const int CrossOrderParametersFieldNumber = 42;
  private global::Order2.CrossOrderParameters crossOrderParameters_;
  public global::Order2.CrossOrderParameters CrossOrderParameters {
    get { return crossOrderParameters_; }
    set {
      crossOrderParameters_ = value;
    }
  }

  /// <summary>Field number for the "external_account_number" field.</summary>
  public const int ExternalAccountNumberFieldNumber = 43;
  private readonly static string ExternalAccountNumberDefaultValue = "";

  private string externalAccountNumber_;
  public string ExternalAccountNumber {
    get { return externalAccountNumber_ ?? ExternalAccountNumberDefaultValue; }
    set {
      externalAccountNumber_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "external_account_number" field is set</summary>
  public bool HasExternalAccountNumber {
    get { return externalAccountNumber_ != null; }
  }
  /// <summary>Clears the value of the "external_account_number" field</summary>
  public void ClearExternalAccountNumber() {
    externalAccountNumber_ = null;
  }

  /// <summary>Field number for the "is_care_order" field.</summary>
  public const int IsCareOrderFieldNumber = 44;
  private readonly static bool IsCareOrderDefaultValue = false;

  private bool isCareOrder_;
  public bool IsCareOrder {
    // Bit 16777216; unset reads as false.
    get { if ((_hasBits0 & 16777216) != 0) { return isCareOrder_; } else { return IsCareOrderDefaultValue; } }
    set {
      _hasBits0 |= 16777216;
      isCareOrder_ = value;
    }
  }
  /// <summary>Gets whether the "is_care_order" field is set</summary>
  public bool HasIsCareOrder {
    get { return (_hasBits0 & 16777216) != 0; }
  }
  /// <summary>Clears the value of the "is_care_order" field</summary>
  public void ClearIsCareOrder() {
    _hasBits0 &= ~16777216;
  }

  /// <summary>Field number for the "allocated_accounts" field.</summary>
  public const int AllocatedAccountsFieldNumber = 45;
  /// <summary>
  /// Tag 362 = field 45 with wire type 2 (45&lt;&lt;3|2).
  /// </summary>
  private static readonly pb::FieldCodec<global::Order2.AllocatedAccount> _repeated_allocatedAccounts_codec
      = pb::FieldCodec.ForMessage(362, global::Order2.AllocatedAccount.Parser);
  private readonly pbc::RepeatedField<global::Order2.AllocatedAccount> allocatedAccounts_ = new pbc::RepeatedField<global::Order2.AllocatedAccount>();
  public pbc::RepeatedField<global::Order2.AllocatedAccount> AllocatedAccounts {
    get { return allocatedAccounts_; }
  }

  /// <summary>Field number for the "managed_order_link" field.</summary>
  public const int ManagedOrderLinkFieldNumber = 46;
  private global::Order2.ManagedOrderLink managedOrderLink_;
  public global::Order2.ManagedOrderLink ManagedOrderLink {
    get { return managedOrderLink_; }
    set {
      managedOrderLink_ = value;
    }
  }

  /// <summary>Field number for the "locate_id" field.</summary>
  public const int LocateIdFieldNumber = 47;
  private readonly static string LocateIdDefaultValue = "";

  private string locateId_;
  public string LocateId {
    get { return locateId_ ?? LocateIdDefaultValue; }
    set {
      // As with the other strings, null is rejected here; use ClearLocateId to unset.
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

  public override bool Equals(object other) {
    return Equals(other as Order);
  }

  /// <summary>
  /// Field-by-field equality; the first difference returns false. Every compared part is checked
  /// before the unknown fields.
  /// </summary>
  public bool Equals(Order other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Scalars and strings are compared through their getters, so an unset field equals one
    // explicitly set to its default: unset AccountId and AccountId = 0 compare equal.
    if (AccountId != other.AccountId) return false;
    if (WhenUtcTime != other.WhenUtcTime) return false;
    if (!object.Equals(WhenUtcTimestamp, other.WhenUtcTimestamp)) return false;
    if (ContractId != other.ContractId) return false;
    if (ClOrderId != other.ClOrderId) return false;
    if (OrderType != other.OrderType) return false;
    // Repeated fields compare by count and element by element in order, so [1, 2] and [2, 1]
    // differ.
    if(!execInstructions_.Equals(other.execInstructions_)) return false;
    if (Duration != other.Duration) return false;
    if (GoodThruDate != other.GoodThruDate) return false;
    if (Side != other.Side) return false;
    if (ExtendedSide != other.ExtendedSide) return false;
    if (ScaledLimitPrice != other.ScaledLimitPrice) return false;
    if (ScaledStopPrice != other.ScaledStopPrice) return false;
    if (Uint32Qty != other.Uint32Qty) return false;
    if (Uint32VisibleQty != other.Uint32VisibleQty) return false;
    if (Uint32MinVisibleQty != other.Uint32MinVisibleQty) return false;
    // Sub-messages compare by value through object.Equals; null equals only null, so an absent Qty
    // differs from an empty one.
    if (!object.Equals(Qty, other.Qty)) return false;
    if (!object.Equals(VisibleQty, other.VisibleQty)) return false;
    if (!object.Equals(MinVisibleQty, other.MinVisibleQty)) return false;
    if (IsManual != other.IsManual) return false;
    if (IsClose != other.IsClose) return false;
    if (IsAggressive != other.IsAggressive) return false;
    if (ScaledTrailOffset != other.ScaledTrailOffset) return false;
    if (TrailingPeg != other.TrailingPeg) return false;
    if (Uint32TriggerQty != other.Uint32TriggerQty) return false;
    if (!object.Equals(TriggerQty, other.TriggerQty)) return false;
    if (ActivationUtcTime != other.ActivationUtcTime) return false;
    if (!object.Equals(ActivationUtcTimestamp, other.ActivationUtcTimestamp)) return false;
    if (SuspensionUtcTime != other.SuspensionUtcTime) return false;
    if (!object.Equals(SuspensionUtcTimestamp, other.SuspensionUtcTimestamp)) return false;
    if(!userAttributes_.Equals(other.userAttributes_)) return false;
    if(!extraAttributes_.Equals(other.extraAttributes_)) return false;
    if (AlgoStrategy != other.AlgoStrategy) return false;
    if (GoodThruUtcTime != other.GoodThruUtcTime) return false;
    if (!object.Equals(GoodThruUtcTimestamp, other.GoodThruUtcTimestamp)) return false;
    if (IsUserAttributeChecked != other.IsUserAttributeChecked) return false;
    if (!object.Equals(StrategyTradingParameters, other.StrategyTradingParameters)) return false;
    if (OpenCloseInstruction != other.OpenCloseInstruction) return false;
    if (SpeculationType != other.SpeculationType) return false;
    if (ContributorId != other.ContributorId) return false;
    if (ExecutionSourceCode != other.ExecutionSourceCode) return false;
    if (!object.Equals(CrossOrderParameters, other.CrossOrderParameters)) return false;
    if (ExternalAccountNumber != other.ExternalAccountNumber) return false;
    if (IsCareOrder != other.IsCareOrder) return false;
    if(!allocatedAccounts_.Equals(other.allocatedAccounts_)) return false;
    if (!object.Equals(ManagedOrderLink, other.ManagedOrderLink)) return false;
    if (LocateId != other.LocateId) return false;
    // Unknown fields also take part, so two orders that differ only in unrecognised data are not
    // equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each present field; unset scalars and strings and null
    // sub-messages are left out.
    int hash = 1;
    if (HasAccountId) hash ^= AccountId.GetHashCode();
    if (HasWhenUtcTime) hash ^= WhenUtcTime.GetHashCode();
    if (whenUtcTimestamp_ != null) hash ^= WhenUtcTimestamp.GetHashCode();
    if (HasContractId) hash ^= ContractId.GetHashCode();
    if (HasClOrderId) hash ^= ClOrderId.GetHashCode();
    if (HasOrderType) hash ^= OrderType.GetHashCode();
    // Repeated lists are hashed unconditionally, empty or not.
    hash ^= execInstructions_.GetHashCode();
    if (HasDuration) hash ^= Duration.GetHashCode();
    if (HasGoodThruDate) hash ^= GoodThruDate.GetHashCode();
    if (HasSide) hash ^= Side.GetHashCode();
    if (HasExtendedSide) hash ^= ExtendedSide.GetHashCode();
    if (HasScaledLimitPrice) hash ^= ScaledLimitPrice.GetHashCode();
    if (HasScaledStopPrice) hash ^= ScaledStopPrice.GetHashCode();
    if (HasUint32Qty) hash ^= Uint32Qty.GetHashCode();
    if (HasUint32VisibleQty) hash ^= Uint32VisibleQty.GetHashCode();
    if (HasUint32MinVisibleQty) hash ^= Uint32MinVisibleQty.GetHashCode();
    if (qty_ != null) hash ^= Qty.GetHashCode();
    if (visibleQty_ != null) hash ^= VisibleQty.GetHashCode();
    if (minVisibleQty_ != null) hash ^= MinVisibleQty.GetHashCode();
    if (HasIsManual) hash ^= IsManual.GetHashCode();
    if (HasIsClose) hash ^= IsClose.GetHashCode();
    if (HasIsAggressive) hash ^= IsAggressive.GetHashCode();
    if (HasScaledTrailOffset) hash ^= ScaledTrailOffset.GetHashCode();
    if (HasTrailingPeg) hash ^= TrailingPeg.GetHashCode();
    if (HasUint32TriggerQty) hash ^= Uint32TriggerQty.GetHashCode();
    if (triggerQty_ != null) hash ^= TriggerQty.GetHashCode();
    if (HasActivationUtcTime) hash ^= ActivationUtcTime.GetHashCode();
    if (activationUtcTimestamp_ != null) hash ^= ActivationUtcTimestamp.GetHashCode();
    if (HasSuspensionUtcTime) hash ^= SuspensionUtcTime.GetHashCode();
    if (suspensionUtcTimestamp_ != null) hash ^= SuspensionUtcTimestamp.GetHashCode();
    hash ^= userAttributes_.GetHashCode();
    hash ^= extraAttributes_.GetHashCode();
    if (HasAlgoStrategy) hash ^= AlgoStrategy.GetHashCode();
    if (HasGoodThruUtcTime) hash ^= GoodThruUtcTime.GetHashCode();
    if (goodThruUtcTimestamp_ != null) hash ^= GoodThruUtcTimestamp.GetHashCode();
    if (HasIsUserAttributeChecked) hash ^= IsUserAttributeChecked.GetHashCode();
    if (strategyTradingParameters_ != null) hash ^= StrategyTradingParameters.GetHashCode();
    if (HasOpenCloseInstruction) hash ^= OpenCloseInstruction.GetHashCode();
    if (HasSpeculationType) hash ^= SpeculationType.GetHashCode();
    if (HasContributorId) hash ^= ContributorId.GetHashCode();
    if (HasExecutionSourceCode) hash ^= ExecutionSourceCode.GetHashCode();
    if (crossOrderParameters_ != null) hash ^= CrossOrderParameters.GetHashCode();
    if (HasExternalAccountNumber) hash ^= ExternalAccountNumber.GetHashCode();
    if (HasIsCareOrder) hash ^= IsCareOrder.GetHashCode();
    hash ^= allocatedAccounts_.GetHashCode();
    if (managedOrderLink_ != null) hash ^= ManagedOrderLink.GetHashCode();
    if (HasLocateId) hash ^= LocateId.GetHashCode();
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
  /// Writes fields in ascending field-number order (1 through 48), then unknown fields, which is
  /// why the Timestamp fields 27–30 follow field 26 and ExtendedSide comes last. Each field is
  /// written only when present.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasAccountId) {
      output.WriteRawTag(8);
      // Tag 8 = field 1, varint. WriteSInt32 zigzag-encodes, so AccountId -1 becomes 1 and takes
      // one byte.
      output.WriteSInt32(AccountId);
    }
    if (HasWhenUtcTime) {
      output.WriteRawTag(16);
      output.WriteSInt64(WhenUtcTime);
    }
    if (HasContractId) {
      output.WriteRawTag(24);
      output.WriteUInt32(ContractId);
    }
    if (HasClOrderId) {
      output.WriteRawTag(34);
      // Tag 34 = field 4 with wire type 2; the string goes out as a length prefix and its UTF-8
      // bytes.
      output.WriteString(ClOrderId);
    }
    if (HasOrderType) {
      output.WriteRawTag(40);
      output.WriteUInt32(OrderType);
    }
    // Writes nothing for an empty list, otherwise one tag 48 plus value per entry.
    execInstructions_.WriteTo(ref output, _repeated_execInstructions_codec);
    if (HasDuration) {
      output.WriteRawTag(56);
      output.WriteUInt32(Duration);
    }
    if (HasGoodThruDate) {
      output.WriteRawTag(64);
      output.WriteSInt64(GoodThruDate);
    }
    if (HasSide) {
      output.WriteRawTag(72);
      output.WriteUInt32(Side);
    }
    if (HasScaledLimitPrice) {
      output.WriteRawTag(80);
      output.WriteSInt64(ScaledLimitPrice);
    }
    if (HasScaledStopPrice) {
      output.WriteRawTag(88);
      output.WriteSInt64(ScaledStopPrice);
    }
    if (HasUint32Qty) {
      output.WriteRawTag(96);
      output.WriteUInt32(Uint32Qty);
    }
    if (HasUint32VisibleQty) {
      output.WriteRawTag(104);
      output.WriteUInt32(Uint32VisibleQty);
    }
    if (HasUint32MinVisibleQty) {
      output.WriteRawTag(112);
      output.WriteUInt32(Uint32MinVisibleQty);
    }
    if (HasIsManual) {
      output.WriteRawTag(120);
      output.WriteBool(IsManual);
    }
    if (HasIsClose) {
      // Tag 128 (field 16, varint) needs two varint bytes: low seven bits 0 with the continue bit
      // set gives 128, then 128>>7 = 1.
      output.WriteRawTag(128, 1);
      output.WriteBool(IsClose);
    }
    if (HasIsAggressive) {
      output.WriteRawTag(136, 1);
      output.WriteBool(IsAggressive);
    }
    if (HasScaledTrailOffset) {
      output.WriteRawTag(144, 1);
      output.WriteSInt64(ScaledTrailOffset);
    }
    if (HasTrailingPeg) {
      output.WriteRawTag(152, 1);
      output.WriteUInt32(TrailingPeg);
    }
    if (HasUint32TriggerQty) {
      output.WriteRawTag(160, 1);
      output.WriteUInt32(Uint32TriggerQty);
    }
    if (HasActivationUtcTime) {
      output.WriteRawTag(168, 1);
      output.WriteSInt64(ActivationUtcTime);
    }
    if (HasSuspensionUtcTime) {
      output.WriteRawTag(176, 1);
      output.WriteSInt64(SuspensionUtcTime);
    }
    // Field 23 falls between fields 22 and 24 on the wire; each user attribute becomes one tag-186
    // record.
    userAttributes_.WriteTo(ref output, _repeated_userAttributes_codec);
    if (HasGoodThruUtcTime) {
      output.WriteRawTag(192, 1);
      output.WriteSInt64(GoodThruUtcTime);
    }
    if (HasIsUserAttributeChecked) {
      output.WriteRawTag(200, 1);
      output.WriteBool(IsUserAttributeChecked);
    }
    if (strategyTradingParameters_ != null) {
      output.WriteRawTag(210, 1);
      output.WriteMessage(StrategyTradingParameters);
    }
    if (whenUtcTimestamp_ != null) {
      // Field 27 with wire type 2 is 27<<3|2 = 218; as a varint that is (218 & 127) | 128 = 218,
      // then 218>>7 = 1, giving bytes 218, 1.
      output.WriteRawTag(218, 1);
      output.WriteMessage(WhenUtcTimestamp);
    }
    if (activationUtcTimestamp_ != null) {
      output.WriteRawTag(226, 1);
      output.WriteMessage(ActivationUtcTimestamp);
    }
    if (suspensionUtcTimestamp_ != null) {
      output.WriteRawTag(234, 1);
      output.WriteMessage(SuspensionUtcTimestamp);
    }
    if (goodThruUtcTimestamp_ != null) {
      output.WriteRawTag(242, 1);
      output.WriteMessage(GoodThruUtcTimestamp);
    }
    if (HasOpenCloseInstruction) {
      output.WriteRawTag(248, 1);
      output.WriteUInt32(OpenCloseInstruction);
    }
    if (HasSpeculationType) {
      // Field 32, varint: 32<<3 = 256 encodes as 128, 2.
      output.WriteRawTag(128, 2);
      output.WriteUInt32(SpeculationType);
    }
    if (qty_ != null) {
      output.WriteRawTag(146, 2);
      output.WriteMessage(Qty);
    }
    if (visibleQty_ != null) {
      output.WriteRawTag(154, 2);
      output.WriteMessage(VisibleQty);
    }
    if (minVisibleQty_ != null) {
      output.WriteRawTag(162, 2);
      output.WriteMessage(MinVisibleQty);
    }
    if (triggerQty_ != null) {
      output.WriteRawTag(170, 2);
      output.WriteMessage(TriggerQty);
    }
    // Field 38 entries, one tag-306 record each, written between field 37 and field 39.
    extraAttributes_.WriteTo(ref output, _repeated_extraAttributes_codec);
    if (HasAlgoStrategy) {
      output.WriteRawTag(186, 2);
      output.WriteString(AlgoStrategy);
    }
    if (HasContributorId) {
      output.WriteRawTag(194, 2);
      output.WriteString(ContributorId);
    }
    if (HasExecutionSourceCode) {
      output.WriteRawTag(202, 2);
      output.WriteString(ExecutionSourceCode);
    }
    if (crossOrderParameters_ != null) {
      output.WriteRawTag(210, 2);
      output.WriteMessage(CrossOrderParameters);
    }
    if (HasExternalAccountNumber) {
      output.WriteRawTag(218, 2);
      output.WriteString(ExternalAccountNumber);
    }
    if (HasIsCareOrder) {
      output.WriteRawTag(224, 2);
      output.WriteBool(IsCareOrder);
    }
    allocatedAccounts_.WriteTo(ref output, _repeated_allocatedAccounts_codec);
    if (managedOrderLink_ != null) {
      output.WriteRawTag(242, 2);
      output.WriteMessage(ManagedOrderLink);
    }
    if (HasLocateId) {
      output.WriteRawTag(250, 2);
      output.WriteString(LocateId);
    }
    if (HasExtendedSide) {
      // Field 48, varint: 48<<3 = 384 encodes as 128, 3. Written after field 47 because the loop
      // follows field numbers, not bit order.
      output.WriteRawTag(128, 3);
      output.WriteUInt32(ExtendedSide);
    }
    if (_unknownFields != null) {
      // Unrecognised data goes last, after all known fields.
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Adds the tag size and payload size of each present field. The order of terms differs from
  /// InternalWriteTo, but only the sum matters, and it must equal the bytes written so that an
  /// enclosing message's length prefix is right.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (HasAccountId) {
      // One tag byte plus the zigzag varint length: 0 gives 1 + 1 = 2 bytes.
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(AccountId);
    }
    if (HasWhenUtcTime) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(WhenUtcTime);
    }
    if (whenUtcTimestamp_ != null) {
      // Field 27's tag takes two bytes; ComputeMessageSize counts the length prefix plus the
      // Timestamp body.
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(WhenUtcTimestamp);
    }
    if (HasContractId) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ContractId);
    }
    if (HasClOrderId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ClOrderId);
    }
    if (HasOrderType) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(OrderType);
    }
    // The codec's size includes one tag byte per entry, so three small instructions cost 3 × (1 +
    // 1) = 6 bytes.
    size += execInstructions_.CalculateSize(_repeated_execInstructions_codec);
    if (HasDuration) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Duration);
    }
    if (HasGoodThruDate) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(GoodThruDate);
    }
    if (HasSide) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Side);
    }
    if (HasExtendedSide) {
      // Two tag bytes, because field 48's tag 384 is above 127.
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ExtendedSide);
    }
    if (HasScaledLimitPrice) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ScaledLimitPrice);
    }
    if (HasScaledStopPrice) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ScaledStopPrice);
    }
    if (HasUint32Qty) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Uint32Qty);
    }
    if (HasUint32VisibleQty) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Uint32VisibleQty);
    }
    if (HasUint32MinVisibleQty) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Uint32MinVisibleQty);
    }
    if (qty_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(Qty);
    }
    if (visibleQty_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(VisibleQty);
    }
    if (minVisibleQty_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(MinVisibleQty);
    }
    if (HasIsManual) {
      // Field 15: one tag byte plus one bool byte.
      size += 1 + 1;
    }
    if (HasIsClose) {
      // Field 16: two tag bytes plus one bool byte.
      size += 2 + 1;
    }
    if (HasIsAggressive) {
      size += 2 + 1;
    }
    if (HasScaledTrailOffset) {
      size += 2 + pb::CodedOutputStream.ComputeSInt64Size(ScaledTrailOffset);
    }
    if (HasTrailingPeg) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TrailingPeg);
    }
    if (HasUint32TriggerQty) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Uint32TriggerQty);
    }
    if (triggerQty_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(TriggerQty);
    }
    if (HasActivationUtcTime) {
      size += 2 + pb::CodedOutputStream.ComputeSInt64Size(ActivationUtcTime);
    }
    if (activationUtcTimestamp_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(ActivationUtcTimestamp);
    }
    if (HasSuspensionUtcTime) {
      size += 2 + pb::CodedOutputStream.ComputeSInt64Size(SuspensionUtcTime);
    }
    if (suspensionUtcTimestamp_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(SuspensionUtcTimestamp);
    }
    size += userAttributes_.CalculateSize(_repeated_userAttributes_codec);
    size += extraAttributes_.CalculateSize(_repeated_extraAttributes_codec);
    if (HasAlgoStrategy) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(AlgoStrategy);
    }
    if (HasGoodThruUtcTime) {
      size += 2 + pb::CodedOutputStream.ComputeSInt64Size(GoodThruUtcTime);
    }
    if (goodThruUtcTimestamp_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(GoodThruUtcTimestamp);
    }
    if (HasIsUserAttributeChecked) {
      // Field 25, two tag bytes plus the bool.
      size += 2 + 1;
    }
    if (strategyTradingParameters_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(StrategyTradingParameters);
    }
    if (HasOpenCloseInstruction) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(OpenCloseInstruction);
    }
    if (HasSpeculationType) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SpeculationType);
    }
    if (HasContributorId) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(ContributorId);
    }
    if (HasExecutionSourceCode) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(ExecutionSourceCode);
    }
    if (crossOrderParameters_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(CrossOrderParameters);
    }
    if (HasExternalAccountNumber) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(ExternalAccountNumber);
    }
    if (HasIsCareOrder) {
      size += 2 + 1;
    }
    // Entry count times tag bytes plus each entry's prefixed size.
    size += allocatedAccounts_.CalculateSize(_repeated_allocatedAccounts_codec);
    if (managedOrderLink_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(ManagedOrderLink);
    }
    if (HasLocateId) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(LocateId);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Merges other into this: present scalars and strings overwrite, present sub-messages merge
  /// recursively, repeated lists append. A null other leaves this unchanged.
  /// </summary>
  public void MergeFrom(Order other) {
    if (other == null) {
      return;
    }
    if (other.HasAccountId) {
      // Goes through the setter, so bit 1 becomes set here as well.
      AccountId = other.AccountId;
    }
    if (other.HasWhenUtcTime) {
      WhenUtcTime = other.WhenUtcTime;
    }
    if (other.whenUtcTimestamp_ != null) {
      if (whenUtcTimestamp_ == null) {
        WhenUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      // Merges into the existing Timestamp rather than replacing it; one is created first if this
      // side had none.
      WhenUtcTimestamp.MergeFrom(other.WhenUtcTimestamp);
    }
    if (other.HasContractId) {
      ContractId = other.ContractId;
    }
    if (other.HasClOrderId) {
      ClOrderId = other.ClOrderId;
    }
    if (other.HasOrderType) {
      OrderType = other.OrderType;
    }
    // Appends rather than replaces: this [1, 2] merged with other [3] gives [1, 2, 3].
    execInstructions_.Add(other.execInstructions_);
    if (other.HasDuration) {
      Duration = other.Duration;
    }
    if (other.HasGoodThruDate) {
      GoodThruDate = other.GoodThruDate;
    }
    if (other.HasSide) {
      Side = other.Side;
    }
    if (other.HasExtendedSide) {
      ExtendedSide = other.ExtendedSide;
    }
    if (other.HasScaledLimitPrice) {
      ScaledLimitPrice = other.ScaledLimitPrice;
    }
    if (other.HasScaledStopPrice) {
      ScaledStopPrice = other.ScaledStopPrice;
    }
    if (other.HasUint32Qty) {
      Uint32Qty = other.Uint32Qty;
    }
    if (other.HasUint32VisibleQty) {
      Uint32VisibleQty = other.Uint32VisibleQty;
    }
    if (other.HasUint32MinVisibleQty) {
      Uint32MinVisibleQty = other.Uint32MinVisibleQty;
    }
    if (other.qty_ != null) {
      if (qty_ == null) {
        Qty = new global::Quarevia.Decimal();
      }
      Qty.MergeFrom(other.Qty);
    }
    if (other.visibleQty_ != null) {
      if (visibleQty_ == null) {
        VisibleQty = new global::Quarevia.Decimal();
      }
      VisibleQty.MergeFrom(other.VisibleQty);
    }
    if (other.minVisibleQty_ != null) {
      if (minVisibleQty_ == null) {
        MinVisibleQty = new global::Quarevia.Decimal();
      }
      MinVisibleQty.MergeFrom(other.MinVisibleQty);
    }
    if (other.HasIsManual) {
      IsManual = other.IsManual;
    }
    if (other.HasIsClose) {
      IsClose = other.IsClose;
    }
    if (other.HasIsAggressive) {
      IsAggressive = other.IsAggressive;
    }
    if (other.HasScaledTrailOffset) {
      ScaledTrailOffset = other.ScaledTrailOffset;
    }
    if (other.HasTrailingPeg) {
      TrailingPeg = other.TrailingPeg;
    }
    if (other.HasUint32TriggerQty) {
      Uint32TriggerQty = other.Uint32TriggerQty;
    }
    if (other.triggerQty_ != null) {
      if (triggerQty_ == null) {
        TriggerQty = new global::Quarevia.Decimal();
      }
      TriggerQty.MergeFrom(other.TriggerQty);
    }
    if (other.HasActivationUtcTime) {
      ActivationUtcTime = other.ActivationUtcTime;
    }
    if (other.activationUtcTimestamp_ != null) {
      if (activationUtcTimestamp_ == null) {
        ActivationUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      ActivationUtcTimestamp.MergeFrom(other.ActivationUtcTimestamp);
    }
    if (other.HasSuspensionUtcTime) {
      SuspensionUtcTime = other.SuspensionUtcTime;
    }
    if (other.suspensionUtcTimestamp_ != null) {
      if (suspensionUtcTimestamp_ == null) {
        SuspensionUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      SuspensionUtcTimestamp.MergeFrom(other.SuspensionUtcTimestamp);
    }
    // Both attribute lists append other's entries after this order's own.
    userAttributes_.Add(other.userAttributes_);
    extraAttributes_.Add(other.extraAttributes_);
    if (other.HasAlgoStrategy) {
      AlgoStrategy = other.AlgoStrategy;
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
    if (other.HasIsUserAttributeChecked) {
      IsUserAttributeChecked = other.IsUserAttributeChecked;
    }
    if (other.strategyTradingParameters_ != null) {
      if (strategyTradingParameters_ == null) {
        StrategyTradingParameters = new global::Strategy2.StrategyTradingParameters();
      }
      // Recursive merge, so fields set only on this side's StrategyTradingParameters are kept.
      StrategyTradingParameters.MergeFrom(other.StrategyTradingParameters);
    }
    if (other.HasOpenCloseInstruction) {
      OpenCloseInstruction = other.OpenCloseInstruction;
    }
    if (other.HasSpeculationType) {
      SpeculationType = other.SpeculationType;
    }
    if (other.HasContributorId) {
      ContributorId = other.ContributorId;
    }
    if (other.HasExecutionSourceCode) {
      ExecutionSourceCode = other.ExecutionSourceCode;
    }
    if (other.crossOrderParameters_ != null) {
      if (crossOrderParameters_ == null) {
        CrossOrderParameters = new global::Order2.CrossOrderParameters();
      }
      CrossOrderParameters.MergeFrom(other.CrossOrderParameters);
    }
    if (other.HasExternalAccountNumber) {
      ExternalAccountNumber = other.ExternalAccountNumber;
    }
    if (other.HasIsCareOrder) {
      IsCareOrder = other.IsCareOrder;
    }
    // Appends other's allocated accounts after the existing ones.
    allocatedAccounts_.Add(other.allocatedAccounts_);
    if (other.managedOrderLink_ != null) {
      if (managedOrderLink_ == null) {
        ManagedOrderLink = new global::Order2.ManagedOrderLink();
      }
      ManagedOrderLink.MergeFrom(other.ManagedOrderLink);
    }
    if (other.HasLocateId) {
      LocateId = other.LocateId;
    }
    // Unknown fields from both sides are combined.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  /// <summary>
  /// Reads tags until ReadTag returns 0 at the end of the input. A scalar or string that repeats in
  /// the input keeps the last value read; a repeated sub-message field merges into one instance;
  /// repeated lists grow.
  /// </summary>
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 is an end-group marker; returning hands control back to whoever is reading the
    // enclosing group.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unknown tags, including fields this type does not define, are saved so they can be
          // written out again.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // Setting through the property marks bit 1 as present.
          AccountId = input.ReadSInt32();
          break;
        }
        case 16: {
          WhenUtcTime = input.ReadSInt64();
          break;
        }
        case 24: {
          ContractId = input.ReadUInt32();
          break;
        }
        case 34: {
          ClOrderId = input.ReadString();
          break;
        }
        case 40: {
          OrderType = input.ReadUInt32();
          break;
        }
        // Field 6 arrives as tag 50 (length-delimited, packed) or tag 48 (varint, one entry);
        // AddEntriesFrom accepts both, so input from either writer style parses.
        case 50:
        case 48: {
          execInstructions_.AddEntriesFrom(ref input, _repeated_execInstructions_codec);
          break;
        }
        case 56: {
          Duration = input.ReadUInt32();
          break;
        }
        case 64: {
          GoodThruDate = input.ReadSInt64();
          break;
        }
        case 72: {
          Side = input.ReadUInt32();
          break;
        }
        case 80: {
          ScaledLimitPrice = input.ReadSInt64();
          break;
        }
        case 88: {
          ScaledStopPrice = input.ReadSInt64();
          break;
        }
        case 96: {
          Uint32Qty = input.ReadUInt32();
          break;
        }
        case 104: {
          Uint32VisibleQty = input.ReadUInt32();
          break;
        }
        case 112: {
          Uint32MinVisibleQty = input.ReadUInt32();
          break;
        }
        case 120: {
          IsManual = input.ReadBool();
          break;
        }
        // Tag 128 is the two-byte varint 128, 1 from the writer, already decoded into one uint by
        // ReadTag.
        case 128: {
          IsClose = input.ReadBool();
          break;
        }
        case 136: {
          IsAggressive = input.ReadBool();
          break;
        }
        case 144: {
          ScaledTrailOffset = input.ReadSInt64();
          break;
        }
        case 152: {
          TrailingPeg = input.ReadUInt32();
          break;
        }
        case 160: {
          Uint32TriggerQty = input.ReadUInt32();
          break;
        }
        case 168: {
          ActivationUtcTime = input.ReadSInt64();
          break;
        }
        case 176: {
          SuspensionUtcTime = input.ReadSInt64();
          break;
        }
        // Each tag-186 record adds one UserAttribute to the list.
        case 186: {
          userAttributes_.AddEntriesFrom(ref input, _repeated_userAttributes_codec);
          break;
        }
        case 192: {
          GoodThruUtcTime = input.ReadSInt64();
          break;
        }
        case 200: {
          IsUserAttributeChecked = input.ReadBool();
          break;
        }
        // Tag 210 = field 26 with wire type 2; a repeat merges into the same instance.
        case 210: {
          if (strategyTradingParameters_ == null) {
            StrategyTradingParameters = new global::Strategy2.StrategyTradingParameters();
          }
          input.ReadMessage(StrategyTradingParameters);
          break;
        }
        case 218: {
          if (whenUtcTimestamp_ == null) {
            WhenUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(WhenUtcTimestamp);
          break;
        }
        case 226: {
          if (activationUtcTimestamp_ == null) {
            ActivationUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(ActivationUtcTimestamp);
          break;
        }
        case 234: {
          if (suspensionUtcTimestamp_ == null) {
            SuspensionUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(SuspensionUtcTimestamp);
          break;
        }
        case 242: {
          if (goodThruUtcTimestamp_ == null) {
            GoodThruUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(GoodThruUtcTimestamp);
          break;
        }
        case 248: {
          OpenCloseInstruction = input.ReadUInt32();
          break;
        }
        // Tag 256 = field 32, varint.
        case 256: {
          SpeculationType = input.ReadUInt32();
          break;
        }
        // Tag 274 = field 34 with wire type 2 (34<<3|2).
        case 274: {
          if (qty_ == null) {
            Qty = new global::Quarevia.Decimal();
          }
          input.ReadMessage(Qty);
          break;
        }
        case 282: {
          if (visibleQty_ == null) {
            VisibleQty = new global::Quarevia.Decimal();
          }
          input.ReadMessage(VisibleQty);
          break;
        }
        case 290: {
          if (minVisibleQty_ == null) {
            MinVisibleQty = new global::Quarevia.Decimal();
          }
          input.ReadMessage(MinVisibleQty);
          break;
        }
        case 298: {
          if (triggerQty_ == null) {
            TriggerQty = new global::Quarevia.Decimal();
          }
          input.ReadMessage(TriggerQty);
          break;
        }
        // Each tag-306 record adds one entry.
        case 306: {
          extraAttributes_.AddEntriesFrom(ref input, _repeated_extraAttributes_codec);
          break;
        }
        case 314: {
          AlgoStrategy = input.ReadString();
          break;
        }
        case 322: {
          ContributorId = input.ReadString();
          break;
        }
        case 330: {
          ExecutionSourceCode = input.ReadString();
          break;
        }
        case 338: {
          if (crossOrderParameters_ == null) {
            CrossOrderParameters = new global::Order2.CrossOrderParameters();
          }
          input.ReadMessage(CrossOrderParameters);
          break;
        }
        case 346: {
          ExternalAccountNumber = input.ReadString();
          break;
        }
        case 352: {
          IsCareOrder = input.ReadBool();
          break;
        }
        case 362: {
          // Each tag-362 record adds one allocated account.
          allocatedAccounts_.AddEntriesFrom(ref input, _repeated_allocatedAccounts_codec);
          break;
        }
        case 370: {
          if (managedOrderLink_ == null) {
            ManagedOrderLink = new global::Order2.ManagedOrderLink();
          }
          input.ReadMessage(ManagedOrderLink);
          break;
        }
        case 378: {
          LocateId = input.ReadString();
          break;
        }
        // Tag 384 = field 48, varint, the highest field number handled here.
        case 384: {
          ExtendedSide = input.ReadUInt32();
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the Order message type.</summary>
  public static partial class Types {
    /// <summary>
    /// Named values for order types, numbered 1 to 5 with no zero member; the OrderType property
    /// itself is a uint, so a cast links the two.
    /// </summary>
    public enum OrderType {
      [pbr::OriginalName("ORDER_TYPE_MKT")] Mkt = 1,
      [pbr::OriginalName("ORDER_TYPE_LMT")] Lmt = 2,
      [pbr::OriginalName("ORDER_TYPE_STP")] Stp = 3,
      [pbr::OriginalName("ORDER_TYPE_STL")] Stl = 4,
      [pbr::OriginalName("ORDER_TYPE_CROSS")] Cross = 5,
    }

    /// <summary>
    /// None is 12 rather than 0, and no member has the value 0 or 9, so default(ExecInstruction)
    /// and 9 have no name.
    /// </summary>
    public enum ExecInstruction {
      [pbr::OriginalName("EXEC_INSTRUCTION_NONE")] None = 12,
      [pbr::OriginalName("EXEC_INSTRUCTION_AON")] Aon = 1,
      [pbr::OriginalName("EXEC_INSTRUCTION_ICEBERG")] Iceberg = 2,
      [pbr::OriginalName("EXEC_INSTRUCTION_QT")] Qt = 3,
      [pbr::OriginalName("EXEC_INSTRUCTION_TRAIL")] Trail = 4,
      [pbr::OriginalName("EXEC_INSTRUCTION_FUNARI")] Funari = 5,
      [pbr::OriginalName("EXEC_INSTRUCTION_MIT")] Mit = 6,
      [pbr::OriginalName("EXEC_INSTRUCTION_MLM")] Mlm = 7,
      [pbr::OriginalName("EXEC_INSTRUCTION_POSTONLY")] Postonly = 8,
      [pbr::OriginalName("EXEC_INSTRUCTION_MTL")] Mtl = 10,
      [pbr::OriginalName("EXEC_INSTRUCTION_AUCTION")] Auction = 11,
      [pbr::OriginalName("EXEC_INSTRUCTION_ATANYPRICE")] Atanyprice = 13,
      [pbr::OriginalName("EXEC_INSTRUCTION_LMT_PRARGD")] LmtPrargd = 14,
      [pbr::OriginalName("EXEC_INSTRUCTION_ICO")] Ico = 15,
      [pbr::OriginalName("EXEC_INSTRUCTION_CRFQ_LMT")] CrfqLmt = 16,
      [pbr::OriginalName("EXEC_INSTRUCTION_CRFQ_MKT")] CrfqMkt = 17,
      [pbr::OriginalName("EXEC_INSTRUCTION_MKTPROT")] Mktprot = 18,
      [pbr::OriginalName("EXEC_INSTRUCTION_STPPROT")] Stpprot = 19,
    }

    /// <summary>
    /// Values run 1 to 9 without gaps; none is 0. The Duration property stores a uint.
    /// </summary>
    public enum Duration {
      [pbr::OriginalName("DURATION_DAY")] Day = 1,
      [pbr::OriginalName("DURATION_GTC")] Gtc = 2,
      [pbr::OriginalName("DURATION_GTD")] Gtd = 3,
      [pbr::OriginalName("DURATION_GTT")] Gtt = 4,
      [pbr::OriginalName("DURATION_FAK")] Fak = 5,
      [pbr::OriginalName("DURATION_FOK")] Fok = 6,
      [pbr::OriginalName("DURATION_ATO")] Ato = 7,
      [pbr::OriginalName("DURATION_ATC")] Atc = 8,
      [pbr::OriginalName("DURATION_GFA")] Gfa = 9,
    }

    /// <summary>
    /// Three named peg sources, 1 to 3; TrailingPeg on the message is a uint.
    /// </summary>
    public enum TrailingPeg {
      [pbr::OriginalName("TRAILING_PEG_BESTBID")] Bestbid = 1,
      [pbr::OriginalName("TRAILING_PEG_BESTASK")] Bestask = 2,
      [pbr::OriginalName("TRAILING_PEG_LASTTRADE")] Lasttrade = 3,
    }

    /// <summary>
    /// Values 1 to 3 with no zero member; the matching property is a uint.
    /// </summary>
    public enum OpenCloseInstruction {
      [pbr::OriginalName("OPEN_CLOSE_INSTRUCTION_OPEN")] Open = 1,
      [pbr::OriginalName("OPEN_CLOSE_INSTRUCTION_CLOSE")] Close = 2,
      [pbr::OriginalName("OPEN_CLOSE_INSTRUCTION_CLOSE_YESTERDAY")] CloseYesterday = 3,
    }

  }
  #endregion

}

}

#endregion Designer generated code
