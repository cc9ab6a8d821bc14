/*
 * Holds the PrimaryOrdersLimit protobuf message: seventeen optional scalar settings (fifteen
 * uint32, one int32 and one bool) and three Decimal quantity fields, and implements cloning,
 * equality, hashing, writing, size calculation, merging and parsing for them. Each scalar has a
 * getter that falls back to 0 or false while unset, a Has property and a Clear method, all driven
 * by one bit of _hasBits0; the Decimal fields count as present when non-null. Three of the scalars
 * are marked Obsolete and sit beside Decimal fields 18 to 20 with matching names; both forms are
 * carried independently, and this class converts neither into the other. Data comes in through
 * Parser or MergeFrom and leaves through WriteTo, which emits present fields in field-number
 * order. Two nested enums give named values for the far-from-market and DOM-usage settings.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Strategy2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class PrimaryOrdersLimit : pb::IMessage<PrimaryOrdersLimit>, pb::IBufferMessage {
  /// <summary>
  /// Shared parser; its factory makes a fresh empty message for each parse, so parsed messages
  /// never share state.
  /// </summary>
  private static readonly pb::MessageParser<PrimaryOrdersLimit> _parser = new pb::MessageParser<PrimaryOrdersLimit>(() => new PrimaryOrdersLimit());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Seventeen presence bits, one per scalar field: field n uses bit 1&lt;&lt;(n-1), so field 1
  /// uses 1, field 11 (ForceUpdatePeriod) uses 1&lt;&lt;10 = 1024, and field 17 uses 65536; the
  /// three Decimal fields need no bit.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<PrimaryOrdersLimit> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Position of this message in the Strategy2Reflection file descriptor; ToString's JSON output
    // and reflection look the fields up through it.
    get { return global::Strategy2.Strategy2Reflection.Descriptor.MessageTypes[16]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public PrimaryOrdersLimit() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copies all presence bits in one step and then each backing value, so a field that is unset in
  /// the source stays unset in the copy whatever value sits behind it.
  /// </summary>
  public PrimaryOrdersLimit(PrimaryOrdersLimit other) : this() {
    _hasBits0 = other._hasBits0;
    uint32MinQtyIncrement_ = other.uint32MinQtyIncrement_;
    // Decimal fields are deep-cloned so the copy owns its own instances; a null source stays null.
    minQtyIncrement_ = other.minQtyIncrement_ != null ? other.minQtyIncrement_.Clone() : null;
    queueHoldersMinSize_ = other.queueHoldersMinSize_;
    queueHoldersMaxSize_ = other.queueHoldersMaxSize_;
    queueHoldersDistance_ = other.queueHoldersDistance_;
    orderSizeRestoreThreshold_ = other.orderSizeRestoreThreshold_;
    uint32VisibleQty_ = other.uint32VisibleQty_;
    visibleQty_ = other.visibleQty_ != null ? other.visibleQty_.Clone() : null;
    uint32MinVisibleQty_ = other.uint32MinVisibleQty_;
    minVisibleQty_ = other.minVisibleQty_ != null ? other.minVisibleQty_.Clone() : null;
    workingOrdersPriceRange_ = other.workingOrdersPriceRange_;
    minPriceChange_ = other.minPriceChange_;
    primaryOrdersFifoQueueSize_ = other.primaryOrdersFifoQueueSize_;
    forceUpdatePeriod_ = other.forceUpdatePeriod_;
    ignoreObservedMarkets_ = other.ignoreObservedMarkets_;
    maxDimming_ = other.maxDimming_;
    farFromMarketMode_ = other.farFromMarketMode_;
    ticksAwayToWork_ = other.ticksAwayToWork_;
    domUsage_ = other.domUsage_;
    domMultilevelQty_ = other.domMultilevelQty_;
    // Unknown fields are cloned too, so the copy writes out exactly what the source would.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public PrimaryOrdersLimit Clone() {
    return new PrimaryOrdersLimit(this);
  }

  /// <summary>Field number for the "uint32_min_qty_increment" field.</summary>
  public const int Uint32MinQtyIncrementFieldNumber = 1;
  private readonly static uint Uint32MinQtyIncrementDefaultValue = 0;

  private uint uint32MinQtyIncrement_;
  [global::System.ObsoleteAttribute]
  public uint Uint32MinQtyIncrement {
    // Obsolete uint32 form of the minimum quantity increment, on field 1 and presence bit 1; the
    // Decimal MinQtyIncrement on field 18 has separate storage and is not kept in step with it.
    get { if ((_hasBits0 & 1) != 0) { return uint32MinQtyIncrement_; } else { return Uint32MinQtyIncrementDefaultValue; } }
    set {
      _hasBits0 |= 1;
      uint32MinQtyIncrement_ = value;
    }
  }
  /// <summary>Gets whether the "uint32_min_qty_increment" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasUint32MinQtyIncrement {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "uint32_min_qty_increment" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearUint32MinQtyIncrement() {
    // Clearing hides the value behind the default but leaves MinQtyIncrement alone, so a message
    // can carry either form, both or neither.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "min_qty_increment" field.</summary>
  public const int MinQtyIncrementFieldNumber = 18;
  /// <summary>
  /// Presence means a non-null reference; assigning null removes the field from the written output,
  /// the size and the hash.
  /// </summary>
  private global::Quarevia.Decimal minQtyIncrement_;
  public global::Quarevia.Decimal MinQtyIncrement {
    get { return minQtyIncrement_; }
    set {
      minQtyIncrement_ = value;
    }
  }

  /// <summary>Field number for the "queue_holders_min_size" field.</summary>
  public const int QueueHoldersMinSizeFieldNumber = 2;
  private readonly static uint QueueHoldersMinSizeDefaultValue = 0;

  private uint queueHoldersMinSize_;
  public uint QueueHoldersMinSize {
    // Same pattern as every scalar here: bit 2 decides whether the stored value or the default 0
    // is returned, and setting any value, 0 included, makes the field present and written.
    get { if ((_hasBits0 & 2) != 0) { return queueHoldersMinSize_; } else { return QueueHoldersMinSizeDefaultValue; } }
    set {
      _hasBits0 |= 2;
      queueHoldersMinSize_ = value;
    }
  }
  /// <summary>Gets whether the "queue_holders_min_size" field is set</summary>
  public bool HasQueueHoldersMinSize {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "queue_holders_min_size" field</summary>
  public void ClearQueueHoldersMinSize() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "queue_holders_max_size" field.</summary>
  public const int QueueHoldersMaxSizeFieldNumber = 3;
  private readonly static uint QueueHoldersMaxSizeDefaultValue = 0;

  private uint queueHoldersMaxSize_;
  public uint QueueHoldersMaxSize {
    get { if ((_hasBits0 & 4) != 0) { return queueHoldersMaxSize_; } else { return QueueHoldersMaxSizeDefaultValue; } }
    set {
      _hasBits0 |= 4;
      queueHoldersMaxSize_ = value;
    }
  }
  /// <summary>Gets whether the "queue_holders_max_size" field is set</summary>
  public bool HasQueueHoldersMaxSize {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "queue_holders_max_size" field</summary>
  public void ClearQueueHoldersMaxSize() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "queue_holders_distance" field.</summary>
  public const int QueueHoldersDistanceFieldNumber = 4;
  private readonly static uint QueueHoldersDistanceDefaultValue = 0;

  private uint queueHoldersDistance_;
  public uint QueueHoldersDistance {
    get { if ((_hasBits0 & 8) != 0) { return queueHoldersDistance_; } else { return QueueHoldersDistanceDefaultValue; } }
    set {
      _hasBits0 |= 8;
      queueHoldersDistance_ = value;
    }
  }
  /// <summary>Gets whether the "queue_holders_distance" field is set</summary>
  public bool HasQueueHoldersDistance {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "queue_holders_distance" field</summary>
  public void ClearQueueHoldersDistance() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "order_size_restore_threshold" field.</summary>
  public const int OrderSizeRestoreThresholdFieldNumber = 5;
  private readonly static uint OrderSizeRestoreThresholdDefaultValue = 0;

  private uint orderSizeRestoreThreshold_;
  public uint OrderSizeRestoreThreshold {
    get { if ((_hasBits0 & 16) != 0) { return orderSizeRestoreThreshold_; } else { return OrderSizeRestoreThresholdDefaultValue; } }
    set {
      _hasBits0 |= 16;
      orderSizeRestoreThreshold_ = value;
    }
  }
  /// <summary>Gets whether the "order_size_restore_threshold" field is set</summary>
  public bool HasOrderSizeRestoreThreshold {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "order_size_restore_threshold" field</summary>
  public void ClearOrderSizeRestoreThreshold() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "uint32_visible_qty" field.</summary>
  public const int Uint32VisibleQtyFieldNumber = 6;
  private readonly static uint Uint32VisibleQtyDefaultValue = 0;

  private uint uint32VisibleQty_;
  [global::System.ObsoleteAttribute]
  public uint Uint32VisibleQty {
    get { if ((_hasBits0 & 32) != 0) { return uint32VisibleQty_; } else { return Uint32VisibleQtyDefaultValue; } }
    set {
      _hasBits0 |= 32;
      uint32VisibleQty_ = value;
    }
  }
  /// <summary>Gets whether the "uint32_visible_qty" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasUint32VisibleQty {
    get { return (_hasBits0 & 32) != 0; }
  }
  /// <summary>Clears the value of the "uint32_visible_qty" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearUint32VisibleQty() {
    _hasBits0 &= ~32;
  }

  /// <summary>Field number for the "visible_qty" field.</summary>
  public const int VisibleQtyFieldNumber = 19;
  /// <summary>
  /// Decimal form of the visible quantity on field 19; it is written after all scalar fields even
  /// though it is declared next to Uint32VisibleQty on field 6.
  /// </summary>
  private global::Quarevia.Decimal visibleQty_;
  public global::Quarevia.Decimal VisibleQty {
    get { return visibleQty_; }
    set {
      visibleQty_ = value;
    }
  }

  /// <summary>Field number for the "uint32_min_visible_qty" field.</summary>
  public const int Uint32MinVisibleQtyFieldNumber = 7;
  private readonly static uint Uint32MinVisibleQtyDefaultValue = 0;

  private uint uint32MinVisibleQty_;
  [global::System.ObsoleteAttribute]
  public uint Uint32MinVisibleQty {
    get { if ((_hasBits0 & 64) != 0) { return uint32MinVisibleQty_; } else { return Uint32MinVisibleQtyDefaultValue; } }
    set {
      _hasBits0 |= 64;
      uint32MinVisibleQty_ = value;
    }
  }
  /// <summary>Gets whether the "uint32_min_visible_qty" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasUint32MinVisibleQty {
    get { return (_hasBits0 & 64) != 0; }
  }
  /// <summary>Clears the value of the "uint32_min_visible_qty" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearUint32MinVisibleQty() {
    _hasBits0 &= ~64;
  }

  /// <summary>Field number for the "min_visible_qty" field.</summary>
  public const int MinVisibleQtyFieldNumber = 20;
  private global::Quarevia.Decimal minVisibleQty_;
  public global::Quarevia.Decimal MinVisibleQty {
    get { return minVisibleQty_; }
    set {
      minVisibleQty_ = value;
    }
  }

  /// <summary>Field number for the "working_orders_price_range" field.</summary>
  public const int WorkingOrdersPriceRangeFieldNumber = 8;
  private readonly static uint WorkingOrdersPriceRangeDefaultValue = 0;

  private uint workingOrdersPriceRange_;
  public uint WorkingOrdersPriceRange {
    get { if ((_hasBits0 & 128) != 0) { return workingOrdersPriceRange_; } else { return WorkingOrdersPriceRangeDefaultValue; } }
    set {
      _hasBits0 |= 128;
      workingOrdersPriceRange_ = value;
    }
  }
  /// <summary>Gets whether the "working_orders_price_range" field is set</summary>
  public bool HasWorkingOrdersPriceRange {
    get { return (_hasBits0 & 128) != 0; }
  }
  /// <summary>Clears the value of the "working_orders_price_range" field</summary>
  public void ClearWorkingOrdersPriceRange() {
    _hasBits0 &= ~128;
  }

  /// <summary>Field number for the "min_price_change" field.</summary>
  public const int MinPriceChangeFieldNumber = 9;
  private readonly static uint MinPriceChangeDefaultValue = 0;

  private uint minPriceChange_;
  public uint MinPriceChange {
    get { if ((_hasBits0 & 256) != 0) { return minPriceChange_; } else { return MinPriceChangeDefaultValue; } }
    set {
      _hasBits0 |= 256;
      minPriceChange_ = value;
    }
  }
  /// <summary>Gets whether the "min_price_change" field is set</summary>
  public bool HasMinPriceChange {
    get { return (_hasBits0 & 256) != 0; }
  }
  /// <summary>Clears the value of the "min_price_change" field</summary>
  public void ClearMinPriceChange() {
    _hasBits0 &= ~256;
  }

  /// <summary>Field number for the "primary_orders_fifo_queue_size" field.</summary>
  public const int PrimaryOrdersFifoQueueSizeFieldNumber = 10;
  private readonly static uint PrimaryOrdersFifoQueueSizeDefaultValue = 0;

  private uint primaryOrdersFifoQueueSize_;
  public uint PrimaryOrdersFifoQueueSize {
    get { if ((_hasBits0 & 512) != 0) { return primaryOrdersFifoQueueSize_; } else { return PrimaryOrdersFifoQueueSizeDefaultValue; } }
    set {
      _hasBits0 |= 512;
      primaryOrdersFifoQueueSize_ = value;
    }
  }
  /// <summary>Gets whether the "primary_orders_fifo_queue_size" field is set</summary>
  public bool HasPrimaryOrdersFifoQueueSize {
    get { return (_hasBits0 & 512) != 0; }
  }
  /// <summary>Clears the value of the "primary_orders_fifo_queue_size" field</summary>
  public void ClearPrimaryOrdersFifoQueueSize() {
    _hasBits0 &= ~512;
  }

  /// <summary>Field number for the "force_update_period" field.</summary>
  public const int ForceUpdatePeriodFieldNumber = 11;
  private readonly static uint ForceUpdatePeriodDefaultValue = 0;

  private uint forceUpdatePeriod_;
  public uint ForceUpdatePeriod {
    get { if ((_hasBits0 & 1024) != 0) { return forceUpdatePeriod_; } else { return ForceUpdatePeriodDefaultValue; } }
    set {
      _hasBits0 |= 1024;
      forceUpdatePeriod_ = value;
    }
  }
  /// <summary>Gets whether the "force_update_period" field is set</summary>
  public bool HasForceUpdatePeriod {
    get { return (_hasBits0 & 1024) != 0; }
  }
  /// <summary>Clears the value of the "force_update_period" field</summary>
  public void ClearForceUpdatePeriod() {
    _hasBits0 &= ~1024;
  }

  /// <summary>Field number for the "ignore_observed_markets" field.</summary>
  public const int IgnoreObservedMarketsFieldNumber = 12;
  private readonly static bool IgnoreObservedMarketsDefaultValue = false;

  private bool ignoreObservedMarkets_;
  public bool IgnoreObservedMarkets {
    // For this bool, HasIgnoreObservedMarkets is the only way to tell an explicit false from an
    // unset field, since both read as false.
    get { if ((_hasBits0 & 2048) != 0) { return ignoreObservedMarkets_; } else { return IgnoreObservedMarketsDefaultValue; } }
    set {
      _hasBits0 |= 2048;
      ignoreObservedMarkets_ = value;
    }
  }
  /// <summary>Gets whether the "ignore_observed_markets" field is set</summary>
  public bool HasIgnoreObservedMarkets {
    get { return (_hasBits0 & 2048) != 0; }
  }
  /// <summary>Clears the value of the "ignore_observed_markets" field</summary>
  public void ClearIgnoreObservedMarkets() {
    _hasBits0 &= ~2048;
  }

  /// <summary>Field number for the "max_dimming" field.</summary>
  public const int MaxDimmingFieldNumber = 13;
  private readonly static uint MaxDimmingDefaultValue = 0;

  private uint maxDimming_;
  public uint MaxDimming {
    get { if ((_hasBits0 & 4096) != 0) { return maxDimming_; } else { return MaxDimmingDefaultValue; } }
    set {
      _hasBits0 |= 4096;
      maxDimming_ = value;
    }
  }
  /// <summary>Gets whether the "max_dimming" field is set</summary>
  public bool HasMaxDimming {
    get { return (_hasBits0 & 4096) != 0; }
  }
  /// <summary>Clears the value of the "max_dimming" field</summary>
  public void ClearMaxDimming() {
    _hasBits0 &= ~4096;
  }

  /// <summary>Field number for the "far_from_market_mode" field.</summary>
  public const int FarFromMarketModeFieldNumber = 14;
  private readonly static uint FarFromMarketModeDefaultValue = 0;

  private uint farFromMarketMode_;
  public uint FarFromMarketMode {
    // Stored as a raw uint; nothing in this class checks it against the nested FarFromMarketMode
    // enum, so 0 or any value above 3 is kept and written as given.
    get { if ((_hasBits0 & 8192) != 0) { return farFromMarketMode_; } else { return FarFromMarketModeDefaultValue; } }
    set {
      _hasBits0 |= 8192;
      farFromMarketMode_ = value;
    }
  }
  /// <summary>Gets whether the "far_from_market_mode" field is set</summary>
  public bool HasFarFromMarketMode {
    get { return (_hasBits0 & 8192) != 0; }
  }
  /// <summary>Clears the value of the "far_from_market_mode" field</summary>
  public void ClearFarFromMarketMode() {
    _hasBits0 &= ~8192;
  }

  /// <summary>Field number for the "ticks_away_to_work" field.</summary>
  public const int TicksAwayToWorkFieldNumber = 15;
  private readonly static int TicksAwayToWorkDefaultValue = 0;

  private int ticksAwayToWork_;
  public int TicksAwayToWork {
    // The only int32 field in this message: negative values are allowed and cost ten varint bytes
    // on the wire.
    get { if ((_hasBits0 & 16384) != 0) { return ticksAwayToWork_; } else { return TicksAwayToWorkDefaultValue; } }
    set {
      _hasBits0 |= 16384;
      ticksAwayToWork_ = value;
    }
  }
  /// <summary>Gets whether the "ticks_away_to_work" field is set</summary>
  public bool HasTicksAwayToWork {
    get { return (_hasBits0 & 16384) != 0; }
  }
  /// <summary>Clears the value of the "ticks_away_to_work" field</summary>
  public void ClearTicksAwayToWork() {
    _hasBits0 &= ~16384;
  }

  /// <summary>Field number for the "dom_usage" field.</summary>
  public const int DomUsageFieldNumber = 16;
  private readonly static uint DomUsageDefaultValue = 0;

  private uint domUsage_;
  public uint DomUsage {
    // Raw uint like FarFromMarketMode; no check against DOMUsageMode's values 1 to 4 happens here.
    get { if ((_hasBits0 & 32768) != 0) { return domUsage_; } else { return DomUsageDefaultValue; } }
    set {
      _hasBits0 |= 32768;
      domUsage_ = value;
    }
  }
  /// <summary>Gets whether the "dom_usage" field is set</summary>
  public bool HasDomUsage {
    get { return (_hasBits0 & 32768) != 0; }
  }
  /// <summary>Clears the value of the "dom_usage" field</summary>
  public void ClearDomUsage() {
    _hasBits0 &= ~32768;
  }

  /// <summary>Field number for the "dom_multilevel_qty" field.</summary>
  public const int DomMultilevelQtyFieldNumber = 17;
  private readonly static uint DomMultilevelQtyDefaultValue = 0;

  private uint domMultilevelQty_;
  public uint DomMultilevelQty {
    // Bit 65536 (1<<16) is the highest presence bit in use, so all seventeen bits fit in the int.
    get { if ((_hasBits0 & 65536) != 0) { return domMultilevelQty_; } else { return DomMultilevelQtyDefaultValue; } }
    set {
      _hasBits0 |= 65536;
      domMultilevelQty_ = value;
    }
  }
  /// <summary>Gets whether the "dom_multilevel_qty" field is set</summary>
  public bool HasDomMultilevelQty {
    get { return (_hasBits0 & 65536) != 0; }
  }
  /// <summary>Clears the value of the "dom_multilevel_qty" field</summary>
  public void ClearDomMultilevelQty() {
    _hasBits0 &= ~65536;
  }

  public override bool Equals(object other) {
    return Equals(other as PrimaryOrdersLimit);
  }

  public bool Equals(PrimaryOrdersLimit other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares through getters, so an unset scalar and one set to its default read the same here;
    // the obsolete uint32 form and the Decimal form of each quantity are compared independently.
    if (Uint32MinQtyIncrement != other.Uint32MinQtyIncrement) return false;
    if (!object.Equals(MinQtyIncrement, other.MinQtyIncrement)) return false;
    if (QueueHoldersMinSize != other.QueueHoldersMinSize) return false;
    if (QueueHoldersMaxSize != other.QueueHoldersMaxSize) return false;
    if (QueueHoldersDistance != other.QueueHoldersDistance) return false;
    if (OrderSizeRestoreThreshold != other.OrderSizeRestoreThreshold) return false;
    if (Uint32VisibleQty != other.Uint32VisibleQty) return false;
    if (!object.Equals(VisibleQty, other.VisibleQty)) return false;
    if (Uint32MinVisibleQty != other.Uint32MinVisibleQty) return false;
    if (!object.Equals(MinVisibleQty, other.MinVisibleQty)) return false;
    if (WorkingOrdersPriceRange != other.WorkingOrdersPriceRange) return false;
    if (MinPriceChange != other.MinPriceChange) return false;
    if (PrimaryOrdersFifoQueueSize != other.PrimaryOrdersFifoQueueSize) return false;
    if (ForceUpdatePeriod != other.ForceUpdatePeriod) return false;
    if (IgnoreObservedMarkets != other.IgnoreObservedMarkets) return false;
    if (MaxDimming != other.MaxDimming) return false;
    if (FarFromMarketMode != other.FarFromMarketMode) return false;
    if (TicksAwayToWork != other.TicksAwayToWork) return false;
    if (DomUsage != other.DomUsage) return false;
    if (DomMultilevelQty != other.DomMultilevelQty) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Only present scalars and non-null Decimals contribute, each XOR-ed into a seed of 1.
    if (HasUint32MinQtyIncrement) hash ^= Uint32MinQtyIncrement.GetHashCode();
    if (minQtyIncrement_ != null) hash ^= MinQtyIncrement.GetHashCode();
    if (HasQueueHoldersMinSize) hash ^= QueueHoldersMinSize.GetHashCode();
    if (HasQueueHoldersMaxSize) hash ^= QueueHoldersMaxSize.GetHashCode();
    if (HasQueueHoldersDistance) hash ^= QueueHoldersDistance.GetHashCode();
    if (HasOrderSizeRestoreThreshold) hash ^= OrderSizeRestoreThreshold.GetHashCode();
    if (HasUint32VisibleQty) hash ^= Uint32VisibleQty.GetHashCode();
    if (visibleQty_ != null) hash ^= VisibleQty.GetHashCode();
    if (HasUint32MinVisibleQty) hash ^= Uint32MinVisibleQty.GetHashCode();
    if (minVisibleQty_ != null) hash ^= MinVisibleQty.GetHashCode();
    if (HasWorkingOrdersPriceRange) hash ^= WorkingOrdersPriceRange.GetHashCode();
    if (HasMinPriceChange) hash ^= MinPriceChange.GetHashCode();
    if (HasPrimaryOrdersFifoQueueSize) hash ^= PrimaryOrdersFifoQueueSize.GetHashCode();
    if (HasForceUpdatePeriod) hash ^= ForceUpdatePeriod.GetHashCode();
    if (HasIgnoreObservedMarkets) hash ^= IgnoreObservedMarkets.GetHashCode();
    if (HasMaxDimming) hash ^= MaxDimming.GetHashCode();
    if (HasFarFromMarketMode) hash ^= FarFromMarketMode.GetHashCode();
    if (HasTicksAwayToWork) hash ^= TicksAwayToWork.GetHashCode();
    if (HasDomUsage) hash ^= DomUsage.GetHashCode();
    if (HasDomMultilevelQty) hash ^= DomMultilevelQty.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  /// <summary>
  /// Produces JSON text for debugging, which the DebuggerDisplay attribute on the class also shows
  /// in debugger views.
  /// </summary>
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  /// <summary>
  /// Writes present fields in ascending field-number order, which is why the Decimal fields 18 to
  /// 20 come last instead of beside their uint32 counterparts.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasUint32MinQtyIncrement) {
      // Field 1 as a varint: 1<<3|0 = 8; each following scalar field adds 8 to the tag, up to 120
      // for field 15.
      output.WriteRawTag(8);
      output.WriteUInt32(Uint32MinQtyIncrement);
    }
    if (HasQueueHoldersMinSize) {
      output.WriteRawTag(16);
      output.WriteUInt32(QueueHoldersMinSize);
    }
    if (HasQueueHoldersMaxSize) {
      output.WriteRawTag(24);
      output.WriteUInt32(QueueHoldersMaxSize);
    }
    if (HasQueueHoldersDistance) {
      output.WriteRawTag(32);
      output.WriteUInt32(QueueHoldersDistance);
    }
    if (HasOrderSizeRestoreThreshold) {
      output.WriteRawTag(40);
      output.WriteUInt32(OrderSizeRestoreThreshold);
    }
    if (HasUint32VisibleQty) {
      output.WriteRawTag(48);
      output.WriteUInt32(Uint32VisibleQty);
    }
    if (HasUint32MinVisibleQty) {
      output.WriteRawTag(56);
      output.WriteUInt32(Uint32MinVisibleQty);
    }
    if (HasWorkingOrdersPriceRange) {
      output.WriteRawTag(64);
      output.WriteUInt32(WorkingOrdersPriceRange);
    }
    if (HasMinPriceChange) {
      output.WriteRawTag(72);
      output.WriteUInt32(MinPriceChange);
    }
    if (HasPrimaryOrdersFifoQueueSize) {
      output.WriteRawTag(80);
      output.WriteUInt32(PrimaryOrdersFifoQueueSize);
    }
    if (HasForceUpdatePeriod) {
      output.WriteRawTag(88);
      output.WriteUInt32(ForceUpdatePeriod);
    }
    if (HasIgnoreObservedMarkets) {
      output.WriteRawTag(96);
      output.WriteBool(IgnoreObservedMarkets);
    }
    if (HasMaxDimming) {
      output.WriteRawTag(104);
      output.WriteUInt32(MaxDimming);
    }
    if (HasFarFromMarketMode) {
      output.WriteRawTag(112);
      output.WriteUInt32(FarFromMarketMode);
    }
    if (HasTicksAwayToWork) {
      output.WriteRawTag(120);
      output.WriteInt32(TicksAwayToWork);
    }
    if (HasDomUsage) {
      // Field 16 gives 16<<3 = 128, which no longer fits in seven bits, so the tag goes out as the
      // two-byte varint 128, 1: the low seven bits 0 with the continuation bit set, then 1.
      output.WriteRawTag(128, 1);
      output.WriteUInt32(DomUsage);
    }
    if (HasDomMultilevelQty) {
      // Field 17: 17<<3 = 136, written as the varint bytes 136, 1.
      output.WriteRawTag(136, 1);
      output.WriteUInt32(DomMultilevelQty);
    }
    if (minQtyIncrement_ != null) {
      // Field 18 as length-delimited: 18<<3|2 = 146, encoded as 146, 1; fields 19 and 20 give 154
      // and 162 the same way.
      output.WriteRawTag(146, 1);
      output.WriteMessage(MinQtyIncrement);
    }
    if (visibleQty_ != null) {
      output.WriteRawTag(154, 1);
      output.WriteMessage(VisibleQty);
    }
    if (minVisibleQty_ != null) {
      output.WriteRawTag(162, 1);
      output.WriteMessage(MinVisibleQty);
    }
    // Unknown fields go last, after every known field.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    // Each term must match what InternalWriteTo emits: one tag byte for fields 1 to 15 and two for
    // fields 16 to 20, plus the value's own length.
    if (HasUint32MinQtyIncrement) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Uint32MinQtyIncrement);
    }
    if (minQtyIncrement_ != null) {
      // Two tag bytes for field 18, plus ComputeMessageSize, which covers the Decimal's length
      // prefix and body.
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(MinQtyIncrement);
    }
    if (HasQueueHoldersMinSize) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(QueueHoldersMinSize);
    }
    if (HasQueueHoldersMaxSize) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(QueueHoldersMaxSize);
    }
    if (HasQueueHoldersDistance) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(QueueHoldersDistance);
    }
    if (HasOrderSizeRestoreThreshold) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(OrderSizeRestoreThreshold);
    }
    if (HasUint32VisibleQty) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Uint32VisibleQty);
    }
    if (visibleQty_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(VisibleQty);
    }
    if (HasUint32MinVisibleQty) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Uint32MinVisibleQty);
    }
    if (minVisibleQty_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(MinVisibleQty);
    }
    if (HasWorkingOrdersPriceRange) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(WorkingOrdersPriceRange);
    }
    if (HasMinPriceChange) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MinPriceChange);
    }
    if (HasPrimaryOrdersFifoQueueSize) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PrimaryOrdersFifoQueueSize);
    }
    if (HasForceUpdatePeriod) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ForceUpdatePeriod);
    }
    if (HasIgnoreObservedMarkets) {
      // A bool always takes one varint byte, so the size is a fixed tag byte plus one.
      size += 1 + 1;
    }
    if (HasMaxDimming) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxDimming);
    }
    if (HasFarFromMarketMode) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(FarFromMarketMode);
    }
    if (HasTicksAwayToWork) {
      // Signed int32 sizing: TicksAwayToWork = 5 gives 1 + 1 = 2 bytes, while -1 gives 1 + 10 =
      // 11.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(TicksAwayToWork);
    }
    if (HasDomUsage) {
      // Field 16 needs a two-byte tag, so DomUsage = 3 costs 2 + 1 = 3 bytes.
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DomUsage);
    }
    if (HasDomMultilevelQty) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DomMultilevelQty);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Each scalar that is set in other overwrites this message's value and marks it present; scalars
  /// unset in other leave this message's value and presence untouched, and a null other changes
  /// nothing.
  /// </summary>
  public void MergeFrom(PrimaryOrdersLimit other) {
    if (other == null) {
      return;
    }
    if (other.HasUint32MinQtyIncrement) {
      Uint32MinQtyIncrement = other.Uint32MinQtyIncrement;
    }
    // A present Decimal is merged into this message's own instance, which is created empty first
    // if missing, so subfields that the source lacks are kept.
    if (other.minQtyIncrement_ != null) {
      if (minQtyIncrement_ == null) {
        MinQtyIncrement = new global::Quarevia.Decimal();
      }
      MinQtyIncrement.MergeFrom(other.MinQtyIncrement);
    }
    if (other.HasQueueHoldersMinSize) {
      QueueHoldersMinSize = other.QueueHoldersMinSize;
    }
    if (other.HasQueueHoldersMaxSize) {
      QueueHoldersMaxSize = other.QueueHoldersMaxSize;
    }
    if (other.HasQueueHoldersDistance) {
      QueueHoldersDistance = other.QueueHoldersDistance;
    }
    if (other.HasOrderSizeRestoreThreshold) {
      OrderSizeRestoreThreshold = other.OrderSizeRestoreThreshold;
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
    if (other.HasUint32MinVisibleQty) {
      Uint32MinVisibleQty = other.Uint32MinVisibleQty;
    }
    if (other.minVisibleQty_ != null) {
      if (minVisibleQty_ == null) {
        MinVisibleQty = new global::Quarevia.Decimal();
      }
      MinVisibleQty.MergeFrom(other.MinVisibleQty);
    }
    if (other.HasWorkingOrdersPriceRange) {
      WorkingOrdersPriceRange = other.WorkingOrdersPriceRange;
    }
    if (other.HasMinPriceChange) {
      MinPriceChange = other.MinPriceChange;
    }
    if (other.HasPrimaryOrdersFifoQueueSize) {
      PrimaryOrdersFifoQueueSize = other.PrimaryOrdersFifoQueueSize;
    }
    if (other.HasForceUpdatePeriod) {
      ForceUpdatePeriod = other.ForceUpdatePeriod;
    }
    if (other.HasIgnoreObservedMarkets) {
      IgnoreObservedMarkets = other.IgnoreObservedMarkets;
    }
    if (other.HasMaxDimming) {
      MaxDimming = other.MaxDimming;
    }
    if (other.HasFarFromMarketMode) {
      FarFromMarketMode = other.FarFromMarketMode;
    }
    if (other.HasTicksAwayToWork) {
      TicksAwayToWork = other.TicksAwayToWork;
    }
    if (other.HasDomUsage) {
      DomUsage = other.DomUsage;
    }
    if (other.HasDomMultilevelQty) {
      DomMultilevelQty = other.DomMultilevelQty;
    }
    // Unknown fields from other are added to this message's set.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // Stops at tag 0, the end of the input or of the current length-limited message.
    while ((tag = input.ReadTag()) != 0) {
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        // Unlisted tags, including a known field number with another wire type, are kept in
        // _unknownFields and written back out later.
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          Uint32MinQtyIncrement = input.ReadUInt32();
          break;
        }
        case 16: {
          QueueHoldersMinSize = input.ReadUInt32();
          break;
        }
        case 24: {
          QueueHoldersMaxSize = input.ReadUInt32();
          break;
        }
        case 32: {
          QueueHoldersDistance = input.ReadUInt32();
          break;
        }
        case 40: {
          OrderSizeRestoreThreshold = input.ReadUInt32();
          break;
        }
        case 48: {
          Uint32VisibleQty = input.ReadUInt32();
          break;
        }
        case 56: {
          Uint32MinVisibleQty = input.ReadUInt32();
          break;
        }
        case 64: {
          WorkingOrdersPriceRange = input.ReadUInt32();
          break;
        }
        case 72: {
          MinPriceChange = input.ReadUInt32();
          break;
        }
        case 80: {
          PrimaryOrdersFifoQueueSize = input.ReadUInt32();
          break;
        }
        case 88: {
          ForceUpdatePeriod = input.ReadUInt32();
          break;
        }
        // Field 12 as a varint: 12<<3 = 96.
        case 96: {
          IgnoreObservedMarkets = input.ReadBool();
          break;
        }
        case 104: {
          MaxDimming = input.ReadUInt32();
          break;
        }
        case 112: {
          FarFromMarketMode = input.ReadUInt32();
          break;
        }
        case 120: {
          TicksAwayToWork = input.ReadInt32();
          break;
        }
        // ReadTag returns the whole decoded varint, so field 16's two wire bytes match the single
        // case value 128.
        case 128: {
          DomUsage = input.ReadUInt32();
          break;
        }
        case 136: {
          DomMultilevelQty = input.ReadUInt32();
          break;
        }
        // Field 18's tag, 146; a repeated occurrence merges into the existing Decimal instead of
        // replacing it.
        case 146: {
          if (minQtyIncrement_ == null) {
            MinQtyIncrement = new global::Quarevia.Decimal();
          }
          input.ReadMessage(MinQtyIncrement);
          break;
        }
        case 154: {
          if (visibleQty_ == null) {
            VisibleQty = new global::Quarevia.Decimal();
          }
          input.ReadMessage(VisibleQty);
          break;
        }
        case 162: {
          if (minVisibleQty_ == null) {
            MinVisibleQty = new global::Quarevia.Decimal();
          }
          input.ReadMessage(MinVisibleQty);
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the PrimaryOrdersLimit message type.</summary>
  public static partial class Types {
    /// <summary>
    /// Named values 1 to 3, with nothing at 0; the FarFromMarketMode property holds a plain uint,
    /// and this class never converts it to or from this enum.
    /// </summary>
    public enum FarFromMarketMode {
      [pbr::OriginalName("FAR_FROM_MARKET_MODE_NO_ORDERS")] NoOrders = 1,
      [pbr::OriginalName("FAR_FROM_MARKET_MODE_MOVE_AWAY_ONLY")] MoveAwayOnly = 2,
      [pbr::OriginalName("FAR_FROM_MARKET_MODE_DONT_MOVE")] DontMove = 3,
    }

    /// <summary>
    /// Named values 1 to 4, with nothing at 0; the DomUsage property stores a plain uint, and this
    /// class never converts it to or from this enum.
    /// </summary>
    public enum DOMUsageMode {
      [pbr::OriginalName("DOM_USAGE_MODE_TOP_ONLY")] TopOnly = 1,
      [pbr::OriginalName("DOM_USAGE_MODE_MULTILEVELS")] Multilevels = 2,
      [pbr::OriginalName("DOM_USAGE_MODE_FULL_SIZE_WORST_PRICE")] FullSizeWorstPrice = 3,
      [pbr::OriginalName("DOM_USAGE_MODE_FULL_SIZE_AVERAGE_PRICE")] FullSizeAveragePrice = 4,
    }

  }
  #endregion

}

}

#endregion Designer generated code
