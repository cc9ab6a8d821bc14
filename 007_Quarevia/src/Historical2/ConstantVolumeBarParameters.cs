/*
 * Holds a small protocol buffer message and converts it to and from the binary wire format. It has
 * an unsigned level marked obsolete, a Decimal volume level and two boolean switches. The three
 * scalars record presence in one bit mask (bits 1, 2 and 4), while the Decimal counts as present
 * only when its reference is non-null. Parser and MergeFrom(CodedInputStream) lead into
 * InternalMergeFrom, and WriteTo leads into InternalWriteTo, whose byte count CalculateSize must
 * predict exactly. Clone and MergeFrom(other) copy or combine whole messages and keep any fields
 * the reader did not recognise.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Historical2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class ConstantVolumeBarParameters : pb::IMessage<ConstantVolumeBarParameters>, pb::IBufferMessage {
  /// <summary>
  /// The shared parser creates each new message through the parameterless constructor and then
  /// fills it from the input.
  /// </summary>
  private static readonly pb::MessageParser<ConstantVolumeBarParameters> _parser = new pb::MessageParser<ConstantVolumeBarParameters>(() => new ConstantVolumeBarParameters());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// One bit per optional scalar: 1 is obsolete_volume_level, 2 is use_tick_volume and 4 is
  /// use_flat_ticks. The Decimal field has no bit here.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<ConstantVolumeBarParameters> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Entry 15 of the file descriptor's message list, so this index depends on the order of that
    // list.
    get { return global::Historical2.Historical2Reflection.Descriptor.MessageTypes[15]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public ConstantVolumeBarParameters() {
    OnConstruction();
  }

  partial void OnConstruction();

  public ConstantVolumeBarParameters(ConstantVolumeBarParameters other) : this() {
    // Copying the mask along with the raw fields keeps which values are present. The Decimal is
    // cloned, so later edits to one message's volume level never show in the other.
    _hasBits0 = other._hasBits0;
    obsoleteVolumeLevel_ = other.obsoleteVolumeLevel_;
    volumeLevel_ = other.volumeLevel_ != null ? other.volumeLevel_.Clone() : null;
    useTickVolume_ = other.useTickVolume_;
    useFlatTicks_ = other.useFlatTicks_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public ConstantVolumeBarParameters Clone() {
    return new ConstantVolumeBarParameters(this);
  }

  /// <summary>Field number for the "obsolete_volume_level" field.</summary>
  public const int ObsoleteVolumeLevelFieldNumber = 1;
  private readonly static uint ObsoleteVolumeLevelDefaultValue = 0;

  private uint obsoleteVolumeLevel_;
  [global::System.ObsoleteAttribute]
  public uint ObsoleteVolumeLevel {
    // When bit 1 is clear the getter returns 0, even if an earlier set left some other number in
    // the backing field.
    get { if ((_hasBits0 & 1) != 0) { return obsoleteVolumeLevel_; } else { return ObsoleteVolumeLevelDefaultValue; } }
    set {
      _hasBits0 |= 1;
      obsoleteVolumeLevel_ = value;
    }
  }
  /// <summary>Gets whether the "obsolete_volume_level" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasObsoleteVolumeLevel {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "obsolete_volume_level" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearObsoleteVolumeLevel() {
    // Only the bit is dropped. The stored number stays in the field but is no longer read,
    // compared, hashed or written.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "volume_level" field.</summary>
  public const int VolumeLevelFieldNumber = 4;
  private global::Quarevia.Decimal volumeLevel_;
  /// <summary>
  /// No presence bit: null means absent, and any non-null value, even an empty Decimal, is written
  /// as field 4.
  /// </summary>
  public global::Quarevia.Decimal VolumeLevel {
    get { return volumeLevel_; }
    set {
      volumeLevel_ = value;
    }
  }

  /// <summary>Field number for the "use_tick_volume" field.</summary>
  public const int UseTickVolumeFieldNumber = 2;
  private readonly static bool UseTickVolumeDefaultValue = false;

  private bool useTickVolume_;
  public bool UseTickVolume {
    get { if ((_hasBits0 & 2) != 0) { return useTickVolume_; } else { return UseTickVolumeDefaultValue; } }
    set {
      _hasBits0 |= 2;
      useTickVolume_ = value;
    }
  }
  /// <summary>Gets whether the "use_tick_volume" field is set</summary>
  public bool HasUseTickVolume {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "use_tick_volume" field</summary>
  public void ClearUseTickVolume() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "use_flat_ticks" field.</summary>
  public const int UseFlatTicksFieldNumber = 3;
  private readonly static bool UseFlatTicksDefaultValue = false;

  private bool useFlatTicks_;
  public bool UseFlatTicks {
    get { if ((_hasBits0 & 4) != 0) { return useFlatTicks_; } else { return UseFlatTicksDefaultValue; } }
    set {
      _hasBits0 |= 4;
      useFlatTicks_ = value;
    }
  }
  /// <summary>Gets whether the "use_flat_ticks" field is set</summary>
  public bool HasUseFlatTicks {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "use_flat_ticks" field</summary>
  public void ClearUseFlatTicks() {
    _hasBits0 &= ~4;
  }

  public override bool Equals(object other) {
    return Equals(other as ConstantVolumeBarParameters);
  }

  public bool Equals(ConstantVolumeBarParameters other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Comparison goes through the getters, so an unset scalar and one set to its default compare
    // equal. object.Equals treats two null Decimals as equal and one null as unequal.
    if (ObsoleteVolumeLevel != other.ObsoleteVolumeLevel) return false;
    if (!object.Equals(VolumeLevel, other.VolumeLevel)) return false;
    if (UseTickVolume != other.UseTickVolume) return false;
    if (UseFlatTicks != other.UseFlatTicks) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasObsoleteVolumeLevel) hash ^= ObsoleteVolumeLevel.GetHashCode();
    if (volumeLevel_ != null) hash ^= VolumeLevel.GetHashCode();
    if (HasUseTickVolume) hash ^= UseTickVolume.GetHashCode();
    if (HasUseFlatTicks) hash ^= UseFlatTicks.GetHashCode();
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
    // Fields go out in field-number order 1, 2, 3, 4. Each tag is (field number << 3) | wire type,
    // so 8 is field 1 as a varint and 34 is field 4 length-delimited (4 << 3 | 2).
    if (HasObsoleteVolumeLevel) {
      output.WriteRawTag(8);
      output.WriteUInt32(ObsoleteVolumeLevel);
    }
    if (HasUseTickVolume) {
      output.WriteRawTag(16);
      output.WriteBool(UseTickVolume);
    }
    if (HasUseFlatTicks) {
      output.WriteRawTag(24);
      output.WriteBool(UseFlatTicks);
    }
    if (volumeLevel_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(VolumeLevel);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasObsoleteVolumeLevel) {
      // One tag byte plus the varint length of the value. For example, 300 needs two varint bytes,
      // so this adds 3.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ObsoleteVolumeLevel);
    }
    if (volumeLevel_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(VolumeLevel);
    }
    if (HasUseTickVolume) {
      // A bool always takes one tag byte and one value byte.
      size += 1 + 1;
    }
    if (HasUseFlatTicks) {
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(ConstantVolumeBarParameters other) {
    if (other == null) {
      return;
    }
    if (other.HasObsoleteVolumeLevel) {
      ObsoleteVolumeLevel = other.ObsoleteVolumeLevel;
    }
    // The source Decimal is merged field by field into this one rather than replacing it. An empty
    // Decimal is created first when this message has none.
    if (other.volumeLevel_ != null) {
      if (volumeLevel_ == null) {
        VolumeLevel = new global::Quarevia.Decimal();
      }
      VolumeLevel.MergeFrom(other.VolumeLevel);
    }
    if (other.HasUseTickVolume) {
      UseTickVolume = other.UseTickVolume;
    }
    if (other.HasUseFlatTicks) {
      UseFlatTicks = other.UseFlatTicks;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 marks the end of a group, and reading this message stops there.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unrecognised tags are kept in _unknownFields, so writing the message back out keeps
          // them.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          ObsoleteVolumeLevel = input.ReadUInt32();
          break;
        }
        case 16: {
          UseTickVolume = input.ReadBool();
          break;
        }
        case 24: {
          UseFlatTicks = input.ReadBool();
          break;
        }
        case 34: {
          // A second occurrence of field 4 merges into the Decimal already read instead of
          // discarding it.
          if (volumeLevel_ == null) {
            VolumeLevel = new global::Quarevia.Decimal();
          }
          input.ReadMessage(VolumeLevel);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
