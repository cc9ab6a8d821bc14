/*
 * Holds the parameters of a strategy limit order as a protobuf message. It carries a node path, a
 * replenish flag, three mode values stored as uint, a nested price-shifting message, a list of leg
 * descriptions, an iceberg lot limit and a field named reserved1. The three modes have matching
 * enums in the nested Types class, but the properties hold plain numbers. Numbers and bools record
 * presence in bits of _hasBits0, and the string and nested message by being non-null. Reading goes
 * through Parser or MergeFrom(CodedInputStream) into InternalMergeFrom, writing goes through
 * WriteTo into InternalWriteTo, and CalculateSize must match the bytes written; unknown tags are
 * kept and written back last.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Strategy2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class StrategyLimitOrderParameters : pb::IMessage<StrategyLimitOrderParameters>, pb::IBufferMessage {
  private static readonly pb::MessageParser<StrategyLimitOrderParameters> _parser = new pb::MessageParser<StrategyLimitOrderParameters>(() => new StrategyLimitOrderParameters());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits: 1 is reserved1, 2 replenish_on_primary_fill, 4 overfill_mode, 8
  /// align_to_strategy_lots, 16 pricing_method and 32 iceberg_hung_lots_limit.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<StrategyLimitOrderParameters> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Selects this message's descriptor by its position, 10, in the file descriptor's message
    // list.
    get { return global::Strategy2.Strategy2Reflection.Descriptor.MessageTypes[10]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public StrategyLimitOrderParameters() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copy constructor behind Clone. Price shifting and the leg list are cloned and scalars copied,
  /// so the copy can be changed without affecting the source.
  /// </summary>
  public StrategyLimitOrderParameters(StrategyLimitOrderParameters other) : this() {
    _hasBits0 = other._hasBits0;
    nodePath_ = other.nodePath_;
    replenishOnPrimaryFill_ = other.replenishOnPrimaryFill_;
    overfillMode_ = other.overfillMode_;
    alignToStrategyLots_ = other.alignToStrategyLots_;
    pricingMethod_ = other.pricingMethod_;
    priceShifting_ = other.priceShifting_ != null ? other.priceShifting_.Clone() : null;
    legDescriptions_ = other.legDescriptions_.Clone();
    icebergHungLotsLimit_ = other.icebergHungLotsLimit_;
    reserved1_ = other.reserved1_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public StrategyLimitOrderParameters Clone() {
    return new StrategyLimitOrderParameters(this);
  }

  /// <summary>Field number for the "node_path" field.</summary>
  public const int NodePathFieldNumber = 9;
  private readonly static string NodePathDefaultValue = "";

  /// <summary>
  /// Declared first but carries field number 9, so InternalWriteTo emits it last.
  /// </summary>
  private string nodePath_;
  public string NodePath {
    get { return nodePath_ ?? NodePathDefaultValue; }
    set {
      // Null throws; ClearNodePath unsets the field, while an empty string marks it present.
      nodePath_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "node_path" field is set</summary>
  public bool HasNodePath {
    get { return nodePath_ != null; }
  }
  /// <summary>Clears the value of the "node_path" field</summary>
  public void ClearNodePath() {
    nodePath_ = null;
  }

  /// <summary>Field number for the "replenish_on_primary_fill" field.</summary>
  public const int ReplenishOnPrimaryFillFieldNumber = 2;
  private readonly static bool ReplenishOnPrimaryFillDefaultValue = false;

  private bool replenishOnPrimaryFill_;
  public bool ReplenishOnPrimaryFill {
    get { if ((_hasBits0 & 2) != 0) { return replenishOnPrimaryFill_; } else { return ReplenishOnPrimaryFillDefaultValue; } }
    set {
      _hasBits0 |= 2;
      replenishOnPrimaryFill_ = value;
    }
  }
  /// <summary>Gets whether the "replenish_on_primary_fill" field is set</summary>
  public bool HasReplenishOnPrimaryFill {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "replenish_on_primary_fill" field</summary>
  public void ClearReplenishOnPrimaryFill() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "overfill_mode" field.</summary>
  public const int OverfillModeFieldNumber = 3;
  /// <summary>
  /// The enum OverfillMode in Types starts at 1, so this default of 0 matches none of its members
  /// and an unset field reads as an unnamed value.
  /// </summary>
  private readonly static uint OverfillModeDefaultValue = 0;

  private uint overfillMode_;
  public uint OverfillMode {
    // Reads 0 when bit 4 is clear, whatever overfillMode_ holds, which is how ClearOverfillMode
    // works by clearing only the bit.
    get { if ((_hasBits0 & 4) != 0) { return overfillMode_; } else { return OverfillModeDefaultValue; } }
    set {
      _hasBits0 |= 4;
      overfillMode_ = value;
    }
  }
  /// <summary>Gets whether the "overfill_mode" field is set</summary>
  public bool HasOverfillMode {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "overfill_mode" field</summary>
  public void ClearOverfillMode() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "align_to_strategy_lots" field.</summary>
  public const int AlignToStrategyLotsFieldNumber = 4;
  private readonly static uint AlignToStrategyLotsDefaultValue = 0;

  private uint alignToStrategyLots_;
  public uint AlignToStrategyLots {
    get { if ((_hasBits0 & 8) != 0) { return alignToStrategyLots_; } else { return AlignToStrategyLotsDefaultValue; } }
    set {
      _hasBits0 |= 8;
      alignToStrategyLots_ = value;
    }
  }
  /// <summary>Gets whether the "align_to_strategy_lots" field is set</summary>
  public bool HasAlignToStrategyLots {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "align_to_strategy_lots" field</summary>
  public void ClearAlignToStrategyLots() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "pricing_method" field.</summary>
  public const int PricingMethodFieldNumber = 5;
  private readonly static uint PricingMethodDefaultValue = 0;

  private uint pricingMethod_;
  public uint PricingMethod {
    get { if ((_hasBits0 & 16) != 0) { return pricingMethod_; } else { return PricingMethodDefaultValue; } }
    set {
      _hasBits0 |= 16;
      pricingMethod_ = value;
    }
  }
  /// <summary>Gets whether the "pricing_method" field is set</summary>
  public bool HasPricingMethod {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "pricing_method" field</summary>
  public void ClearPricingMethod() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "price_shifting" field.</summary>
  public const int PriceShiftingFieldNumber = 6;
  /// <summary>
  /// Presence here is null. Assigning null removes the field from output and from CalculateSize.
  /// </summary>
  private global::Strategy2.PriceShifting priceShifting_;
  public global::Strategy2.PriceShifting PriceShifting {
    get { return priceShifting_; }
    set {
      priceShifting_ = value;
    }
  }

  /// <summary>Field number for the "leg_descriptions" field.</summary>
  public const int LegDescriptionsFieldNumber = 7;
  /// <summary>
  /// Tag 58 is field 7 with wire type 2 (7 &lt;&lt; 3 | 2), so every leg description is written as
  /// its own tagged, length-prefixed message.
  /// </summary>
  private static readonly pb::FieldCodec<global::Strategy2.LimitOrderLegDescription> _repeated_legDescriptions_codec
      = pb::FieldCodec.ForMessage(58, global::Strategy2.LimitOrderLegDescription.Parser);
  /// <summary>
  /// Readonly and never null; callers change the contents in place, and an empty list contributes
  /// no bytes.
  /// </summary>
  private readonly pbc::RepeatedField<global::Strategy2.LimitOrderLegDescription> legDescriptions_ = new pbc::RepeatedField<global::Strategy2.LimitOrderLegDescription>();
  public pbc::RepeatedField<global::Strategy2.LimitOrderLegDescription> LegDescriptions {
    get { return legDescriptions_; }
  }

  /// <summary>Field number for the "iceberg_hung_lots_limit" field.</summary>
  public const int IcebergHungLotsLimitFieldNumber = 8;
  private readonly static double IcebergHungLotsLimitDefaultValue = 0D;

  private double icebergHungLotsLimit_;
  public double IcebergHungLotsLimit {
    // Reads 0 when bit 32 is clear. That value is indistinguishable from an explicit 0 except
    // through HasIcebergHungLotsLimit.
    get { if ((_hasBits0 & 32) != 0) { return icebergHungLotsLimit_; } else { return IcebergHungLotsLimitDefaultValue; } }
    set {
      _hasBits0 |= 32;
      icebergHungLotsLimit_ = value;
    }
  }
  /// <summary>Gets whether the "iceberg_hung_lots_limit" field is set</summary>
  public bool HasIcebergHungLotsLimit {
    get { return (_hasBits0 & 32) != 0; }
  }
  /// <summary>Clears the value of the "iceberg_hung_lots_limit" field</summary>
  public void ClearIcebergHungLotsLimit() {
    _hasBits0 &= ~32;
  }

  /// <summary>Field number for the "reserved1" field.</summary>
  public const int Reserved1FieldNumber = 1;
  private readonly static uint Reserved1DefaultValue = 0;

  private uint reserved1_;
  public uint Reserved1 {
    // Uses bit 1 like the other numeric fields; unset reads as 0.
    get { if ((_hasBits0 & 1) != 0) { return reserved1_; } else { return Reserved1DefaultValue; } }
    set {
      _hasBits0 |= 1;
      reserved1_ = value;
    }
  }
  /// <summary>Gets whether the "reserved1" field is set</summary>
  public bool HasReserved1 {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "reserved1" field</summary>
  public void ClearReserved1() {
    _hasBits0 &= ~1;
  }

  public override bool Equals(object other) {
    return Equals(other as StrategyLimitOrderParameters);
  }

  /// <summary>
  /// Compares through the getters, so unset equals explicitly default. IcebergHungLotsLimit is
  /// compared bitwise, so NaN matches NaN and 0.0 differs from -0.0, and PriceShifting goes through
  /// object.Equals, so two nulls match.
  /// </summary>
  public bool Equals(StrategyLimitOrderParameters other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (NodePath != other.NodePath) return false;
    if (ReplenishOnPrimaryFill != other.ReplenishOnPrimaryFill) return false;
    if (OverfillMode != other.OverfillMode) return false;
    if (AlignToStrategyLots != other.AlignToStrategyLots) return false;
    if (PricingMethod != other.PricingMethod) return false;
    if (!object.Equals(PriceShifting, other.PriceShifting)) return false;
    if(!legDescriptions_.Equals(other.legDescriptions_)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(IcebergHungLotsLimit, other.IcebergHungLotsLimit)) return false;
    if (Reserved1 != other.Reserved1) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Starts at 1 and XORs in the hash of each present field, using the bitwise double hash to stay
  /// consistent with Equals; the leg list always contributes.
  /// </summary>
  public override int GetHashCode() {
    int hash = 1;
    if (HasNodePath) hash ^= NodePath.GetHashCode();
    if (HasReplenishOnPrimaryFill) hash ^= ReplenishOnPrimaryFill.GetHashCode();
    if (HasOverfillMode) hash ^= OverfillMode.GetHashCode();
    if (HasAlignToStrategyLots) hash ^= AlignToStrategyLots.GetHashCode();
    if (HasPricingMethod) hash ^= PricingMethod.GetHashCode();
    if (priceShifting_ != null) hash ^= PriceShifting.GetHashCode();
    hash ^= legDescriptions_.GetHashCode();
    if (HasIcebergHungLotsLimit) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(IcebergHungLotsLimit);
    if (HasReserved1) hash ^= Reserved1.GetHashCode();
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
  /// Writes by ascending field number, not declaration order. Reserved1 (field 1, tag 8) goes first
  /// and node_path (field 9, tag 74) goes last.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasReserved1) {
      output.WriteRawTag(8);
      // A plain unsigned varint: values up to 127 take one byte, and 300 takes two.
      output.WriteUInt32(Reserved1);
    }
    if (HasReplenishOnPrimaryFill) {
      output.WriteRawTag(16);
      output.WriteBool(ReplenishOnPrimaryFill);
    }
    if (HasOverfillMode) {
      output.WriteRawTag(24);
      output.WriteUInt32(OverfillMode);
    }
    if (HasAlignToStrategyLots) {
      output.WriteRawTag(32);
      output.WriteUInt32(AlignToStrategyLots);
    }
    if (HasPricingMethod) {
      output.WriteRawTag(40);
      output.WriteUInt32(PricingMethod);
    }
    if (priceShifting_ != null) {
      output.WriteRawTag(50);
      output.WriteMessage(PriceShifting);
    }
    legDescriptions_.WriteTo(ref output, _repeated_legDescriptions_codec);
    if (HasIcebergHungLotsLimit) {
      // Tag 65 is field 8 with wire type 1 (8 << 3 | 1 = 65), followed by eight bytes of the
      // double.
      output.WriteRawTag(65);
      output.WriteDouble(IcebergHungLotsLimit);
    }
    if (HasNodePath) {
      output.WriteRawTag(74);
      // Tag 74 is field 9 as a length-delimited string (9 << 3 | 2 = 74).
      output.WriteString(NodePath);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Sums a one-byte tag plus the payload for each present field. The order differs from
  /// InternalWriteTo, but the total must equal the bytes written, because enclosing messages
  /// length-prefix this one with it.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (HasNodePath) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(NodePath);
    }
    if (HasReplenishOnPrimaryFill) {
      size += 1 + 1;
    }
    if (HasOverfillMode) {
      // The varint length grows with the value: 1 byte up to 127, 2 bytes up to 16383, and at most
      // 5 bytes for a uint.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(OverfillMode);
    }
    if (HasAlignToStrategyLots) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(AlignToStrategyLots);
    }
    if (HasPricingMethod) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(PricingMethod);
    }
    if (priceShifting_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(PriceShifting);
    }
    size += legDescriptions_.CalculateSize(_repeated_legDescriptions_codec);
    if (HasIcebergHungLotsLimit) {
      // One tag byte plus eight for the fixed-width double.
      size += 1 + 8;
    }
    if (HasReserved1) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Reserved1);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Merge rules: a null other does nothing, and scalars and the string are taken only when set on
  /// other. Price shifting is merged recursively, and leg descriptions are appended.
  /// </summary>
  public void MergeFrom(StrategyLimitOrderParameters other) {
    if (other == null) {
      return;
    }
    if (other.HasNodePath) {
      NodePath = other.NodePath;
    }
    if (other.HasReplenishOnPrimaryFill) {
      ReplenishOnPrimaryFill = other.ReplenishOnPrimaryFill;
    }
    if (other.HasOverfillMode) {
      OverfillMode = other.OverfillMode;
    }
    if (other.HasAlignToStrategyLots) {
      AlignToStrategyLots = other.AlignToStrategyLots;
    }
    if (other.HasPricingMethod) {
      PricingMethod = other.PricingMethod;
    }
    if (other.priceShifting_ != null) {
      if (priceShifting_ == null) {
        // An empty target is created first, so values from other are merged into this message's
        // own instance.
        PriceShifting = new global::Strategy2.PriceShifting();
      }
      PriceShifting.MergeFrom(other.PriceShifting);
    }
    // Appends other's entries after the existing ones without removing duplicates, so merging the
    // same message twice doubles the list.
    legDescriptions_.Add(other.legDescriptions_);
    if (other.HasIcebergHungLotsLimit) {
      IcebergHungLotsLimit = other.IcebergHungLotsLimit;
    }
    if (other.HasReserved1) {
      Reserved1 = other.Reserved1;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  /// <summary>
  /// Reads tags until ReadTag returns 0. Each known tag assigns through its setter, which sets the
  /// matching presence bit, so fields may arrive in any order.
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
          // Unmatched tags are stored raw to survive a round trip, including a known field number
          // sent with another wire type.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          Reserved1 = input.ReadUInt32();
          break;
        }
        case 16: {
          ReplenishOnPrimaryFill = input.ReadBool();
          break;
        }
        case 24: {
          OverfillMode = input.ReadUInt32();
          break;
        }
        case 32: {
          AlignToStrategyLots = input.ReadUInt32();
          break;
        }
        case 40: {
          PricingMethod = input.ReadUInt32();
          break;
        }
        case 50: {
          // A repeated tag 50 merges into the existing price-shifting message rather than
          // replacing it.
          if (priceShifting_ == null) {
            PriceShifting = new global::Strategy2.PriceShifting();
          }
          input.ReadMessage(PriceShifting);
          break;
        }
        case 58: {
          // Appends, so separate tag-58 entries accumulate in arrival order.
          legDescriptions_.AddEntriesFrom(ref input, _repeated_legDescriptions_codec);
          break;
        }
        case 65: {
          IcebergHungLotsLimit = input.ReadDouble();
          break;
        }
        case 74: {
          NodePath = input.ReadString();
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the StrategyLimitOrderParameters message type.</summary>
  public static partial class Types {
    /// <summary>
    /// Named values for the OverfillMode property, which is a uint, so using the enum takes a cast
    /// in either direction; 0 has no member here.
    /// </summary>
    public enum OverfillMode {
      [pbr::OriginalName("OVERFILL_MODE_MANUAL")] Manual = 1,
      [pbr::OriginalName("OVERFILL_MODE_AUTOMATIC_HEDGING")] AutomaticHedging = 2,
      [pbr::OriginalName("OVERFILL_MODE_AVOID_OVERFILLS")] AvoidOverfills = 3,
    }

    /// <summary>
    /// Named values for the uint AlignToStrategyLots property, numbered from 1 like OverfillMode.
    /// </summary>
    public enum AlignToStrategyLots {
      [pbr::OriginalName("ALIGN_TO_STRATEGY_LOTS_NONE")] None = 1,
      [pbr::OriginalName("ALIGN_TO_STRATEGY_LOTS_SECONDARY_ONLY")] SecondaryOnly = 2,
      [pbr::OriginalName("ALIGN_TO_STRATEGY_LOTS_ALL")] All = 3,
    }

    /// <summary>
    /// Named values for the uint PricingMethod property; only 1 and 2 have names.
    /// </summary>
    public enum PricingMethod {
      [pbr::OriginalName("PRICING_METHOD_INDEPENDENT_LOT_PRICE")] IndependentLotPrice = 1,
      [pbr::OriginalName("PRICING_METHOD_AVERAGE_ORDER_PRICE")] AverageOrderPrice = 2,
    }

  }
  #endregion

}

}

#endregion Designer generated code
