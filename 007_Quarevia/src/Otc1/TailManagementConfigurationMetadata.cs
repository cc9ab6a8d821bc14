/*
 * Holds two optional text fields and converts them to and from the protobuf binary wire format.
 * Presence is tracked by the backing field being non-null rather than by a bit flag, so the
 * setters refuse null and the Clear methods reset the field to null. Writing runs WriteTo then
 * InternalWriteTo, reading runs MergeFrom(CodedInputStream) then InternalMergeFrom, and
 * CalculateSize must count exactly what InternalWriteTo writes. Unrecognised tags are kept in
 * _unknownFields and written back out.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Otc1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class TailManagementConfigurationMetadata : pb::IMessage<TailManagementConfigurationMetadata>, pb::IBufferMessage {
  private static readonly pb::MessageParser<TailManagementConfigurationMetadata> _parser = new pb::MessageParser<TailManagementConfigurationMetadata>(() => new TailManagementConfigurationMetadata());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<TailManagementConfigurationMetadata> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Otc1.Otc1Reflection.Descriptor.MessageTypes[37]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public TailManagementConfigurationMetadata() {
    OnConstruction();
  }

  partial void OnConstruction();

  public TailManagementConfigurationMetadata(TailManagementConfigurationMetadata other) : this() {
    // Strings are immutable, so sharing the references still gives the copy values that edits to
    // the source cannot reach.
    metadata_ = other.metadata_;
    groupMetadata_ = other.groupMetadata_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public TailManagementConfigurationMetadata Clone() {
    return new TailManagementConfigurationMetadata(this);
  }

  /// <summary>Field number for the "metadata" field.</summary>
  public const int MetadataFieldNumber = 1;
  private readonly static string MetadataDefaultValue = "";

  private string metadata_;
  public string Metadata {
    // An unset field reads as the empty string, so callers must use HasMetadata to tell unset from
    // empty.
    get { return metadata_ ?? MetadataDefaultValue; }
    set {
      // CheckNotNull throws ArgumentNullException for null; ClearMetadata is the way to unset the
      // field.
      metadata_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "metadata" field is set</summary>
  public bool HasMetadata {
    // A field set to the empty string still counts as present and is still written to the wire.
    get { return metadata_ != null; }
  }
  /// <summary>Clears the value of the "metadata" field</summary>
  public void ClearMetadata() {
    metadata_ = null;
  }

  /// <summary>Field number for the "group_metadata" field.</summary>
  public const int GroupMetadataFieldNumber = 2;
  private readonly static string GroupMetadataDefaultValue = "";

  private string groupMetadata_;
  public string GroupMetadata {
    get { return groupMetadata_ ?? GroupMetadataDefaultValue; }
    set {
      groupMetadata_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "group_metadata" field is set</summary>
  public bool HasGroupMetadata {
    get { return groupMetadata_ != null; }
  }
  /// <summary>Clears the value of the "group_metadata" field</summary>
  public void ClearGroupMetadata() {
    groupMetadata_ = null;
  }

  public override bool Equals(object other) {
    return Equals(other as TailManagementConfigurationMetadata);
  }

  public bool Equals(TailManagementConfigurationMetadata other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares through the getters, so an unset field equals one set to the empty string.
    if (Metadata != other.Metadata) return false;
    if (GroupMetadata != other.GroupMetadata) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasMetadata) hash ^= Metadata.GetHashCode();
    if (HasGroupMetadata) hash ^= GroupMetadata.GetHashCode();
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
    if (HasMetadata) {
      // Tag 10 is field 1, length-delimited: (1 << 3) | 2 = 10; WriteString then writes the UTF-8
      // byte length followed by the bytes.
      output.WriteRawTag(10);
      output.WriteString(Metadata);
    }
    if (HasGroupMetadata) {
      // Tag 18 is field 2, length-delimited: (2 << 3) | 2 = 18.
      output.WriteRawTag(18);
      output.WriteString(GroupMetadata);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasMetadata) {
      // One tag byte plus the length prefix and the UTF-8 bytes; "abc" gives 1 + 1 + 3 = 5.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Metadata);
    }
    if (HasGroupMetadata) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(GroupMetadata);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(TailManagementConfigurationMetadata other) {
    if (other == null) {
      return;
    }
    if (other.HasMetadata) {
      // Only present fields overwrite, so a present empty string in other replaces a non-empty
      // value here.
      Metadata = other.Metadata;
    }
    if (other.HasGroupMetadata) {
      GroupMetadata = other.GroupMetadata;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unknown tags, including these field numbers sent with another wire type, go to
          // _unknownFields.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // If tag 10 occurs more than once, each occurrence replaces the earlier value, so the
          // last one read wins.
          Metadata = input.ReadString();
          break;
        }
        case 18: {
          GroupMetadata = input.ReadString();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
