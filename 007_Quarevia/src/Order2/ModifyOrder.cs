/*
 * Protobuf message holding an order's identifiers, quantities, prices, time limits and Remove*
 * flags, plus repeated extra attributes and allocated accounts. Scalar fields record presence in
 * bits of _hasBits0, while strings and sub-messages record it as a non-null reference, so an unset
 * field reads back its default but is left off the wire. Parsing runs from Parser or
 * MergeFrom(CodedInputStream) into InternalMergeFrom, and writing runs from WriteTo into
 * InternalWriteTo. CalculateSize must give exactly the byte count InternalWriteTo writes.
 * MergeFrom(ModifyOrder) overlays only the fields the source has present.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Order2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class ModifyOrder : pb::IMessage<ModifyOrder>, pb::IBufferMessage {
  /// <summary>
  /// Shared parser whose factory builds a fresh ModifyOrder for each parse, which InternalMergeFrom
  /// then fills.
  /// </summary>
  private static readonly pb::MessageParser<ModifyOrder> _parser = new pb::MessageParser<ModifyOrder>(() => new ModifyOrder());
  /// <summary>
  /// Holds fields whose tags this class does not recognize. It stays null until one is read, and it
  /// is written out after the known fields so such data survives a parse-and-write round trip.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// One presence bit per scalar field: 1 AccountId, 2 WhenUtcTime, 4 Uint32Qty, 8
  /// Uint32VisibleQty, 16 Uint32MinVisibleQty, 32 ScaledLimitPrice, 64 ScaledStopPrice, 128
  /// ActivationUtcTime, 256 RemoveActivationTime, 512 SuspensionUtcTime, 1024
  /// RemoveSuspensionUtcTime, 2048 Duration, 4096 GoodThruDate, 8192 GoodThruUtcTime, 16384
  /// ExtendedSide, 32768 RemoveExtendedSide, 65536 RemoveLocateId. A new scalar field needs an
  /// unused bit, used consistently in its getter, setter, Has and Clear members.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<ModifyOrder> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 12 into the message types of Order2Reflection's file descriptor; reflection and the
    // JSON formatter read this message's field metadata from it.
    get { return global::Order2.Order2Reflection.Descriptor.MessageTypes[12]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>
  /// Every constructor path reaches OnConstruction, the copy constructor included, through this().
  /// </summary>
  public ModifyOrder() {
    OnConstruction();
  }

  /// <summary>
  /// Partial hook with no body here; under C# rules, if no other part of the class implements it,
  /// the call in the constructor is dropped.
  /// </summary>
  partial void OnConstruction();

  /// <summary>
  /// Deep copy: sub-messages and repeated fields are cloned so that edits to the copy do not reach
  /// the source, while strings are shared because they are immutable. Copying _hasBits0 carries
  /// over which scalars count as set.
  /// </summary>
  public ModifyOrder(ModifyOrder other) : this() {
    _hasBits0 = other._hasBits0;
    orderId_ = other.orderId_;
    accountId_ = other.accountId_;
    origClOrderId_ = other.origClOrderId_;
    clOrderId_ = other.clOrderId_;
    whenUtcTime_ = other.whenUtcTime_;
    // Null stays null, so an absent Timestamp stays absent in the copy rather than becoming an
    // empty message that would then be serialized.
    whenUtcTimestamp_ = other.whenUtcTimestamp_ != null ? other.whenUtcTimestamp_.Clone() : null;
    uint32Qty_ = other.uint32Qty_;
    uint32VisibleQty_ = other.uint32VisibleQty_;
    uint32MinVisibleQty_ = other.uint32MinVisibleQty_;
    qty_ = other.qty_ != null ? other.qty_.Clone() : null;
    visibleQty_ = other.visibleQty_ != null ? other.visibleQty_.Clone() : null;
    minVisibleQty_ = other.minVisibleQty_ != null ? other.minVisibleQty_.Clone() : null;
    scaledLimitPrice_ = other.scaledLimitPrice_;
    scaledStopPrice_ = other.scaledStopPrice_;
    activationUtcTime_ = other.activationUtcTime_;
    activationUtcTimestamp_ = other.activationUtcTimestamp_ != null ? other.activationUtcTimestamp_.Clone() : null;
    removeActivationTime_ = other.removeActivationTime_;
    suspensionUtcTime_ = other.suspensionUtcTime_;
    suspensionUtcTimestamp_ = other.suspensionUtcTimestamp_ != null ? other.suspensionUtcTimestamp_.Clone() : null;
    removeSuspensionUtcTime_ = other.removeSuspensionUtcTime_;
    duration_ = other.duration_;
    goodThruDate_ = other.goodThruDate_;
    goodThruUtcTime_ = other.goodThruUtcTime_;
    goodThruUtcTimestamp_ = other.goodThruUtcTimestamp_ != null ? other.goodThruUtcTimestamp_.Clone() : null;
    // Repeated fields are readonly and never null, so Clone is called without a null check.
    extraAttributes_ = other.extraAttributes_.Clone();
    executionSourceCode_ = other.executionSourceCode_;
    extendedSide_ = other.extendedSide_;
    removeExtendedSide_ = other.removeExtendedSide_;
    locateId_ = other.locateId_;
    removeLocateId_ = other.removeLocateId_;
    // RepeatedField.Clone clones each message element, so the copy's allocated accounts can be
    // edited independently.
    allocatedAccounts_ = other.allocatedAccounts_.Clone();
    // UnknownFieldSet.Clone returns null for a null set, so the copy has no unknown fields when
    // the source had none.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  /// <summary>
  /// Returns a deep copy through the copy constructor above.
  /// </summary>
  public ModifyOrder Clone() {
    return new ModifyOrder(this);
  }

  /// <summary>Field number for the "order_id" field.</summary>
  public const int OrderIdFieldNumber = 1;
  /// <summary>
  /// Value the getter returns while orderId_ is null, that is, while the field is unset.
  /// </summary>
  private readonly static string OrderIdDefaultValue = "";

  private string orderId_;
  /// <summary>
  /// String fields use a null backing field for unset instead of a presence bit.
  /// </summary>
  public string OrderId {
    get { return orderId_ ?? OrderIdDefaultValue; }
    set {
      // Assigning null throws ArgumentNullException; call ClearOrderId to unset the field.
      // Assigning the default still makes HasOrderId true, so the value is then serialized.
      orderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "order_id" field is set</summary>
  public bool HasOrderId {
    get { return orderId_ != null; }
  }
  /// <summary>Clears the value of the "order_id" field</summary>
  public void ClearOrderId() {
    orderId_ = null;
  }

  /// <summary>Field number for the "account_id" field.</summary>
  public const int AccountIdFieldNumber = 2;
  private readonly static int AccountIdDefaultValue = 0;

  private int accountId_;
  public int AccountId {
    // Reads bit 1 of _hasBits0. When the bit is clear the getter returns the default even if
    // accountId_ still holds an old value, because Clear only drops the bit.
    get { if ((_hasBits0 & 1) != 0) { return accountId_; } else { return AccountIdDefaultValue; } }
    set {
      // Any assignment, 0 included, marks the field present: AccountId = 0 is written to the wire,
      // but an untouched AccountId is not.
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
    // Only the presence bit is cleared; accountId_ keeps its value, but the getter no longer
    // exposes it.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "orig_cl_order_id" field.</summary>
  public const int OrigClOrderIdFieldNumber = 3;
  private readonly static string OrigClOrderIdDefaultValue = "";

  private string origClOrderId_;
  public string OrigClOrderId {
    get { return origClOrderId_ ?? OrigClOrderIdDefaultValue; }
    set {
      origClOrderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "orig_cl_order_id" field is set</summary>
  public bool HasOrigClOrderId {
    get { return origClOrderId_ != null; }
  }
  /// <summary>Clears the value of the "orig_cl_order_id" field</summary>
  public void ClearOrigClOrderId() {
    origClOrderId_ = null;
  }

  /// <summary>Field number for the "cl_order_id" field.</summary>
  public const int ClOrderIdFieldNumber = 4;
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

  /// <summary>Field number for the "when_utc_time" field.</summary>
  public const int WhenUtcTimeFieldNumber = 5;
  private readonly static long WhenUtcTimeDefaultValue = 0L;

  private long whenUtcTime_;
  [global::System.ObsoleteAttribute]
  public long WhenUtcTime {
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
  public const int WhenUtcTimestampFieldNumber = 18;
  /// <summary>
  /// Message field with no presence bit: null means absent. The getter returns null rather than a
  /// default instance, so callers must check it before dereferencing. Assigning null unsets the
  /// field.
  /// </summary>
  private global::Google.Protobuf.WellKnownTypes.Timestamp whenUtcTimestamp_;
  public global::Google.Protobuf.WellKnownTypes.Timestamp WhenUtcTimestamp {
    get { return whenUtcTimestamp_; }
    set {
      whenUtcTimestamp_ = value;
    }
  }

  /// <summary>Field number for the "uint32_qty" field.</summary>
  public const int Uint32QtyFieldNumber = 6;
  private readonly static uint Uint32QtyDefaultValue = 0;

  /// <summary>
  /// Obsolete 32-bit quantity, separate from the Decimal Qty (field 23); both may be present at
  /// once and are written independently.
  /// </summary>
  private uint uint32Qty_;
  [global::System.ObsoleteAttribute]
  public uint Uint32Qty {
    get { if ((_hasBits0 & 4) != 0) { return uint32Qty_; } else { return Uint32QtyDefaultValue; } }
    set {
      _hasBits0 |= 4;
      uint32Qty_ = value;
    }
  }
  /// <summary>Gets whether the "uint32_qty" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasUint32Qty {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "uint32_qty" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearUint32Qty() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "uint32_visible_qty" field.</summary>
  public const int Uint32VisibleQtyFieldNumber = 7;
  private readonly static uint Uint32VisibleQtyDefaultValue = 0;

  private uint uint32VisibleQty_;
  [global::System.ObsoleteAttribute]
  public uint Uint32VisibleQty {
    get { if ((_hasBits0 & 8) != 0) { return uint32VisibleQty_; } else { return Uint32VisibleQtyDefaultValue; } }
    set {
      _hasBits0 |= 8;
      uint32VisibleQty_ = value;
    }
  }
  /// <summary>Gets whether the "uint32_visible_qty" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasUint32VisibleQty {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "uint32_visible_qty" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearUint32VisibleQty() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "uint32_min_visible_qty" field.</summary>
  public const int Uint32MinVisibleQtyFieldNumber = 8;
  private readonly static uint Uint32MinVisibleQtyDefaultValue = 0;

  private uint uint32MinVisibleQty_;
  [global::System.ObsoleteAttribute]
  public uint Uint32MinVisibleQty {
    get { if ((_hasBits0 & 16) != 0) { return uint32MinVisibleQty_; } else { return Uint32MinVisibleQtyDefaultValue; } }
    set {
      _hasBits0 |= 16;
      uint32MinVisibleQty_ = value;
    }
  }
  /// <summary>Gets whether the "uint32_min_visible_qty" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasUint32MinVisibleQty {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "uint32_min_visible_qty" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearUint32MinVisibleQty() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "qty" field.</summary>
  public const int QtyFieldNumber = 23;
  /// <summary>
  /// Quarevia.Decimal sub-message whose presence is qty_ != null. Parsing and MergeFrom merge into
  /// an existing instance rather than replacing it.
  /// </summary>
  private global::Quarevia.Decimal qty_;
  public global::Quarevia.Decimal Qty {
    get { return qty_; }
    set {
      qty_ = value;
    }
  }

  /// <summary>Field number for the "visible_qty" field.</summary>
  public const int VisibleQtyFieldNumber = 24;
  private global::Quarevia.Decimal visibleQty_;
  public global::Quarevia.Decimal VisibleQty {
    get { return visibleQty_; }
    set {
      visibleQty_ = value;
    }
  }

  /// <summary>Field number for the "min_visible_qty" field.</summary>
  public const int MinVisibleQtyFieldNumber = 25;
  private global::Quarevia.Decimal minVisibleQty_;
  public global::Quarevia.Decimal MinVisibleQty {
    get { return minVisibleQty_; }
    set {
      minVisibleQty_ = value;
    }
  }

  /// <summary>Field number for the "scaled_limit_price" field.</summary>
  public const int ScaledLimitPriceFieldNumber = 9;
  private readonly static long ScaledLimitPriceDefaultValue = 0L;

  /// <summary>
  /// Signed 64-bit value serialized as sint64 (ZigZag), so negative values stay short on the wire:
  /// -5 is sent as 9, a single byte.
  /// </summary>
  private long scaledLimitPrice_;
  public long ScaledLimitPrice {
    get { if ((_hasBits0 & 32) != 0) { return scaledLimitPrice_; } else { return ScaledLimitPriceDefaultValue; } }
    set {
      _hasBits0 |= 32;
      scaledLimitPrice_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_limit_price" field is set</summary>
  public bool HasScaledLimitPrice {
    get { return (_hasBits0 & 32) != 0; }
  }
  /// <summary>Clears the value of the "scaled_limit_price" field</summary>
  public void ClearScaledLimitPrice() {
    _hasBits0 &= ~32;
  }

  /// <summary>Field number for the "scaled_stop_price" field.</summary>
  public const int ScaledStopPriceFieldNumber = 10;
  private readonly static long ScaledStopPriceDefaultValue = 0L;

  private long scaledStopPrice_;
  public long ScaledStopPrice {
    get { if ((_hasBits0 & 64) != 0) { return scaledStopPrice_; } else { return ScaledStopPriceDefaultValue; } }
    set {
      _hasBits0 |= 64;
      scaledStopPrice_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_stop_price" field is set</summary>
  public bool HasScaledStopPrice {
    get { return (_hasBits0 & 64) != 0; }
  }
  /// <summary>Clears the value of the "scaled_stop_price" field</summary>
  public void ClearScaledStopPrice() {
    _hasBits0 &= ~64;
  }

  /// <summary>Field number for the "activation_utc_time" field.</summary>
  public const int ActivationUtcTimeFieldNumber = 11;
  private readonly static long ActivationUtcTimeDefaultValue = 0L;

  private long activationUtcTime_;
  [global::System.ObsoleteAttribute]
  public long ActivationUtcTime {
    get { if ((_hasBits0 & 128) != 0) { return activationUtcTime_; } else { return ActivationUtcTimeDefaultValue; } }
    set {
      _hasBits0 |= 128;
      activationUtcTime_ = value;
    }
  }
  /// <summary>Gets whether the "activation_utc_time" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasActivationUtcTime {
    get { return (_hasBits0 & 128) != 0; }
  }
  /// <summary>Clears the value of the "activation_utc_time" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearActivationUtcTime() {
    _hasBits0 &= ~128;
  }

  /// <summary>Field number for the "activation_utc_timestamp" field.</summary>
  public const int ActivationUtcTimestampFieldNumber = 19;
  private global::Google.Protobuf.WellKnownTypes.Timestamp activationUtcTimestamp_;
  public global::Google.Protobuf.WellKnownTypes.Timestamp ActivationUtcTimestamp {
    get { return activationUtcTimestamp_; }
    set {
      activationUtcTimestamp_ = value;
    }
  }

  /// <summary>Field number for the "remove_activation_time" field.</summary>
  public const int RemoveActivationTimeFieldNumber = 12;
  private readonly static bool RemoveActivationTimeDefaultValue = false;

  /// <summary>
  /// Boolean flag with its own presence bit 256. Set to false it is still present and is written as
  /// a one-byte 0.
  /// </summary>
  private bool removeActivationTime_;
  public bool RemoveActivationTime {
    get { if ((_hasBits0 & 256) != 0) { return removeActivationTime_; } else { return RemoveActivationTimeDefaultValue; } }
    set {
      _hasBits0 |= 256;
      removeActivationTime_ = value;
    }
  }
  /// <summary>Gets whether the "remove_activation_time" field is set</summary>
  public bool HasRemoveActivationTime {
    get { return (_hasBits0 & 256) != 0; }
  }
  /// <summary>Clears the value of the "remove_activation_time" field</summary>
  public void ClearRemoveActivationTime() {
    _hasBits0 &= ~256;
  }

  /// <summary>Field number for the "suspension_utc_time" field.</summary>
  public const int SuspensionUtcTimeFieldNumber = 13;
  private readonly static long SuspensionUtcTimeDefaultValue = 0L;

  private long suspensionUtcTime_;
  [global::System.ObsoleteAttribute]
  public long SuspensionUtcTime {
    get { if ((_hasBits0 & 512) != 0) { return suspensionUtcTime_; } else { return SuspensionUtcTimeDefaultValue; } }
    set {
      _hasBits0 |= 512;
      suspensionUtcTime_ = value;
    }
  }
  /// <summary>Gets whether the "suspension_utc_time" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasSuspensionUtcTime {
    get { return (_hasBits0 & 512) != 0; }
  }
  /// <summary>Clears the value of the "suspension_utc_time" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearSuspensionUtcTime() {
    _hasBits0 &= ~512;
  }

  /// <summary>Field number for the "suspension_utc_timestamp" field.</summary>
  public const int SuspensionUtcTimestampFieldNumber = 20;
  private global::Google.Protobuf.WellKnownTypes.Timestamp suspensionUtcTimestamp_;
  public global::Google.Protobuf.WellKnownTypes.Timestamp SuspensionUtcTimestamp {
    get { return suspensionUtcTimestamp_; }
    set {
      suspensionUtcTimestamp_ = value;
    }
  }

  /// <summary>Field number for the "remove_suspension_utc_time" field.</summary>
  public const int RemoveSuspensionUtcTimeFieldNumber = 14;
  private readonly static bool RemoveSuspensionUtcTimeDefaultValue = false;

  private bool removeSuspensionUtcTime_;
  public bool RemoveSuspensionUtcTime {
    get { if ((_hasBits0 & 1024) != 0) { return removeSuspensionUtcTime_; } else { return RemoveSuspensionUtcTimeDefaultValue; } }
    set {
      _hasBits0 |= 1024;
      removeSuspensionUtcTime_ = value;
    }
  }
  /// <summary>Gets whether the "remove_suspension_utc_time" field is set</summary>
  public bool HasRemoveSuspensionUtcTime {
    get { return (_hasBits0 & 1024) != 0; }
  }
  /// <summary>Clears the value of the "remove_suspension_utc_time" field</summary>
  public void ClearRemoveSuspensionUtcTime() {
    _hasBits0 &= ~1024;
  }

  /// <summary>Field number for the "duration" field.</summary>
  public const int DurationFieldNumber = 15;
  private readonly static uint DurationDefaultValue = 0;

  /// <summary>
  /// Encoded as a plain unsigned varint (uint32), unlike the ZigZag-encoded longs; its presence bit
  /// is 2048.
  /// </summary>
  private uint duration_;
  public uint Duration {
    get { if ((_hasBits0 & 2048) != 0) { return duration_; } else { return DurationDefaultValue; } }
    set {
      _hasBits0 |= 2048;
      duration_ = value;
    }
  }
  /// <summary>Gets whether the "duration" field is set</summary>
  public bool HasDuration {
    get { return (_hasBits0 & 2048) != 0; }
  }
  /// <summary>Clears the value of the "duration" field</summary>
  public void ClearDuration() {
    _hasBits0 &= ~2048;
  }

  /// <summary>Field number for the "good_thru_date" field.</summary>
  public const int GoodThruDateFieldNumber = 16;
  private readonly static long GoodThruDateDefaultValue = 0L;

  private long goodThruDate_;
  public long GoodThruDate {
    get { if ((_hasBits0 & 4096) != 0) { return goodThruDate_; } else { return GoodThruDateDefaultValue; } }
    set {
      _hasBits0 |= 4096;
      goodThruDate_ = value;
    }
  }
  /// <summary>Gets whether the "good_thru_date" field is set</summary>
  public bool HasGoodThruDate {
    get { return (_hasBits0 & 4096) != 0; }
  }
  /// <summary>Clears the value of the "good_thru_date" field</summary>
  public void ClearGoodThruDate() {
    _hasBits0 &= ~4096;
  }

  /// <summary>Field number for the "good_thru_utc_time" field.</summary>
  public const int GoodThruUtcTimeFieldNumber = 17;
  private readonly static long GoodThruUtcTimeDefaultValue = 0L;

  private long goodThruUtcTime_;
  [global::System.ObsoleteAttribute]
  public long GoodThruUtcTime {
    get { if ((_hasBits0 & 8192) != 0) { return goodThruUtcTime_; } else { return GoodThruUtcTimeDefaultValue; } }
    set {
      _hasBits0 |= 8192;
      goodThruUtcTime_ = value;
    }
  }
  /// <summary>Gets whether the "good_thru_utc_time" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasGoodThruUtcTime {
    get { return (_hasBits0 & 8192) != 0; }
  }
  /// <summary>Clears the value of the "good_thru_utc_time" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearGoodThruUtcTime() {
    _hasBits0 &= ~8192;
  }

  /// <summary>Field number for the "good_thru_utc_timestamp" field.</summary>
  public const int GoodThruUtcTimestampFieldNumber = 21;
  private global::Google.Protobuf.WellKnownTypes.Timestamp goodThruUtcTimestamp_;
  public global::Google.Protobuf.WellKnownTypes.Timestamp GoodThruUtcTimestamp {
    get { return goodThruUtcTimestamp_; }
    set {
      goodThruUtcTimestamp_ = value;
    }
  }

  /// <summary>Field number for the "extra_attributes" field.</summary>
  public const int ExtraAttributesFieldNumber = 26;
  /// <summary>
  /// Codec for one extra_attributes element. 210 is the wire tag: field 26 &lt;&lt; 3 | wire type 2
  /// (length-delimited) = 208 + 2.
  /// </summary>
  private static readonly pb::FieldCodec<global::Shared1.NamedValue> _repeated_extraAttributes_codec
      = pb::FieldCodec.ForMessage(210, global::Shared1.NamedValue.Parser);
  /// <summary>
  /// Readonly and never null; ExtraAttributes has no setter, so callers change the collection in
  /// place.
  /// </summary>
  private readonly pbc::RepeatedField<global::Shared1.NamedValue> extraAttributes_ = new pbc::RepeatedField<global::Shared1.NamedValue>();
  public pbc::RepeatedField<global::Shared1.NamedValue> ExtraAttributes {
    get { return extraAttributes_; }
  }

  /// <summary>Field number for the "execution_source_code" field.</summary>
  public const int ExecutionSourceCodeFieldNumber = 27;
  private readonly static string ExecutionSourceCodeDefaultValue = "";

  private string executionSourceCode_;
  public string ExecutionSourceCode {
    get { return executionSourceCode_ ?? ExecutionSourceCodeDefaultValue; }
    set {
      // Same null rule as OrderId: a null value throws, and ClearExecutionSourceCode is the way to
      // unset it.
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

  /// <summary>Field number for the "extended_side" field.</summary>
  public const int ExtendedSideFieldNumber = 28;
  private readonly static uint ExtendedSideDefaultValue = 0;

  /// <summary>
  /// uint32 with presence bit 16384; as field 28 its tag takes two bytes on the wire.
  /// </summary>
  private uint extendedSide_;
  public uint ExtendedSide {
    get { if ((_hasBits0 & 16384) != 0) { return extendedSide_; } else { return ExtendedSideDefaultValue; } }
    set {
      _hasBits0 |= 16384;
      extendedSide_ = value;
    }
  }
  /// <summary>Gets whether the "extended_side" field is set</summary>
  public bool HasExtendedSide {
    get { return (_hasBits0 & 16384) != 0; }
  }
  /// <summary>Clears the value of the "extended_side" field</summary>
  public void ClearExtendedSide() {
    _hasBits0 &= ~16384;
  }

  /// <summary>Field number for the "remove_extended_side" field.</summary>
  public const int RemoveExtendedSideFieldNumber = 29;
  private readonly static bool RemoveExtendedSideDefaultValue = false;

  private bool removeExtendedSide_;
  public bool RemoveExtendedSide {
    get { if ((_hasBits0 & 32768) != 0) { return removeExtendedSide_; } else { return RemoveExtendedSideDefaultValue; } }
    set {
      _hasBits0 |= 32768;
      removeExtendedSide_ = value;
    }
  }
  /// <summary>Gets whether the "remove_extended_side" field is set</summary>
  public bool HasRemoveExtendedSide {
    get { return (_hasBits0 & 32768) != 0; }
  }
  /// <summary>Clears the value of the "remove_extended_side" field</summary>
  public void ClearRemoveExtendedSide() {
    _hasBits0 &= ~32768;
  }

  /// <summary>Field number for the "locate_id" field.</summary>
  public const int LocateIdFieldNumber = 30;
  private readonly static string LocateIdDefaultValue = "";

  private string locateId_;
  public string LocateId {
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

  /// <summary>Field number for the "remove_locate_id" field.</summary>
  public const int RemoveLocateIdFieldNumber = 31;
  private readonly static bool RemoveLocateIdDefaultValue = false;

  /// <summary>
  /// Presence bit 65536 is the highest bit in use, which leaves 15 of the 32 bits of _hasBits0
  /// free.
  /// </summary>
  private bool removeLocateId_;
  public bool RemoveLocateId {
    get { if ((_hasBits0 & 65536) != 0) { return removeLocateId_; } else { return RemoveLocateIdDefaultValue; } }
    set {
      _hasBits0 |= 65536;
      removeLocateId_ = value;
    }
  }
  /// <summary>Gets whether the "remove_locate_id" field is set</summary>
  public bool HasRemoveLocateId {
    get { return (_hasBits0 & 65536) != 0; }
  }
  /// <summary>Clears the value of the "remove_locate_id" field</summary>
  public void ClearRemoveLocateId() {
    _hasBits0 &= ~65536;
  }

  /// <summary>Field number for the "allocated_accounts" field.</summary>
  public const int AllocatedAccountsFieldNumber = 32;
  /// <summary>
  /// Codec for allocated_accounts elements: tag 258 = field 32 &lt;&lt; 3 | 2 = 256 + 2.
  /// </summary>
  private static readonly pb::FieldCodec<global::Order2.AllocatedAccount> _repeated_allocatedAccounts_codec
      = pb::FieldCodec.ForMessage(258, global::Order2.AllocatedAccount.Parser);
  private readonly pbc::RepeatedField<global::Order2.AllocatedAccount> allocatedAccounts_ = new pbc::RepeatedField<global::Order2.AllocatedAccount>();
  public pbc::RepeatedField<global::Order2.AllocatedAccount> AllocatedAccounts {
    get { return allocatedAccounts_; }
  }

  public override bool Equals(object other) {
    // The as cast yields null for any other type, and the typed overload turns that null into
    // false.
    return Equals(other as ModifyOrder);
  }

  public bool Equals(ModifyOrder other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares through getters, so an unset field equals one set to its default: an unset
    // AccountId and AccountId = 0 both read 0 here.
    if (OrderId != other.OrderId) return false;
    if (AccountId != other.AccountId) return false;
    if (OrigClOrderId != other.OrigClOrderId) return false;
    if (ClOrderId != other.ClOrderId) return false;
    if (WhenUtcTime != other.WhenUtcTime) return false;
    // object.Equals is null-safe: two absent Timestamps are equal, but an absent one and a present
    // one are not.
    if (!object.Equals(WhenUtcTimestamp, other.WhenUtcTimestamp)) return false;
    if (Uint32Qty != other.Uint32Qty) return false;
    if (Uint32VisibleQty != other.Uint32VisibleQty) return false;
    if (Uint32MinVisibleQty != other.Uint32MinVisibleQty) return false;
    if (!object.Equals(Qty, other.Qty)) return false;
    if (!object.Equals(VisibleQty, other.VisibleQty)) return false;
    if (!object.Equals(MinVisibleQty, other.MinVisibleQty)) return false;
    if (ScaledLimitPrice != other.ScaledLimitPrice) return false;
    if (ScaledStopPrice != other.ScaledStopPrice) return false;
    if (ActivationUtcTime != other.ActivationUtcTime) return false;
    if (!object.Equals(ActivationUtcTimestamp, other.ActivationUtcTimestamp)) return false;
    if (RemoveActivationTime != other.RemoveActivationTime) return false;
    if (SuspensionUtcTime != other.SuspensionUtcTime) return false;
    if (!object.Equals(SuspensionUtcTimestamp, other.SuspensionUtcTimestamp)) return false;
    if (RemoveSuspensionUtcTime != other.RemoveSuspensionUtcTime) return false;
    if (Duration != other.Duration) return false;
    if (GoodThruDate != other.GoodThruDate) return false;
    if (GoodThruUtcTime != other.GoodThruUtcTime) return false;
    if (!object.Equals(GoodThruUtcTimestamp, other.GoodThruUtcTimestamp)) return false;
    // RepeatedField.Equals compares elements in order, so the same attributes in a different order
    // make the messages unequal.
    if(!extraAttributes_.Equals(other.extraAttributes_)) return false;
    if (ExecutionSourceCode != other.ExecutionSourceCode) return false;
    if (ExtendedSide != other.ExtendedSide) return false;
    if (RemoveExtendedSide != other.RemoveExtendedSide) return false;
    if (LocateId != other.LocateId) return false;
    if (RemoveLocateId != other.RemoveLocateId) return false;
    if(!allocatedAccounts_.Equals(other.allocatedAccounts_)) return false;
    // Unknown fields take part too, so two messages that differ only in unrecognized wire data are
    // unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each present field. Absent scalars and strings are
    // skipped through their Has checks, and absent sub-messages through null checks.
    int hash = 1;
    if (HasOrderId) hash ^= OrderId.GetHashCode();
    if (HasAccountId) hash ^= AccountId.GetHashCode();
    if (HasOrigClOrderId) hash ^= OrigClOrderId.GetHashCode();
    if (HasClOrderId) hash ^= ClOrderId.GetHashCode();
    if (HasWhenUtcTime) hash ^= WhenUtcTime.GetHashCode();
    if (whenUtcTimestamp_ != null) hash ^= WhenUtcTimestamp.GetHashCode();
    if (HasUint32Qty) hash ^= Uint32Qty.GetHashCode();
    if (HasUint32VisibleQty) hash ^= Uint32VisibleQty.GetHashCode();
    if (HasUint32MinVisibleQty) hash ^= Uint32MinVisibleQty.GetHashCode();
    if (qty_ != null) hash ^= Qty.GetHashCode();
    if (visibleQty_ != null) hash ^= VisibleQty.GetHashCode();
    if (minVisibleQty_ != null) hash ^= MinVisibleQty.GetHashCode();
    if (HasScaledLimitPrice) hash ^= ScaledLimitPrice.GetHashCode();
    if (HasScaledStopPrice) hash ^= ScaledStopPrice.GetHashCode();
    if (HasActivationUtcTime) hash ^= ActivationUtcTime.GetHashCode();
    if (activationUtcTimestamp_ != null) hash ^= ActivationUtcTimestamp.GetHashCode();
    if (HasRemoveActivationTime) hash ^= RemoveActivationTime.GetHashCode();
    if (HasSuspensionUtcTime) hash ^= SuspensionUtcTime.GetHashCode();
    if (suspensionUtcTimestamp_ != null) hash ^= SuspensionUtcTimestamp.GetHashCode();
    if (HasRemoveSuspensionUtcTime) hash ^= RemoveSuspensionUtcTime.GetHashCode();
    if (HasDuration) hash ^= Duration.GetHashCode();
    if (HasGoodThruDate) hash ^= GoodThruDate.GetHashCode();
    if (HasGoodThruUtcTime) hash ^= GoodThruUtcTime.GetHashCode();
    if (goodThruUtcTimestamp_ != null) hash ^= GoodThruUtcTimestamp.GetHashCode();
    // Repeated fields are always mixed in, so an empty list still contributes its own hash.
    hash ^= extraAttributes_.GetHashCode();
    if (HasExecutionSourceCode) hash ^= ExecutionSourceCode.GetHashCode();
    if (HasExtendedSide) hash ^= ExtendedSide.GetHashCode();
    if (HasRemoveExtendedSide) hash ^= RemoveExtendedSide.GetHashCode();
    if (HasLocateId) hash ^= LocateId.GetHashCode();
    if (HasRemoveLocateId) hash ^= RemoveLocateId.GetHashCode();
    hash ^= allocatedAccounts_.GetHashCode();
    // Null means no unknown fields were read, so there is nothing to add.
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    // JSON text from the diagnostic formatter; the DebuggerDisplay attribute on the class shows
    // this string in the debugger.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    // WriteRawMessage routes into InternalWriteTo below.
    output.WriteRawMessage(this);
  }

  /// <summary>
  /// Writes each present field as its precomputed wire tag followed by its value, in ascending
  /// field-number order (1 to 17, 18 to 21, 23 to 25, 26 to 32), and then any unknown fields. Tags
  /// are field &lt;&lt; 3 | wire type, so 10 is field 1 length-delimited and 16 is field 2 varint.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasOrderId) {
      // Tag 10 is field 1 with wire type 2; the string follows as a length prefix and its UTF-8
      // bytes.
      output.WriteRawTag(10);
      output.WriteString(OrderId);
    }
    if (HasAccountId) {
      output.WriteRawTag(16);
      // sint32 uses ZigZag, mapping -1 to 1 and 1 to 2, so a small negative value costs one byte
      // instead of ten.
      output.WriteSInt32(AccountId);
    }
    if (HasOrigClOrderId) {
      output.WriteRawTag(26);
      output.WriteString(OrigClOrderId);
    }
    if (HasClOrderId) {
      output.WriteRawTag(34);
      output.WriteString(ClOrderId);
    }
    if (HasWhenUtcTime) {
      output.WriteRawTag(40);
      output.WriteSInt64(WhenUtcTime);
    }
    if (HasUint32Qty) {
      output.WriteRawTag(48);
      output.WriteUInt32(Uint32Qty);
    }
    if (HasUint32VisibleQty) {
      output.WriteRawTag(56);
      output.WriteUInt32(Uint32VisibleQty);
    }
    if (HasUint32MinVisibleQty) {
      output.WriteRawTag(64);
      output.WriteUInt32(Uint32MinVisibleQty);
    }
    if (HasScaledLimitPrice) {
      output.WriteRawTag(72);
      output.WriteSInt64(ScaledLimitPrice);
    }
    if (HasScaledStopPrice) {
      output.WriteRawTag(80);
      output.WriteSInt64(ScaledStopPrice);
    }
    if (HasActivationUtcTime) {
      output.WriteRawTag(88);
      output.WriteSInt64(ActivationUtcTime);
    }
    if (HasRemoveActivationTime) {
      output.WriteRawTag(96);
      output.WriteBool(RemoveActivationTime);
    }
    if (HasSuspensionUtcTime) {
      output.WriteRawTag(104);
      output.WriteSInt64(SuspensionUtcTime);
    }
    if (HasRemoveSuspensionUtcTime) {
      output.WriteRawTag(112);
      output.WriteBool(RemoveSuspensionUtcTime);
    }
    if (HasDuration) {
      output.WriteRawTag(120);
      output.WriteUInt32(Duration);
    }
    if (HasGoodThruDate) {
      // Fields from 16 up need a two-byte varint tag. 128 goes out as the bytes 128, 1: the low
      // seven bits are 0 with the continuation bit set, and the 1 adds 1 × 128. That decodes to
      // field 16, wire type 0.
      output.WriteRawTag(128, 1);
      output.WriteSInt64(GoodThruDate);
    }
    if (HasGoodThruUtcTime) {
      output.WriteRawTag(136, 1);
      output.WriteSInt64(GoodThruUtcTime);
    }
    if (whenUtcTimestamp_ != null) {
      // The bytes 146, 1 decode to 18 + 128 = 146, which is field 18 << 3 | 2. WriteMessage puts
      // the Timestamp's length in front of its body.
      output.WriteRawTag(146, 1);
      output.WriteMessage(WhenUtcTimestamp);
    }
    if (activationUtcTimestamp_ != null) {
      output.WriteRawTag(154, 1);
      output.WriteMessage(ActivationUtcTimestamp);
    }
    if (suspensionUtcTimestamp_ != null) {
      output.WriteRawTag(162, 1);
      output.WriteMessage(SuspensionUtcTimestamp);
    }
    if (goodThruUtcTimestamp_ != null) {
      output.WriteRawTag(170, 1);
      output.WriteMessage(GoodThruUtcTimestamp);
    }
    if (qty_ != null) {
      output.WriteRawTag(186, 1);
      output.WriteMessage(Qty);
    }
    if (visibleQty_ != null) {
      output.WriteRawTag(194, 1);
      output.WriteMessage(VisibleQty);
    }
    if (minVisibleQty_ != null) {
      output.WriteRawTag(202, 1);
      output.WriteMessage(MinVisibleQty);
    }
    // Writes one tag-210 record per element, and nothing when the list is empty.
    extraAttributes_.WriteTo(ref output, _repeated_extraAttributes_codec);
    if (HasExecutionSourceCode) {
      output.WriteRawTag(218, 1);
      output.WriteString(ExecutionSourceCode);
    }
    if (HasExtendedSide) {
      output.WriteRawTag(224, 1);
      output.WriteUInt32(ExtendedSide);
    }
    if (HasRemoveExtendedSide) {
      output.WriteRawTag(232, 1);
      output.WriteBool(RemoveExtendedSide);
    }
    if (HasLocateId) {
      output.WriteRawTag(242, 1);
      output.WriteString(LocateId);
    }
    if (HasRemoveLocateId) {
      output.WriteRawTag(248, 1);
      output.WriteBool(RemoveLocateId);
    }
    allocatedAccounts_.WriteTo(ref output, _repeated_allocatedAccounts_codec);
    if (_unknownFields != null) {
      // Unknown fields always come last, after every known field, wherever they appeared in the
      // input.
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Must return exactly the number of bytes InternalWriteTo writes, because the length prefix for
  /// this message, when it is nested, comes from this value. Each present field adds its tag size
  /// (1 byte for fields 1 to 15, 2 for 16 and above) plus its encoded value.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (HasOrderId) {
      // Example: an OrderId of "ABC" adds 1 tag byte plus ComputeStringSize, which is 1 length
      // byte and 3 data bytes, 5 bytes in all.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(OrderId);
    }
    if (HasAccountId) {
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(AccountId);
    }
    if (HasOrigClOrderId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(OrigClOrderId);
    }
    if (HasClOrderId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ClOrderId);
    }
    if (HasWhenUtcTime) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(WhenUtcTime);
    }
    if (whenUtcTimestamp_ != null) {
      // Field 18 has a 2-byte tag, and ComputeMessageSize counts the length prefix as well as the
      // Timestamp body.
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(WhenUtcTimestamp);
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
    if (HasScaledLimitPrice) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ScaledLimitPrice);
    }
    if (HasScaledStopPrice) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ScaledStopPrice);
    }
    if (HasActivationUtcTime) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ActivationUtcTime);
    }
    if (activationUtcTimestamp_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(ActivationUtcTimestamp);
    }
    if (HasRemoveActivationTime) {
      // A bool always encodes as one varint byte, so no compute call is needed.
      size += 1 + 1;
    }
    if (HasSuspensionUtcTime) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(SuspensionUtcTime);
    }
    if (suspensionUtcTimestamp_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(SuspensionUtcTimestamp);
    }
    if (HasRemoveSuspensionUtcTime) {
      size += 1 + 1;
    }
    if (HasDuration) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Duration);
    }
    if (HasGoodThruDate) {
      // Field 16 is the first field number that needs a 2-byte tag.
      size += 2 + pb::CodedOutputStream.ComputeSInt64Size(GoodThruDate);
    }
    if (HasGoodThruUtcTime) {
      size += 2 + pb::CodedOutputStream.ComputeSInt64Size(GoodThruUtcTime);
    }
    if (goodThruUtcTimestamp_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(GoodThruUtcTimestamp);
    }
    size += extraAttributes_.CalculateSize(_repeated_extraAttributes_codec);
    if (HasExecutionSourceCode) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(ExecutionSourceCode);
    }
    if (HasExtendedSide) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(ExtendedSide);
    }
    if (HasRemoveExtendedSide) {
      // 2 tag bytes for field 29 plus 1 byte for the bool.
      size += 2 + 1;
    }
    if (HasLocateId) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(LocateId);
    }
    if (HasRemoveLocateId) {
      size += 2 + 1;
    }
    // Counts the tag, the length prefix and the body of each element.
    size += allocatedAccounts_.CalculateSize(_repeated_allocatedAccounts_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Overlays other onto this message. Fields present in other overwrite, absent ones leave this
  /// message untouched, sub-messages merge field by field, repeated fields append, and unknown
  /// fields are combined.
  /// </summary>
  public void MergeFrom(ModifyOrder other) {
    // A null source is a no-op, not an error.
    if (other == null) {
      return;
    }
    if (other.HasOrderId) {
      // Assigning through the setter also marks the field present on this message.
      OrderId = other.OrderId;
    }
    if (other.HasAccountId) {
      AccountId = other.AccountId;
    }
    if (other.HasOrigClOrderId) {
      OrigClOrderId = other.OrigClOrderId;
    }
    if (other.HasClOrderId) {
      ClOrderId = other.ClOrderId;
    }
    if (other.HasWhenUtcTime) {
      WhenUtcTime = other.WhenUtcTime;
    }
    if (other.whenUtcTimestamp_ != null) {
      // Creates an empty target first so the merge below has something to merge into; other's
      // instance is never stored here.
      if (whenUtcTimestamp_ == null) {
        WhenUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      // Merges rather than replaces, so Timestamp fields left at their default in other keep this
      // message's values.
      WhenUtcTimestamp.MergeFrom(other.WhenUtcTimestamp);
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
        // Same create-then-merge pattern for the Decimal quantities.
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
    if (other.HasScaledLimitPrice) {
      ScaledLimitPrice = other.ScaledLimitPrice;
    }
    if (other.HasScaledStopPrice) {
      ScaledStopPrice = other.ScaledStopPrice;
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
    if (other.HasRemoveActivationTime) {
      RemoveActivationTime = other.RemoveActivationTime;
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
    if (other.HasRemoveSuspensionUtcTime) {
      RemoveSuspensionUtcTime = other.RemoveSuspensionUtcTime;
    }
    if (other.HasDuration) {
      Duration = other.Duration;
    }
    if (other.HasGoodThruDate) {
      GoodThruDate = other.GoodThruDate;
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
    // Appends other's elements after this message's own; existing entries are neither replaced nor
    // de-duplicated.
    extraAttributes_.Add(other.extraAttributes_);
    if (other.HasExecutionSourceCode) {
      ExecutionSourceCode = other.ExecutionSourceCode;
    }
    if (other.HasExtendedSide) {
      ExtendedSide = other.ExtendedSide;
    }
    if (other.HasRemoveExtendedSide) {
      RemoveExtendedSide = other.RemoveExtendedSide;
    }
    if (other.HasLocateId) {
      LocateId = other.LocateId;
    }
    if (other.HasRemoveLocateId) {
      RemoveLocateId = other.RemoveLocateId;
    }
    allocatedAccounts_.Add(other.allocatedAccounts_);
    // Combines both unknown-field sets; either one may be null.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    // ReadRawMessage drives InternalMergeFrom below. Fields already set here are overwritten or
    // merged, not reset first.
    input.ReadRawMessage(this);
  }

  /// <summary>
  /// Reads tags until ReadTag returns 0 at the end of input and sends each to its field. When a
  /// field appears twice, a scalar keeps its last value, while sub-messages merge and repeated
  /// fields append.
  /// </summary>
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 marks the end of an enclosing group, so parsing of this message stops instead of
    // reading that tag as data.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unrecognized tags, including a known field number sent with an unexpected wire type,
          // go into _unknownFields and are written back out on write.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // The setter marks presence, so even a zero-length string read from the wire makes
          // HasOrderId true.
          OrderId = input.ReadString();
          break;
        }
        case 16: {
          // ReadSInt32 reverses the ZigZag mapping that WriteSInt32 applied.
          AccountId = input.ReadSInt32();
          break;
        }
        case 26: {
          OrigClOrderId = input.ReadString();
          break;
        }
        case 34: {
          ClOrderId = input.ReadString();
          break;
        }
        case 40: {
          WhenUtcTime = input.ReadSInt64();
          break;
        }
        case 48: {
          Uint32Qty = input.ReadUInt32();
          break;
        }
        case 56: {
          Uint32VisibleQty = input.ReadUInt32();
          break;
        }
        case 64: {
          Uint32MinVisibleQty = input.ReadUInt32();
          break;
        }
        case 72: {
          ScaledLimitPrice = input.ReadSInt64();
          break;
        }
        case 80: {
          ScaledStopPrice = input.ReadSInt64();
          break;
        }
        case 88: {
          ActivationUtcTime = input.ReadSInt64();
          break;
        }
        case 96: {
          RemoveActivationTime = input.ReadBool();
          break;
        }
        case 104: {
          SuspensionUtcTime = input.ReadSInt64();
          break;
        }
        case 112: {
          RemoveSuspensionUtcTime = input.ReadBool();
          break;
        }
        case 120: {
          Duration = input.ReadUInt32();
          break;
        }
        // Case 128 matches the two-byte tag 128, 1 written for field 16, because ReadTag returns
        // the decoded varint.
        case 128: {
          GoodThruDate = input.ReadSInt64();
          break;
        }
        case 136: {
          GoodThruUtcTime = input.ReadSInt64();
          break;
        }
        case 146: {
          // Reuses an existing Timestamp so that repeated occurrences of field 18 merge rather
          // than the later one replacing the earlier.
          if (whenUtcTimestamp_ == null) {
            WhenUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(WhenUtcTimestamp);
          break;
        }
        case 154: {
          if (activationUtcTimestamp_ == null) {
            ActivationUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(ActivationUtcTimestamp);
          break;
        }
        case 162: {
          if (suspensionUtcTimestamp_ == null) {
            SuspensionUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(SuspensionUtcTimestamp);
          break;
        }
        case 170: {
          if (goodThruUtcTimestamp_ == null) {
            GoodThruUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(GoodThruUtcTimestamp);
          break;
        }
        case 186: {
          if (qty_ == null) {
            Qty = new global::Quarevia.Decimal();
          }
          input.ReadMessage(Qty);
          break;
        }
        case 194: {
          if (visibleQty_ == null) {
            VisibleQty = new global::Quarevia.Decimal();
          }
          input.ReadMessage(VisibleQty);
          break;
        }
        case 202: {
          if (minVisibleQty_ == null) {
            MinVisibleQty = new global::Quarevia.Decimal();
          }
          input.ReadMessage(MinVisibleQty);
          break;
        }
        case 210: {
          // Each tag-210 record adds one NamedValue; AddEntriesFrom reads the length-delimited
          // element from the input.
          extraAttributes_.AddEntriesFrom(ref input, _repeated_extraAttributes_codec);
          break;
        }
        case 218: {
          ExecutionSourceCode = input.ReadString();
          break;
        }
        case 224: {
          ExtendedSide = input.ReadUInt32();
          break;
        }
        case 232: {
          RemoveExtendedSide = input.ReadBool();
          break;
        }
        case 242: {
          LocateId = input.ReadString();
          break;
        }
        case 248: {
          RemoveLocateId = input.ReadBool();
          break;
        }
        case 258: {
          // Same handling for allocated_accounts at tag 258; every tag value in this switch
          // follows the field << 3 | wire type rule.
          allocatedAccounts_.AddEntriesFrom(ref input, _repeated_allocatedAccounts_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
