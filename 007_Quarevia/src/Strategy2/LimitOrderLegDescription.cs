/*
 * Holds seven optional sub-messages (PrimaryOrdersLimit, PrimaryOrdersSniper, four secondary
 * message types and a Quarevia.Decimal threshold) and five optional scalars, and converts them to
 * and from protobuf binary form. Nothing here makes the primary or the secondary fields exclusive:
 * any combination may be set, and every present one is written. The scalars track presence through
 * bits in _hasBits0 and the sub-messages through a non-null reference, and those checks drive
 * writing, sizing, hashing and MergeFrom alike. InternalWriteTo emits fields in ascending field
 * number, Reserved1 first and NodeNumber last, while parsing accepts them in any order and keeps
 * unrecognized ones in _unknownFields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Strategy2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class LimitOrderLegDescription : pb::IMessage<LimitOrderLegDescription>, pb::IBufferMessage {
  private static readonly pb::MessageParser<LimitOrderLegDescription> _parser = new pb::MessageParser<LimitOrderLegDescription>(() => new LimitOrderLegDescription());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 1 is Reserved1, 2 ProportionalExecutionRatio, 4 VolumeMultiplier, 8 Uint32WorkThreshold
  /// and 16 NodeNumber. Clearing a bit leaves the old value in the backing field, and the getter
  /// returns the default until the field is set again.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<LimitOrderLegDescription> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Strategy2.Strategy2Reflection.Descriptor.MessageTypes[15]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public LimitOrderLegDescription() {
    OnConstruction();
  }

  partial void OnConstruction();

  public LimitOrderLegDescription(LimitOrderLegDescription other) : this() {
    _hasBits0 = other._hasBits0;
    nodeNumber_ = other.nodeNumber_;
    // Each sub-message is cloned when present and left null when absent, so editing the copy's
    // sub-messages never reaches back into the source.
    primaryOrderLimit_ = other.primaryOrderLimit_ != null ? other.primaryOrderLimit_.Clone() : null;
    primaryOrderSniper_ = other.primaryOrderSniper_ != null ? other.primaryOrderSniper_.Clone() : null;
    secondaryOrdersLimit_ = other.secondaryOrdersLimit_ != null ? other.secondaryOrdersLimit_.Clone() : null;
    secondaryOrdersMarket_ = other.secondaryOrdersMarket_ != null ? other.secondaryOrdersMarket_.Clone() : null;
    secondaryOrdersPayup_ = other.secondaryOrdersPayup_ != null ? other.secondaryOrdersPayup_.Clone() : null;
    secondaryOrdersTrailing_ = other.secondaryOrdersTrailing_ != null ? other.secondaryOrdersTrailing_.Clone() : null;
    proportionalExecutionRatio_ = other.proportionalExecutionRatio_;
    volumeMultiplier_ = other.volumeMultiplier_;
    uint32WorkThreshold_ = other.uint32WorkThreshold_;
    workThreshold_ = other.workThreshold_ != null ? other.workThreshold_.Clone() : null;
    // reserved1_ is copied along with the other scalars; the _hasBits0 copied above decides
    // whether it counts as set.
    reserved1_ = other.reserved1_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public LimitOrderLegDescription Clone() {
    return new LimitOrderLegDescription(this);
  }

  /// <summary>Field number for the "node_number" field.</summary>
  public const int NodeNumberFieldNumber = 12;
  private readonly static int NodeNumberDefaultValue = 0;

  /// <summary>
  /// Field number 12 uses bit 16 and is the last field written even though it is declared first;
  /// its number, not the declaration order, fixes its place on the wire.
  /// </summary>
  private int nodeNumber_;
  public int NodeNumber {
    get { if ((_hasBits0 & 16) != 0) { return nodeNumber_; } else { return NodeNumberDefaultValue; } }
    set {
      // Setting any value, 0 included, marks NodeNumber present, so it is then written as tag 96
      // plus a ZigZag varint.
      _hasBits0 |= 16;
      nodeNumber_ = value;
    }
  }
  /// <summary>Gets whether the "node_number" field is set</summary>
  public bool HasNodeNumber {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "node_number" field</summary>
  public void ClearNodeNumber() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "primary_order_limit" field.</summary>
  public const int PrimaryOrderLimitFieldNumber = 2;
  /// <summary>
  /// Sub-message fields carry no presence bit: null means absent, and setting null through the
  /// setter drops the field from output, equality, hashing and merging.
  /// </summary>
  private global::Strategy2.PrimaryOrdersLimit primaryOrderLimit_;
  public global::Strategy2.PrimaryOrdersLimit PrimaryOrderLimit {
    get { return primaryOrderLimit_; }
    set {
      // Stores the given instance as it is, so later changes made through that reference show up
      // in this message.
      primaryOrderLimit_ = value;
    }
  }

  /// <summary>Field number for the "primary_order_sniper" field.</summary>
  public const int PrimaryOrderSniperFieldNumber = 3;
  private global::Strategy2.PrimaryOrdersSniper primaryOrderSniper_;
  public global::Strategy2.PrimaryOrdersSniper PrimaryOrderSniper {
    get { return primaryOrderSniper_; }
    set {
      primaryOrderSniper_ = value;
    }
  }

  /// <summary>Field number for the "secondary_orders_limit" field.</summary>
  public const int SecondaryOrdersLimitFieldNumber = 4;
  private global::Strategy2.SecondaryOrdersLimit secondaryOrdersLimit_;
  public global::Strategy2.SecondaryOrdersLimit SecondaryOrdersLimit {
    get { return secondaryOrdersLimit_; }
    set {
      secondaryOrdersLimit_ = value;
    }
  }

  /// <summary>Field number for the "secondary_orders_market" field.</summary>
  public const int SecondaryOrdersMarketFieldNumber = 5;
  private global::Strategy2.SecondaryOrdersMarket secondaryOrdersMarket_;
  public global::Strategy2.SecondaryOrdersMarket SecondaryOrdersMarket {
    get { return secondaryOrdersMarket_; }
    set {
      secondaryOrdersMarket_ = value;
    }
  }

  /// <summary>Field number for the "secondary_orders_payup" field.</summary>
  public const int SecondaryOrdersPayupFieldNumber = 6;
  private global::Strategy2.SecondaryOrdersPayUp secondaryOrdersPayup_;
  public global::Strategy2.SecondaryOrdersPayUp SecondaryOrdersPayup {
    get { return secondaryOrdersPayup_; }
    set {
      secondaryOrdersPayup_ = value;
    }
  }

  /// <summary>Field number for the "secondary_orders_trailing" field.</summary>
  public const int SecondaryOrdersTrailingFieldNumber = 7;
  private global::Strategy2.SecondaryOrdersTrailing secondaryOrdersTrailing_;
  public global::Strategy2.SecondaryOrdersTrailing SecondaryOrdersTrailing {
    get { return secondaryOrdersTrailing_; }
    set {
      secondaryOrdersTrailing_ = value;
    }
  }

  /// <summary>Field number for the "proportional_execution_ratio" field.</summary>
  public const int ProportionalExecutionRatioFieldNumber = 8;
  private readonly static double ProportionalExecutionRatioDefaultValue = 0D;

  /// <summary>
  /// Stored as a raw double with no range enforced here, so negative, infinite or NaN ratios go
  /// onto the wire like any other value.
  /// </summary>
  private double proportionalExecutionRatio_;
  public double ProportionalExecutionRatio {
    get { if ((_hasBits0 & 2) != 0) { return proportionalExecutionRatio_; } else { return ProportionalExecutionRatioDefaultValue; } }
    set {
      // Assigning 0.0 still marks the field present, so it is written as a tag byte plus eight
      // zero bytes.
      _hasBits0 |= 2;
      proportionalExecutionRatio_ = value;
    }
  }
  /// <summary>Gets whether the "proportional_execution_ratio" field is set</summary>
  public bool HasProportionalExecutionRatio {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "proportional_execution_ratio" field</summary>
  public void ClearProportionalExecutionRatio() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "volume_multiplier" field.</summary>
  public const int VolumeMultiplierFieldNumber = 9;
  private readonly static double VolumeMultiplierDefaultValue = 0D;

  private double volumeMultiplier_;
  public double VolumeMultiplier {
    get { if ((_hasBits0 & 4) != 0) { return volumeMultiplier_; } else { return VolumeMultiplierDefaultValue; } }
    set {
      _hasBits0 |= 4;
      volumeMultiplier_ = value;
    }
  }
  /// <summary>Gets whether the "volume_multiplier" field is set</summary>
  public bool HasVolumeMultiplier {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "volume_multiplier" field</summary>
  public void ClearVolumeMultiplier() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "uint32_work_threshold" field.</summary>
  public const int Uint32WorkThresholdFieldNumber = 10;
  private readonly static uint Uint32WorkThresholdDefaultValue = 0;

  private uint uint32WorkThreshold_;
  [global::System.ObsoleteAttribute]
  public uint Uint32WorkThreshold {
    get { if ((_hasBits0 & 8) != 0) { return uint32WorkThreshold_; } else { return Uint32WorkThresholdDefaultValue; } }
    set {
      _hasBits0 |= 8;
      uint32WorkThreshold_ = value;
    }
  }
  /// <summary>Gets whether the "uint32_work_threshold" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasUint32WorkThreshold {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "uint32_work_threshold" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearUint32WorkThreshold() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "work_threshold" field.</summary>
  public const int WorkThresholdFieldNumber = 11;
  /// <summary>
  /// Follows the same null-means-absent rule as the other sub-message fields, with no presence bit.
  /// </summary>
  private global::Quarevia.Decimal workThreshold_;
  public global::Quarevia.Decimal WorkThreshold {
    get { return workThreshold_; }
    set {
      workThreshold_ = value;
    }
  }

  /// <summary>Field number for the "reserved1" field.</summary>
  public const int Reserved1FieldNumber = 1;
  private readonly static uint Reserved1DefaultValue = 0;

  /// <summary>
  /// Field 1, written first. Unlike NodeNumber it is an unsigned plain varint with no ZigZag step:
  /// 5 encodes as one byte and 300 as two.
  /// </summary>
  private uint reserved1_;
  public uint Reserved1 {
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
    return Equals(other as LimitOrderLegDescription);
  }

  public bool Equals(LimitOrderLegDescription other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Scalars are compared through their getters, so an unset scalar and one set to its default
    // compare equal.
    if (NodeNumber != other.NodeNumber) return false;
    // Each sub-message pair is equal when both are null, or when both are present and equal field
    // by field.
    if (!object.Equals(PrimaryOrderLimit, other.PrimaryOrderLimit)) return false;
    if (!object.Equals(PrimaryOrderSniper, other.PrimaryOrderSniper)) return false;
    if (!object.Equals(SecondaryOrdersLimit, other.SecondaryOrdersLimit)) return false;
    if (!object.Equals(SecondaryOrdersMarket, other.SecondaryOrdersMarket)) return false;
    if (!object.Equals(SecondaryOrdersPayup, other.SecondaryOrdersPayup)) return false;
    if (!object.Equals(SecondaryOrdersTrailing, other.SecondaryOrdersTrailing)) return false;
    // Doubles are compared by their bit patterns: two NaNs with the same bits count as equal,
    // while 0.0 and -0.0 do not.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ProportionalExecutionRatio, other.ProportionalExecutionRatio)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(VolumeMultiplier, other.VolumeMultiplier)) return false;
    if (Uint32WorkThreshold != other.Uint32WorkThreshold) return false;
    if (!object.Equals(WorkThreshold, other.WorkThreshold)) return false;
    if (Reserved1 != other.Reserved1) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Only present scalars and non-null sub-messages feed the hash.
    if (HasNodeNumber) hash ^= NodeNumber.GetHashCode();
    if (primaryOrderLimit_ != null) hash ^= PrimaryOrderLimit.GetHashCode();
    if (primaryOrderSniper_ != null) hash ^= PrimaryOrderSniper.GetHashCode();
    if (secondaryOrdersLimit_ != null) hash ^= SecondaryOrdersLimit.GetHashCode();
    if (secondaryOrdersMarket_ != null) hash ^= SecondaryOrdersMarket.GetHashCode();
    if (secondaryOrdersPayup_ != null) hash ^= SecondaryOrdersPayup.GetHashCode();
    if (secondaryOrdersTrailing_ != null) hash ^= SecondaryOrdersTrailing.GetHashCode();
    // The hash also uses the bit pattern, which matches the bitwise comparison in Equals for the
    // same doubles.
    if (HasProportionalExecutionRatio) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ProportionalExecutionRatio);
    if (HasVolumeMultiplier) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(VolumeMultiplier);
    if (HasUint32WorkThreshold) hash ^= Uint32WorkThreshold.GetHashCode();
    if (workThreshold_ != null) hash ^= WorkThreshold.GetHashCode();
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

  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Fields go out in ascending field number; a reader accepts any order, but this fixed order
    // makes the output the same for the same contents.
    if (HasReserved1) {
      // Tag 8 = (1 << 3) | 0: field 1 with the varint wire type.
      output.WriteRawTag(8);
      output.WriteUInt32(Reserved1);
    }
    if (primaryOrderLimit_ != null) {
      // Tag 18 = (2 << 3) | 2. Each sub-message after it is written as a length prefix and its own
      // fields, with tags 26, 34, 42, 50 and 58 for fields 3 to 7.
      output.WriteRawTag(18);
      output.WriteMessage(PrimaryOrderLimit);
    }
    if (primaryOrderSniper_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(PrimaryOrderSniper);
    }
    if (secondaryOrdersLimit_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(SecondaryOrdersLimit);
    }
    if (secondaryOrdersMarket_ != null) {
      output.WriteRawTag(42);
      output.WriteMessage(SecondaryOrdersMarket);
    }
    if (secondaryOrdersPayup_ != null) {
      output.WriteRawTag(50);
      output.WriteMessage(SecondaryOrdersPayup);
    }
    if (secondaryOrdersTrailing_ != null) {
      output.WriteRawTag(58);
      output.WriteMessage(SecondaryOrdersTrailing);
    }
    if (HasProportionalExecutionRatio) {
      // Tag 65 = (8 << 3) | 1, the fixed 64-bit wire type; the double is written as eight
      // little-endian bytes whatever its value.
      output.WriteRawTag(65);
      output.WriteDouble(ProportionalExecutionRatio);
    }
    if (HasVolumeMultiplier) {
      output.WriteRawTag(73);
      output.WriteDouble(VolumeMultiplier);
    }
    if (HasUint32WorkThreshold) {
      // Tag 80 = (10 << 3) | 0: a plain unsigned varint.
      output.WriteRawTag(80);
      output.WriteUInt32(Uint32WorkThreshold);
    }
    if (workThreshold_ != null) {
      // Tag 90 = (11 << 3) | 2, length-delimited.
      output.WriteRawTag(90);
      output.WriteMessage(WorkThreshold);
    }
    if (HasNodeNumber) {
      // Tag 96 = (12 << 3) | 0; WriteSInt32 ZigZag-encodes, so NodeNumber = -1 goes out as the
      // single byte 1.
      output.WriteRawTag(96);
      output.WriteSInt32(NodeNumber);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    // Sizes are summed in declaration order rather than wire order; the order of addition does not
    // change the sum, so the total still equals the bytes InternalWriteTo produces.
    if (HasNodeNumber) {
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(NodeNumber);
    }
    if (primaryOrderLimit_ != null) {
      // One tag byte plus ComputeMessageSize, which counts the length prefix and the body; every
      // tag here is below 128, so one byte suffices for each.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(PrimaryOrderLimit);
    }
    if (primaryOrderSniper_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(PrimaryOrderSniper);
    }
    if (secondaryOrdersLimit_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SecondaryOrdersLimit);
    }
    if (secondaryOrdersMarket_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SecondaryOrdersMarket);
    }
    if (secondaryOrdersPayup_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SecondaryOrdersPayup);
    }
    if (secondaryOrdersTrailing_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SecondaryOrdersTrailing);
    }
    if (HasProportionalExecutionRatio) {
      // A double always costs one tag byte plus eight fixed bytes, so its value does not affect
      // the size.
      size += 1 + 8;
    }
    if (HasVolumeMultiplier) {
      size += 1 + 8;
    }
    if (HasUint32WorkThreshold) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Uint32WorkThreshold);
    }
    if (workThreshold_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(WorkThreshold);
    }
    if (HasReserved1) {
      // For example Reserved1 = 200 needs a two-byte varint, adding 1 + 2 = 3 bytes.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Reserved1);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(LimitOrderLegDescription other) {
    if (other == null) {
      return;
    }
    // Scalars are taken from other only when present there; absent ones leave this message's
    // values as they are.
    if (other.HasNodeNumber) {
      NodeNumber = other.NodeNumber;
    }
    if (other.primaryOrderLimit_ != null) {
      // A new PrimaryOrdersLimit is created when this message has none and other's is then merged
      // into it, so this message never holds other's instance; when both have one, other's fields
      // merge into the existing object rather than replacing it.
      if (primaryOrderLimit_ == null) {
        PrimaryOrderLimit = new global::Strategy2.PrimaryOrdersLimit();
      }
      PrimaryOrderLimit.MergeFrom(other.PrimaryOrderLimit);
    }
    if (other.primaryOrderSniper_ != null) {
      if (primaryOrderSniper_ == null) {
        PrimaryOrderSniper = new global::Strategy2.PrimaryOrdersSniper();
      }
      PrimaryOrderSniper.MergeFrom(other.PrimaryOrderSniper);
    }
    if (other.secondaryOrdersLimit_ != null) {
      if (secondaryOrdersLimit_ == null) {
        SecondaryOrdersLimit = new global::Strategy2.SecondaryOrdersLimit();
      }
      SecondaryOrdersLimit.MergeFrom(other.SecondaryOrdersLimit);
    }
    if (other.secondaryOrdersMarket_ != null) {
      if (secondaryOrdersMarket_ == null) {
        SecondaryOrdersMarket = new global::Strategy2.SecondaryOrdersMarket();
      }
      SecondaryOrdersMarket.MergeFrom(other.SecondaryOrdersMarket);
    }
    if (other.secondaryOrdersPayup_ != null) {
      if (secondaryOrdersPayup_ == null) {
        SecondaryOrdersPayup = new global::Strategy2.SecondaryOrdersPayUp();
      }
      SecondaryOrdersPayup.MergeFrom(other.SecondaryOrdersPayup);
    }
    if (other.secondaryOrdersTrailing_ != null) {
      if (secondaryOrdersTrailing_ == null) {
        SecondaryOrdersTrailing = new global::Strategy2.SecondaryOrdersTrailing();
      }
      SecondaryOrdersTrailing.MergeFrom(other.SecondaryOrdersTrailing);
    }
    if (other.HasProportionalExecutionRatio) {
      ProportionalExecutionRatio = other.ProportionalExecutionRatio;
    }
    if (other.HasVolumeMultiplier) {
      VolumeMultiplier = other.VolumeMultiplier;
    }
    if (other.HasUint32WorkThreshold) {
      Uint32WorkThreshold = other.Uint32WorkThreshold;
    }
    if (other.workThreshold_ != null) {
      // The same create-then-merge rule applies to the Decimal threshold.
      if (workThreshold_ == null) {
        WorkThreshold = new global::Quarevia.Decimal();
      }
      WorkThreshold.MergeFrom(other.WorkThreshold);
    }
    if (other.HasReserved1) {
      Reserved1 = other.Reserved1;
    }
    // Unknown fields from both messages are combined.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 ends a group; returning here hands the rest of the stream back to the enclosing
    // read.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // Repeated occurrences of a scalar overwrite one another, so the last value in the
          // stream wins.
          Reserved1 = input.ReadUInt32();
          break;
        }
        case 18: {
          // Reuses an existing sub-message, so two occurrences of field 2 in one stream, or
          // parsing into an already filled message, merge their contents instead of replacing
          // them.
          if (primaryOrderLimit_ == null) {
            PrimaryOrderLimit = new global::Strategy2.PrimaryOrdersLimit();
          }
          input.ReadMessage(PrimaryOrderLimit);
          break;
        }
        case 26: {
          if (primaryOrderSniper_ == null) {
            PrimaryOrderSniper = new global::Strategy2.PrimaryOrdersSniper();
          }
          input.ReadMessage(PrimaryOrderSniper);
          break;
        }
        case 34: {
          if (secondaryOrdersLimit_ == null) {
            SecondaryOrdersLimit = new global::Strategy2.SecondaryOrdersLimit();
          }
          input.ReadMessage(SecondaryOrdersLimit);
          break;
        }
        case 42: {
          if (secondaryOrdersMarket_ == null) {
            SecondaryOrdersMarket = new global::Strategy2.SecondaryOrdersMarket();
          }
          input.ReadMessage(SecondaryOrdersMarket);
          break;
        }
        case 50: {
          if (secondaryOrdersPayup_ == null) {
            SecondaryOrdersPayup = new global::Strategy2.SecondaryOrdersPayUp();
          }
          input.ReadMessage(SecondaryOrdersPayup);
          break;
        }
        case 58: {
          if (secondaryOrdersTrailing_ == null) {
            SecondaryOrdersTrailing = new global::Strategy2.SecondaryOrdersTrailing();
          }
          input.ReadMessage(SecondaryOrdersTrailing);
          break;
        }
        case 65: {
          // Reads eight fixed bytes; any bit pattern, NaN included, is accepted.
          ProportionalExecutionRatio = input.ReadDouble();
          break;
        }
        case 73: {
          VolumeMultiplier = input.ReadDouble();
          break;
        }
        case 80: {
          // The obsolete field is still read and marked present when its tag appears.
          Uint32WorkThreshold = input.ReadUInt32();
          break;
        }
        case 90: {
          if (workThreshold_ == null) {
            WorkThreshold = new global::Quarevia.Decimal();
          }
          input.ReadMessage(WorkThreshold);
          break;
        }
        case 96: {
          // ZigZag-decodes the varint, reversing WriteSInt32: the byte 3 becomes -2.
          NodeNumber = input.ReadSInt32();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
