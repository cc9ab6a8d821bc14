/*
 * Holds one optional unsigned 32-bit value (field 1) and converts it to and from the protobuf
 * binary wire format, with a bit flag recording whether the value was set. Writing goes from
 * WriteTo into InternalWriteTo, and reading goes from MergeFrom(CodedInputStream) into
 * InternalMergeFrom. CalculateSize must count exactly the bytes that InternalWriteTo emits. Fields
 * with unrecognised tags are kept in _unknownFields on read and written back unchanged, so a
 * read-write round trip does not lose them.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Otc1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class RequestTailManagementConfigurationMetadata : pb::IMessage<RequestTailManagementConfigurationMetadata>, pb::IBufferMessage {
  private static readonly pb::MessageParser<RequestTailManagementConfigurationMetadata> _parser = new pb::MessageParser<RequestTailManagementConfigurationMetadata>(() => new RequestTailManagementConfigurationMetadata());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 0 records whether OtcInstanceId was assigned; while it is clear the stored value is
  /// ignored.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<RequestTailManagementConfigurationMetadata> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Otc1.Otc1Reflection.Descriptor.MessageTypes[36]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public RequestTailManagementConfigurationMetadata() {
    OnConstruction();
  }

  partial void OnConstruction();

  public RequestTailManagementConfigurationMetadata(RequestTailManagementConfigurationMetadata other) : this() {
    _hasBits0 = other._hasBits0;
    otcInstanceId_ = other.otcInstanceId_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public RequestTailManagementConfigurationMetadata Clone() {
    return new RequestTailManagementConfigurationMetadata(this);
  }

  /// <summary>Field number for the "otc_instance_id" field.</summary>
  public const int OtcInstanceIdFieldNumber = 1;
  private readonly static uint OtcInstanceIdDefaultValue = 0;

  private uint otcInstanceId_;
  public uint OtcInstanceId {
    // After ClearOtcInstanceId the old number stays in otcInstanceId_, but the getter returns 0
    // because only the flag is reset.
    get { if ((_hasBits0 & 1) != 0) { return otcInstanceId_; } else { return OtcInstanceIdDefaultValue; } }
    set {
      _hasBits0 |= 1;
      otcInstanceId_ = value;
    }
  }
  /// <summary>Gets whether the "otc_instance_id" field is set</summary>
  public bool HasOtcInstanceId {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "otc_instance_id" field</summary>
  public void ClearOtcInstanceId() {
    _hasBits0 &= ~1;
  }

  public override bool Equals(object other) {
    return Equals(other as RequestTailManagementConfigurationMetadata);
  }

  public bool Equals(RequestTailManagementConfigurationMetadata other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares through the getter, so an unset field and one explicitly set to 0 count as equal;
    // the hash stays consistent because 0u hashes to 0.
    if (OtcInstanceId != other.OtcInstanceId) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasOtcInstanceId) hash ^= OtcInstanceId.GetHashCode();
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
    if (HasOtcInstanceId) {
      // Tag 8 is field number 1 shifted left three bits with wire type 0 (varint): (1 << 3) | 0 =
      // 8.
      output.WriteRawTag(8);
      output.WriteUInt32(OtcInstanceId);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasOtcInstanceId) {
      // One byte for tag 8 plus the varint length of the value; for example, 300 needs two varint
      // bytes, so the field takes 3 bytes in total.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(OtcInstanceId);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(RequestTailManagementConfigurationMetadata other) {
    if (other == null) {
      return;
    }
    if (other.HasOtcInstanceId) {
      // Only a set field overwrites, so merging from a message that lacks the value keeps this
      // one's current value.
      OtcInstanceId = other.OtcInstanceId;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the message, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 in the low three bits marks a group end, and returning hands control back to the
    // enclosing reader.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Any other tag, including field 1 sent with a different wire type, is stored as an
          // unknown field rather than rejected.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          OtcInstanceId = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
