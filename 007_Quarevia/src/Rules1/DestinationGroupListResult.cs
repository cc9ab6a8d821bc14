/*
 * Defines a Protocol Buffers message that carries a single repeated field of DestinationGroup
 * messages (field 1), plus any unknown fields. The list is created with the instance and never
 * replaced, so callers fill it through DestinationGroups. Parsing appends one group for each
 * field-1 record through the shared codec, and MergeFrom appends another result's groups. Writing
 * emits one length-delimited record per group, in list order. Equality and hashing follow the list
 * contents and the unknown set.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Rules1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class DestinationGroupListResult : pb::IMessage<DestinationGroupListResult>, pb::IBufferMessage {
  private static readonly pb::MessageParser<DestinationGroupListResult> _parser = new pb::MessageParser<DestinationGroupListResult>(() => new DestinationGroupListResult());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<DestinationGroupListResult> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Rules1.Rules1Reflection.Descriptor.MessageTypes[32]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public DestinationGroupListResult() {
    OnConstruction();
  }

  partial void OnConstruction();

  public DestinationGroupListResult(DestinationGroupListResult other) : this() {
    // The copy gets its own list object, so adding to or removing from the copy's list does not
    // change the original's.
    destinationGroups_ = other.destinationGroups_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public DestinationGroupListResult Clone() {
    return new DestinationGroupListResult(this);
  }

  /// <summary>Field number for the "destination_groups" field.</summary>
  public const int DestinationGroupsFieldNumber = 1;
  /// <summary>
  /// Tag 10 is field 1 with wire type 2. The codec pairs it with DestinationGroup.Parser for
  /// reading elements and uses it when writing them.
  /// </summary>
  private static readonly pb::FieldCodec<global::Rules1.DestinationGroup> _repeated_destinationGroups_codec
      = pb::FieldCodec.ForMessage(10, global::Rules1.DestinationGroup.Parser);
  private readonly pbc::RepeatedField<global::Rules1.DestinationGroup> destinationGroups_ = new pbc::RepeatedField<global::Rules1.DestinationGroup>();
  public pbc::RepeatedField<global::Rules1.DestinationGroup> DestinationGroups {
    get { return destinationGroups_; }
  }

  public override bool Equals(object other) {
    return Equals(other as DestinationGroupListResult);
  }

  public bool Equals(DestinationGroupListResult other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Order matters here: the same groups in a different order compare unequal.
    if(!destinationGroups_.Equals(other.destinationGroups_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // The list is always present, so its hash is mixed in even when it is empty.
    hash ^= destinationGroups_.GetHashCode();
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
    // Groups are written before unknown fields, each as tag 10, then a length, then the group's
    // own bytes.
    destinationGroups_.WriteTo(ref output, _repeated_destinationGroups_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    // Sums each element's tag byte, length prefix and body. Three groups of 5 bytes each give 3 ×
    // (1 + 1 + 5) = 21 bytes.
    size += destinationGroups_.CalculateSize(_repeated_destinationGroups_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(DestinationGroupListResult other) {
    if (other == null) {
      return;
    }
    // Merging adds: groups equal to ones already present are appended again, not removed.
    destinationGroups_.Add(other.destinationGroups_);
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
          // Reads one group for each tag 10 it meets and appends it to the list.
          destinationGroups_.AddEntriesFrom(ref input, _repeated_destinationGroups_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
