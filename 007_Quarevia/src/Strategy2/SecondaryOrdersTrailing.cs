#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Strategy2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class SecondaryOrdersTrailing : pb::IMessage<SecondaryOrdersTrailing>, pb::IBufferMessage {
  /// <summary>
  /// The factory hands the parser an empty instance to fill, so every message built by Parser goes
  /// through the public constructor and OnConstruction.
  /// </summary>
  private static readonly pb::MessageParser<SecondaryOrdersTrailing> _parser = new pb::MessageParser<SecondaryOrdersTrailing>(() => new SecondaryOrdersTrailing());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence mask: bit 1 TrailingOffset, 2 TrailingPeg, 4 InitialOffset, 8 MaxTrail, 16
  /// Uint32ConditionAbsoluteVolume, 32 ConditionOppositeVolumeRatio, 64 ConditionBbaVolumeRatio;
  /// ConditionAbsoluteVolume has no bit because null marks it absent.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<SecondaryOrdersTrailing> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 21 into the message types of the Strategy2Reflection file descriptor; reflection and
    // the JSON formatter take this type's field names and numbers from the descriptor returned
    // here.
    get { return global::Strategy2.Strategy2Reflection.Descriptor.MessageTypes[21]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public SecondaryOrdersTrailing() {
    OnConstruction();
  }

  partial void OnConstruction();

  public SecondaryOrdersTrailing(SecondaryOrdersTrailing other) : this() {
    // The mask is copied along with the backing fields, so a cleared field stays cleared in the
    // copy even if its backing value is non-zero.
    _hasBits0 = other._hasBits0;
    trailingOffset_ = other.trailingOffset_;
    trailingPeg_ = other.trailingPeg_;
    initialOffset_ = other.initialOffset_;
    maxTrail_ = other.maxTrail_;
    uint32ConditionAbsoluteVolume_ = other.uint32ConditionAbsoluteVolume_;
    // The Decimal is cloned rather than shared, so changing the copy's nested value leaves the
    // source untouched.
    conditionAbsoluteVolume_ = other.conditionAbsoluteVolume_ != null ? other.conditionAbsoluteVolume_.Clone() : null;
    conditionOppositeVolumeRatio_ = other.conditionOppositeVolumeRatio_;
    conditionBbaVolumeRatio_ = other.conditionBbaVolumeRatio_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public SecondaryOrdersTrailing Clone() {
    return new SecondaryOrdersTrailing(this);
  }

  /// <summary>Field number for the "trailing_offset" field.</summary>
  public const int TrailingOffsetFieldNumber = 1;
  private readonly static double TrailingOffsetDefaultValue = 0D;

  private double trailingOffset_;
  public double TrailingOffset {
    // When bit 1 is clear the getter returns 0 even if trailingOffset_ still holds an old value,
    // because ClearTrailingOffset only drops the bit.
    get { if ((_hasBits0 & 1) != 0) { return trailingOffset_; } else { return TrailingOffsetDefaultValue; } }
    set {
      // Any assignment, including 0, marks the field present so it will be written out; only
      // ClearTrailingOffset makes it absent again.
      _hasBits0 |= 1;
      trailingOffset_ = value;
    }
  }
  /// <summary>Gets whether the "trailing_offset" field is set</summary>
  public bool HasTrailingOffset {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "trailing_offset" field</summary>
  public void ClearTrailingOffset() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "trailing_peg" field.</summary>
  public const int TrailingPegFieldNumber = 2;
  private readonly static uint TrailingPegDefaultValue = 0;

  private uint trailingPeg_;
  public uint TrailingPeg {
    get { if ((_hasBits0 & 2) != 0) { return trailingPeg_; } else { return TrailingPegDefaultValue; } }
    set {
      _hasBits0 |= 2;
      trailingPeg_ = value;
    }
  }
  /// <summary>Gets whether the "trailing_peg" field is set</summary>
  public bool HasTrailingPeg {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "trailing_peg" field</summary>
  public void ClearTrailingPeg() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "initial_offset" field.</summary>
  public const int InitialOffsetFieldNumber = 3;
  private readonly static double InitialOffsetDefaultValue = 0D;

  private double initialOffset_;
  public double InitialOffset {
    get { if ((_hasBits0 & 4) != 0) { return initialOffset_; } else { return InitialOffsetDefaultValue; } }
    set {
      _hasBits0 |= 4;
      initialOffset_ = value;
    }
  }
  /// <summary>Gets whether the "initial_offset" field is set</summary>
  public bool HasInitialOffset {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "initial_offset" field</summary>
  public void ClearInitialOffset() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "max_trail" field.</summary>
  public const int MaxTrailFieldNumber = 4;
  private readonly static double MaxTrailDefaultValue = 0D;

  private double maxTrail_;
  public double MaxTrail {
    get { if ((_hasBits0 & 8) != 0) { return maxTrail_; } else { return MaxTrailDefaultValue; } }
    set {
      _hasBits0 |= 8;
      maxTrail_ = value;
    }
  }
  /// <summary>Gets whether the "max_trail" field is set</summary>
  public bool HasMaxTrail {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "max_trail" field</summary>
  public void ClearMaxTrail() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "uint32_condition_absolute_volume" field.</summary>
  public const int Uint32ConditionAbsoluteVolumeFieldNumber = 5;
  private readonly static uint Uint32ConditionAbsoluteVolumeDefaultValue = 0;

  private uint uint32ConditionAbsoluteVolume_;
  /// <summary>
  /// Although marked obsolete, this field is still handled by Equals, the writer, the size count
  /// and the parser, so data carrying field 5 keeps round-tripping.
  /// </summary>
  [global::System.ObsoleteAttribute]
  public uint Uint32ConditionAbsoluteVolume {
    get { if ((_hasBits0 & 16) != 0) { return uint32ConditionAbsoluteVolume_; } else { return Uint32ConditionAbsoluteVolumeDefaultValue; } }
    set {
      _hasBits0 |= 16;
      uint32ConditionAbsoluteVolume_ = value;
    }
  }
  /// <summary>Gets whether the "uint32_condition_absolute_volume" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasUint32ConditionAbsoluteVolume {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "uint32_condition_absolute_volume" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearUint32ConditionAbsoluteVolume() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "condition_absolute_volume" field.</summary>
  public const int ConditionAbsoluteVolumeFieldNumber = 8;
  /// <summary>
  /// Presence is the reference itself: assigning null removes field 8 from the output, the size and
  /// the hash.
  /// </summary>
  private global::Quarevia.Decimal conditionAbsoluteVolume_;
  public global::Quarevia.Decimal ConditionAbsoluteVolume {
    get { return conditionAbsoluteVolume_; }
    set {
      conditionAbsoluteVolume_ = value;
    }
  }

  /// <summary>Field number for the "condition_opposite_volume_ratio" field.</summary>
  public const int ConditionOppositeVolumeRatioFieldNumber = 6;
  private readonly static double ConditionOppositeVolumeRatioDefaultValue = 0D;

  private double conditionOppositeVolumeRatio_;
  public double ConditionOppositeVolumeRatio {
    get { if ((_hasBits0 & 32) != 0) { return conditionOppositeVolumeRatio_; } else { return ConditionOppositeVolumeRatioDefaultValue; } }
    set {
      _hasBits0 |= 32;
      conditionOppositeVolumeRatio_ = value;
    }
  }
  /// <summary>Gets whether the "condition_opposite_volume_ratio" field is set</summary>
  public bool HasConditionOppositeVolumeRatio {
    get { return (_hasBits0 & 32) != 0; }
  }
  /// <summary>Clears the value of the "condition_opposite_volume_ratio" field</summary>
  public void ClearConditionOppositeVolumeRatio() {
    _hasBits0 &= ~32;
  }

  /// <summary>Field number for the "condition_bba_volume_ratio" field.</summary>
  public const int ConditionBbaVolumeRatioFieldNumber = 7;
  private readonly static double ConditionBbaVolumeRatioDefaultValue = 0D;

  private double conditionBbaVolumeRatio_;
  public double ConditionBbaVolumeRatio {
    get { if ((_hasBits0 & 64) != 0) { return conditionBbaVolumeRatio_; } else { return ConditionBbaVolumeRatioDefaultValue; } }
    set {
      _hasBits0 |= 64;
      conditionBbaVolumeRatio_ = value;
    }
  }
  /// <summary>Gets whether the "condition_bba_volume_ratio" field is set</summary>
  public bool HasConditionBbaVolumeRatio {
    get { return (_hasBits0 & 64) != 0; }
  }
  /// <summary>Clears the value of the "condition_bba_volume_ratio" field</summary>
  public void ClearConditionBbaVolumeRatio() {
    _hasBits0 &= ~64;
  }

  public override bool Equals(object other) {
    return Equals(other as SecondaryOrdersTrailing);
  }

  public bool Equals(SecondaryOrdersTrailing other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Values are compared through the getters, so an unset field equals one set to its default.
    // Doubles are compared by bit pattern, so NaN equals NaN while 0.0 and -0.0 differ.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(TrailingOffset, other.TrailingOffset)) return false;
    if (TrailingPeg != other.TrailingPeg) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(InitialOffset, other.InitialOffset)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(MaxTrail, other.MaxTrail)) return false;
    if (Uint32ConditionAbsoluteVolume != other.Uint32ConditionAbsoluteVolume) return false;
    if (!object.Equals(ConditionAbsoluteVolume, other.ConditionAbsoluteVolume)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ConditionOppositeVolumeRatio, other.ConditionOppositeVolumeRatio)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ConditionBbaVolumeRatio, other.ConditionBbaVolumeRatio)) return false;
    // Unknown fields count as well, so two messages with the same known values but different
    // unrecognised data are unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Only present fields contribute, each XORed into a seed of 1.
    if (HasTrailingOffset) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(TrailingOffset);
    if (HasTrailingPeg) hash ^= TrailingPeg.GetHashCode();
    if (HasInitialOffset) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(InitialOffset);
    if (HasMaxTrail) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(MaxTrail);
    if (HasUint32ConditionAbsoluteVolume) hash ^= Uint32ConditionAbsoluteVolume.GetHashCode();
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
    // WriteRawMessage drives InternalWriteTo through the buffered WriteContext.
    output.WriteRawMessage(this);
  }

  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Fields are written in ascending field number, which is why ConditionAbsoluteVolume (field 8)
    // comes after field 7 even though it is declared earlier. Each tag is the field number shifted
    // left by 3, ORed with the wire type; for example 9 = (1 << 3) | 1 marks a 64-bit double.
    if (HasTrailingOffset) {
      output.WriteRawTag(9);
      output.WriteDouble(TrailingOffset);
    }
    if (HasTrailingPeg) {
      // 16 = (2 << 3) | 0 is a varint, so the encoded length depends on the value.
      output.WriteRawTag(16);
      output.WriteUInt32(TrailingPeg);
    }
    if (HasInitialOffset) {
      output.WriteRawTag(25);
      output.WriteDouble(InitialOffset);
    }
    if (HasMaxTrail) {
      output.WriteRawTag(33);
      output.WriteDouble(MaxTrail);
    }
    if (HasUint32ConditionAbsoluteVolume) {
      output.WriteRawTag(40);
      output.WriteUInt32(Uint32ConditionAbsoluteVolume);
    }
    if (HasConditionOppositeVolumeRatio) {
      output.WriteRawTag(49);
      output.WriteDouble(ConditionOppositeVolumeRatio);
    }
    if (HasConditionBbaVolumeRatio) {
      output.WriteRawTag(57);
      output.WriteDouble(ConditionBbaVolumeRatio);
    }
    if (conditionAbsoluteVolume_ != null) {
      // 66 = (8 << 3) | 2 is length-delimited; WriteMessage writes the nested message's size
      // before its body.
      output.WriteRawTag(66);
      output.WriteMessage(ConditionAbsoluteVolume);
    }
    if (_unknownFields != null) {
      // Unrecognised fields kept from parsing are appended last.
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Must count exactly the bytes InternalWriteTo emits, because an enclosing message's length
  /// prefix is taken from this value.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (HasTrailingOffset) {
      // One tag byte plus eight fixed bytes for a double.
      size += 1 + 8;
    }
    if (HasTrailingPeg) {
      // One tag byte plus the varint length; for example, TrailingPeg = 300 encodes in two bytes,
      // giving 3.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TrailingPeg);
    }
    if (HasInitialOffset) {
      size += 1 + 8;
    }
    if (HasMaxTrail) {
      size += 1 + 8;
    }
    if (HasUint32ConditionAbsoluteVolume) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Uint32ConditionAbsoluteVolume);
    }
    if (conditionAbsoluteVolume_ != null) {
      // ComputeMessageSize includes the nested message's length prefix as well as its body.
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

  /// <summary>
  /// Copies only the fields present in other, leaving this message's values for absent ones
  /// untouched. A null argument is a no-op.
  /// </summary>
  public void MergeFrom(SecondaryOrdersTrailing other) {
    if (other == null) {
      return;
    }
    if (other.HasTrailingOffset) {
      TrailingOffset = other.TrailingOffset;
    }
    if (other.HasTrailingPeg) {
      TrailingPeg = other.TrailingPeg;
    }
    if (other.HasInitialOffset) {
      InitialOffset = other.InitialOffset;
    }
    if (other.HasMaxTrail) {
      MaxTrail = other.MaxTrail;
    }
    if (other.HasUint32ConditionAbsoluteVolume) {
      Uint32ConditionAbsoluteVolume = other.Uint32ConditionAbsoluteVolume;
    }
    // The nested Decimal is merged field by field into this instance's own object, created empty
    // if missing, so other's object is never shared.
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
    // MergeFrom returns the combined set, which may be a new object, so the result has to be
    // assigned back.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    // ReadRawMessage parses through InternalMergeFrom, filling this instance in place.
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or of the current length-limited nested message,
    // which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
    // (tag & 7) takes the low three bits of the tag, which are the wire type.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Any tag without a case, including a known field number arriving with an unexpected
          // wire type, is stored in _unknownFields rather than dropped.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 9: {
          // A repeated occurrence of a scalar field overwrites the earlier one, so the last value
          // on the wire wins.
          TrailingOffset = input.ReadDouble();
          break;
        }
        case 16: {
          TrailingPeg = input.ReadUInt32();
          break;
        }
        case 25: {
          InitialOffset = input.ReadDouble();
          break;
        }
        case 33: {
          MaxTrail = input.ReadDouble();
          break;
        }
        case 40: {
          Uint32ConditionAbsoluteVolume = input.ReadUInt32();
          break;
        }
        case 49: {
          ConditionOppositeVolumeRatio = input.ReadDouble();
          break;
        }
        case 57: {
          ConditionBbaVolumeRatio = input.ReadDouble();
          break;
        }
        case 66: {
          // Reusing an existing instance means repeated occurrences of field 8 merge into one
          // Decimal instead of replacing it.
          if (conditionAbsoluteVolume_ == null) {
            ConditionAbsoluteVolume = new global::Quarevia.Decimal();
          }
          input.ReadMessage(ConditionAbsoluteVolume);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
