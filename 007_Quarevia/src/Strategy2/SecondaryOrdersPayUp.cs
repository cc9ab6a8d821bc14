/*
 * Holds a set of optional numeric settings as a protobuf message: two double offsets, a uint
 * timeout, a uint volume marked Obsolete, a nested decimal message for absolute volume, and two
 * double ratios. The six scalar fields record presence in bit values 1 through 32 of _hasBits0.
 * The decimal field has no bit and counts as present only when its reference is not null. These
 * presence tests decide what InternalWriteTo, CalculateSize, GetHashCode and MergeFrom include.
 * InternalMergeFrom maps each wire tag back to its field and sends unrecognised tags to
 * _unknownFields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Strategy2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class SecondaryOrdersPayUp : pb::IMessage<SecondaryOrdersPayUp>, pb::IBufferMessage {
  /// <summary>
  /// A single shared parser whose factory creates an empty instance for ReadRawMessage to fill.
  /// </summary>
  private static readonly pb::MessageParser<SecondaryOrdersPayUp> _parser = new pb::MessageParser<SecondaryOrdersPayUp>(() => new SecondaryOrdersPayUp());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit values: 1 is offset, 2 is initial_offset, 4 is condition_timeout, 8 is
  /// uint32_condition_absolute_volume, 16 is the opposite ratio and 32 is the bba ratio.
  /// condition_absolute_volume has no bit.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<SecondaryOrdersPayUp> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Strategy2.Strategy2Reflection.Descriptor.MessageTypes[20]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public SecondaryOrdersPayUp() {
    OnConstruction();
  }

  partial void OnConstruction();

  public SecondaryOrdersPayUp(SecondaryOrdersPayUp other) : this() {
    _hasBits0 = other._hasBits0;
    offset_ = other.offset_;
    initialOffset_ = other.initialOffset_;
    conditionTimeout_ = other.conditionTimeout_;
    uint32ConditionAbsoluteVolume_ = other.uint32ConditionAbsoluteVolume_;
    // The decimal message is cloned rather than shared, so later merges into the copy leave the
    // source unchanged. A null decimal stays null.
    conditionAbsoluteVolume_ = other.conditionAbsoluteVolume_ != null ? other.conditionAbsoluteVolume_.Clone() : null;
    conditionOppositeVolumeRatio_ = other.conditionOppositeVolumeRatio_;
    conditionBbaVolumeRatio_ = other.conditionBbaVolumeRatio_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public SecondaryOrdersPayUp Clone() {
    return new SecondaryOrdersPayUp(this);
  }

  /// <summary>Field number for the "offset" field.</summary>
  public const int OffsetFieldNumber = 1;
  private readonly static double OffsetDefaultValue = 0D;

  private double offset_;
  public double Offset {
    // When bit 1 is clear, the getter returns 0, even if offset_ still holds an older value,
    // because ClearOffset resets only the bit.
    get { if ((_hasBits0 & 1) != 0) { return offset_; } else { return OffsetDefaultValue; } }
    set {
      _hasBits0 |= 1;
      offset_ = value;
    }
  }
  /// <summary>Gets whether the "offset" field is set</summary>
  public bool HasOffset {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "offset" field</summary>
  public void ClearOffset() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "initial_offset" field.</summary>
  public const int InitialOffsetFieldNumber = 2;
  private readonly static double InitialOffsetDefaultValue = 0D;

  private double initialOffset_;
  public double InitialOffset {
    get { if ((_hasBits0 & 2) != 0) { return initialOffset_; } else { return InitialOffsetDefaultValue; } }
    set {
      _hasBits0 |= 2;
      initialOffset_ = value;
    }
  }
  /// <summary>Gets whether the "initial_offset" field is set</summary>
  public bool HasInitialOffset {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "initial_offset" field</summary>
  public void ClearInitialOffset() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "condition_timeout" field.</summary>
  public const int ConditionTimeoutFieldNumber = 3;
  private readonly static uint ConditionTimeoutDefaultValue = 0;

  private uint conditionTimeout_;
  public uint ConditionTimeout {
    // Reads bit value 4, so an unset timeout shows as 0 and cannot be told from a timeout set to 0
    // without checking HasConditionTimeout.
    get { if ((_hasBits0 & 4) != 0) { return conditionTimeout_; } else { return ConditionTimeoutDefaultValue; } }
    set {
      _hasBits0 |= 4;
      conditionTimeout_ = value;
    }
  }
  /// <summary>Gets whether the "condition_timeout" field is set</summary>
  public bool HasConditionTimeout {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "condition_timeout" field</summary>
  public void ClearConditionTimeout() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "uint32_condition_absolute_volume" field.</summary>
  public const int Uint32ConditionAbsoluteVolumeFieldNumber = 4;
  private readonly static uint Uint32ConditionAbsoluteVolumeDefaultValue = 0;

  private uint uint32ConditionAbsoluteVolume_;
  [global::System.ObsoleteAttribute]
  public uint Uint32ConditionAbsoluteVolume {
    // Presence of this obsolete volume is held in bit value 8.
    get { if ((_hasBits0 & 8) != 0) { return uint32ConditionAbsoluteVolume_; } else { return Uint32ConditionAbsoluteVolumeDefaultValue; } }
    set {
      _hasBits0 |= 8;
      uint32ConditionAbsoluteVolume_ = value;
    }
  }
  /// <summary>Gets whether the "uint32_condition_absolute_volume" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasUint32ConditionAbsoluteVolume {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "uint32_condition_absolute_volume" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearUint32ConditionAbsoluteVolume() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "condition_absolute_volume" field.</summary>
  public const int ConditionAbsoluteVolumeFieldNumber = 7;
  /// <summary>
  /// This field has no presence bit: null means absent. Setting null drops the field from the
  /// output, the size and the hash.
  /// </summary>
  private global::Quarevia.Decimal conditionAbsoluteVolume_;
  public global::Quarevia.Decimal ConditionAbsoluteVolume {
    // Returns null when the field is absent, so callers need to check before reading from it.
    get { return conditionAbsoluteVolume_; }
    set {
      conditionAbsoluteVolume_ = value;
    }
  }

  /// <summary>Field number for the "condition_opposite_volume_ratio" field.</summary>
  public const int ConditionOppositeVolumeRatioFieldNumber = 5;
  private readonly static double ConditionOppositeVolumeRatioDefaultValue = 0D;

  private double conditionOppositeVolumeRatio_;
  public double ConditionOppositeVolumeRatio {
    get { if ((_hasBits0 & 16) != 0) { return conditionOppositeVolumeRatio_; } else { return ConditionOppositeVolumeRatioDefaultValue; } }
    set {
      _hasBits0 |= 16;
      conditionOppositeVolumeRatio_ = value;
    }
  }
  /// <summary>Gets whether the "condition_opposite_volume_ratio" field is set</summary>
  public bool HasConditionOppositeVolumeRatio {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "condition_opposite_volume_ratio" field</summary>
  public void ClearConditionOppositeVolumeRatio() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "condition_bba_volume_ratio" field.</summary>
  public const int ConditionBbaVolumeRatioFieldNumber = 6;
  private readonly static double ConditionBbaVolumeRatioDefaultValue = 0D;

  private double conditionBbaVolumeRatio_;
  public double ConditionBbaVolumeRatio {
    // Uses the highest bit in use, 32. A new scalar field would take bit value 64.
    get { if ((_hasBits0 & 32) != 0) { return conditionBbaVolumeRatio_; } else { return ConditionBbaVolumeRatioDefaultValue; } }
    set {
      _hasBits0 |= 32;
      conditionBbaVolumeRatio_ = value;
    }
  }
  /// <summary>Gets whether the "condition_bba_volume_ratio" field is set</summary>
  public bool HasConditionBbaVolumeRatio {
    get { return (_hasBits0 & 32) != 0; }
  }
  /// <summary>Clears the value of the "condition_bba_volume_ratio" field</summary>
  public void ClearConditionBbaVolumeRatio() {
    _hasBits0 &= ~32;
  }

  public override bool Equals(object other) {
    return Equals(other as SecondaryOrdersPayUp);
  }

  public bool Equals(SecondaryOrdersPayUp other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // The doubles are compared bit by bit, so NaN equals a NaN with identical bits, while 0.0 and
    // -0.0 differ.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Offset, other.Offset)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(InitialOffset, other.InitialOffset)) return false;
    if (ConditionTimeout != other.ConditionTimeout) return false;
    if (Uint32ConditionAbsoluteVolume != other.Uint32ConditionAbsoluteVolume) return false;
    // object.Equals treats two null decimals as equal. Otherwise it defers to the decimal
    // message's own Equals.
    if (!object.Equals(ConditionAbsoluteVolume, other.ConditionAbsoluteVolume)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ConditionOppositeVolumeRatio, other.ConditionOppositeVolumeRatio)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ConditionBbaVolumeRatio, other.ConditionBbaVolumeRatio)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Each field adds to the hash only when it is present, so unset fields contribute nothing.
    if (HasOffset) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Offset);
    if (HasInitialOffset) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(InitialOffset);
    if (HasConditionTimeout) hash ^= ConditionTimeout.GetHashCode();
    if (HasUint32ConditionAbsoluteVolume) hash ^= Uint32ConditionAbsoluteVolume.GetHashCode();
    // Presence is tested on the reference, because this field has no bit.
    if (conditionAbsoluteVolume_ != null) hash ^= ConditionAbsoluteVolume.GetHashCode();
    if (HasConditionOppositeVolumeRatio) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ConditionOppositeVolumeRatio);
    if (HasConditionBbaVolumeRatio) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ConditionBbaVolumeRatio);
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
    if (HasOffset) {
      // Tag 9 is field 1 shifted left three bits, combined with wire type 1 (fixed 64-bit).
      output.WriteRawTag(9);
      output.WriteDouble(Offset);
    }
    if (HasInitialOffset) {
      // 17 = (2 << 3) | 1, a fixed 64-bit double for field 2.
      output.WriteRawTag(17);
      output.WriteDouble(InitialOffset);
    }
    if (HasConditionTimeout) {
      // 24 = (3 << 3) | 0, a varint for field 3.
      output.WriteRawTag(24);
      output.WriteUInt32(ConditionTimeout);
    }
    if (HasUint32ConditionAbsoluteVolume) {
      // 32 = (4 << 3) | 0, a varint for the obsolete field 4.
      output.WriteRawTag(32);
      output.WriteUInt32(Uint32ConditionAbsoluteVolume);
    }
    if (HasConditionOppositeVolumeRatio) {
      // 41 = (5 << 3) | 1, and 49 below is (6 << 3) | 1.
      output.WriteRawTag(41);
      output.WriteDouble(ConditionOppositeVolumeRatio);
    }
    if (HasConditionBbaVolumeRatio) {
      output.WriteRawTag(49);
      output.WriteDouble(ConditionBbaVolumeRatio);
    }
    // Field 7 is written after field 6, even though it is declared before the ratios, which keeps
    // the output in field-number order.
    if (conditionAbsoluteVolume_ != null) {
      // 58 = (7 << 3) | 2, length-delimited. WriteMessage puts the nested size before the
      // decimal's bytes.
      output.WriteRawTag(58);
      output.WriteMessage(ConditionAbsoluteVolume);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasOffset) {
      // One tag byte plus eight bytes for the double, which is 9 for each double field that is
      // set.
      size += 1 + 8;
    }
    if (HasInitialOffset) {
      size += 1 + 8;
    }
    if (HasConditionTimeout) {
      // Adds one tag byte plus the varint length. For example, a timeout of 5 takes one byte,
      // which gives 2.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ConditionTimeout);
    }
    if (HasUint32ConditionAbsoluteVolume) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Uint32ConditionAbsoluteVolume);
    }
    if (conditionAbsoluteVolume_ != null) {
      // Adds one byte for tag 58. ComputeMessageSize counts both the length prefix and the nested
      // message's bytes.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ConditionAbsoluteVolume);
    }
    if (HasConditionOppositeVolumeRatio) {
      size += 1 + 8;
    }
    if (HasConditionBbaVolumeRatio) {
      size += 1 + 8;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(SecondaryOrdersPayUp other) {
    if (other == null) {
      return;
    }
    if (other.HasOffset) {
      Offset = other.Offset;
    }
    if (other.HasInitialOffset) {
      InitialOffset = other.InitialOffset;
    }
    if (other.HasConditionTimeout) {
      ConditionTimeout = other.ConditionTimeout;
    }
    if (other.HasUint32ConditionAbsoluteVolume) {
      Uint32ConditionAbsoluteVolume = other.Uint32ConditionAbsoluteVolume;
    }
    // The nested decimal is merged field by field into the existing instance instead of being
    // replaced. A fresh instance is created first when this side has none.
    if (other.conditionAbsoluteVolume_ != null) {
      if (conditionAbsoluteVolume_ == null) {
        ConditionAbsoluteVolume = new global::Quarevia.Decimal();
      }
      ConditionAbsoluteVolume.MergeFrom(other.ConditionAbsoluteVolume);
    }
    if (other.HasConditionOppositeVolumeRatio) {
      ConditionOppositeVolumeRatio = other.ConditionOppositeVolumeRatio;
    }
    if (other.HasConditionBbaVolumeRatio) {
      ConditionBbaVolumeRatio = other.ConditionBbaVolumeRatio;
    }
    // The unknown fields from both sides are combined rather than replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 is an end-group marker, so parsing returns to the enclosing reader.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unrecognised tags are kept so that InternalWriteTo can write them back.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 9: {
          Offset = input.ReadDouble();
          break;
        }
        case 17: {
          InitialOffset = input.ReadDouble();
          break;
        }
        case 24: {
          ConditionTimeout = input.ReadUInt32();
          break;
        }
        case 32: {
          // The obsolete field is still read, which sets bit value 8 just as the setter does.
          Uint32ConditionAbsoluteVolume = input.ReadUInt32();
          break;
        }
        case 41: {
          ConditionOppositeVolumeRatio = input.ReadDouble();
          break;
        }
        case 49: {
          ConditionBbaVolumeRatio = input.ReadDouble();
          break;
        }
        case 58: {
          // A second tag 58 merges into the decimal that was already read rather than replacing
          // it, the usual protobuf rule for a message field that appears more than once.
          if (conditionAbsoluteVolume_ == null) {
            ConditionAbsoluteVolume = new global::Quarevia.Decimal();
          }
          // ReadMessage reads the length prefix and then parses exactly that many bytes into the
          // decimal.
          input.ReadMessage(ConditionAbsoluteVolume);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
