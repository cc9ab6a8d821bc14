/*
 * Carries one optional string, the dialect id, as a protobuf message. Presence depends on whether
 * dialectId_ is null: the getter turns null into "", HasDialectId tests for non-null, and
 * ClearDialectId sets the field back to null. The writer, sizer, merger and hash code all skip the
 * field when it is unset. Parsing goes through Parser or MergeFrom(CodedInputStream) into
 * InternalMergeFrom, and writing through WriteTo into InternalWriteTo, with CalculateSize matching
 * the bytes written.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metadata2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class DialectMetadataRequest : pb::IMessage<DialectMetadataRequest>, pb::IBufferMessage {
  private static readonly pb::MessageParser<DialectMetadataRequest> _parser = new pb::MessageParser<DialectMetadataRequest>(() => new DialectMetadataRequest());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<DialectMetadataRequest> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Metadata2.Metadata2Reflection.Descriptor.MessageTypes[35]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public DialectMetadataRequest() {
    OnConstruction();
  }

  partial void OnConstruction();

  public DialectMetadataRequest(DialectMetadataRequest other) : this() {
    // Copying the reference is enough because strings are immutable, and a null reference carries
    // over, keeping an unset field unset.
    dialectId_ = other.dialectId_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public DialectMetadataRequest Clone() {
    return new DialectMetadataRequest(this);
  }

  /// <summary>Field number for the "dialect_id" field.</summary>
  public const int DialectIdFieldNumber = 1;
  private readonly static string DialectIdDefaultValue = "";

  private string dialectId_;
  public string DialectId {
    // An unset id reads as "".
    get { return dialectId_ ?? DialectIdDefaultValue; }
    set {
      // Assigning null throws, so ClearDialectId is the only way to unset the field; assigning ""
      // counts as set.
      dialectId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "dialect_id" field is set</summary>
  public bool HasDialectId {
    get { return dialectId_ != null; }
  }
  /// <summary>Clears the value of the "dialect_id" field</summary>
  public void ClearDialectId() {
    // Back to null, so HasDialectId becomes false and the field is no longer written.
    dialectId_ = null;
  }

  public override bool Equals(object other) {
    return Equals(other as DialectMetadataRequest);
  }

  public bool Equals(DialectMetadataRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares through the getter, so an unset id and one set to "" are equal.
    if (DialectId != other.DialectId) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // The id is hashed only when it is set.
    if (HasDialectId) hash ^= DialectId.GetHashCode();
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
    if (HasDialectId) {
      // Tag 10 is field 1 with the length-delimited wire type, (1 << 3) | 2.
      output.WriteRawTag(10);
      // A set but empty id is still written, as the tag followed by a zero length.
      output.WriteString(DialectId);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasDialectId) {
      // One tag byte plus the length prefix and UTF-8 bytes: a four-character ASCII id adds 1 + 1
      // + 4 = 6 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(DialectId);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(DialectMetadataRequest other) {
    if (other == null) {
      return;
    }
    if (other.HasDialectId) {
      // Copied only if the other message has it set; an unset id there leaves this one alone.
      DialectId = other.DialectId;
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
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // Each tag 10 replaces the id, so the last occurrence in the input wins.
          DialectId = input.ReadString();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
