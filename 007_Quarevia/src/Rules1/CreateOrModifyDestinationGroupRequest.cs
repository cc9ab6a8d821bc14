/*
 * Holds a destination group id, an optional destination to remove and an optional destination to
 * add or update, and serialises them to and from protocol buffer wire format. The id tracks
 * presence by a non-null backing string. The two Destination fields count as present whenever
 * their references are non-null, and they have no separate Has or Clear members. Cloning copies
 * the nested messages deeply, and merging or parsing folds new data into any existing instance
 * rather than replacing it. Unrecognised fields pass through _unknownFields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Rules1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class CreateOrModifyDestinationGroupRequest : pb::IMessage<CreateOrModifyDestinationGroupRequest>, pb::IBufferMessage {
  private static readonly pb::MessageParser<CreateOrModifyDestinationGroupRequest> _parser = new pb::MessageParser<CreateOrModifyDestinationGroupRequest>(() => new CreateOrModifyDestinationGroupRequest());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<CreateOrModifyDestinationGroupRequest> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // The descriptor is found by position in the Rules1Reflection message list, so this index
    // depends on that list's order.
    get { return global::Rules1.Rules1Reflection.Descriptor.MessageTypes[29]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public CreateOrModifyDestinationGroupRequest() {
    OnConstruction();
  }

  partial void OnConstruction();

  public CreateOrModifyDestinationGroupRequest(CreateOrModifyDestinationGroupRequest other) : this() {
    destinationGroupId_ = other.destinationGroupId_;
    // Nested Destination objects are cloned rather than shared, so later edits to the copy do not
    // reach the original; the id string is immutable and can be shared.
    destinationToRemove_ = other.destinationToRemove_ != null ? other.destinationToRemove_.Clone() : null;
    destinationToAddOrUpdate_ = other.destinationToAddOrUpdate_ != null ? other.destinationToAddOrUpdate_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public CreateOrModifyDestinationGroupRequest Clone() {
    return new CreateOrModifyDestinationGroupRequest(this);
  }

  /// <summary>Field number for the "destination_group_id" field.</summary>
  public const int DestinationGroupIdFieldNumber = 1;
  private readonly static string DestinationGroupIdDefaultValue = "";

  private string destinationGroupId_;
  public string DestinationGroupId {
    get { return destinationGroupId_ ?? DestinationGroupIdDefaultValue; }
    set {
      // Null throws here; ClearDestinationGroupId is how the id is made absent.
      destinationGroupId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "destination_group_id" field is set</summary>
  public bool HasDestinationGroupId {
    get { return destinationGroupId_ != null; }
  }
  /// <summary>Clears the value of the "destination_group_id" field</summary>
  public void ClearDestinationGroupId() {
    destinationGroupId_ = null;
  }

  /// <summary>Field number for the "destination_to_remove" field.</summary>
  public const int DestinationToRemoveFieldNumber = 2;
  private global::Shared1.Destination destinationToRemove_;
  public global::Shared1.Destination DestinationToRemove {
    get { return destinationToRemove_; }
    set {
      // Unlike the id, this setter accepts null, which makes the field absent and is the only way
      // to clear it.
      destinationToRemove_ = value;
    }
  }

  /// <summary>Field number for the "destination_to_add_or_update" field.</summary>
  public const int DestinationToAddOrUpdateFieldNumber = 3;
  private global::Shared1.Destination destinationToAddOrUpdate_;
  public global::Shared1.Destination DestinationToAddOrUpdate {
    get { return destinationToAddOrUpdate_; }
    set {
      destinationToAddOrUpdate_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as CreateOrModifyDestinationGroupRequest);
  }

  public bool Equals(CreateOrModifyDestinationGroupRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (DestinationGroupId != other.DestinationGroupId) return false;
    // object.Equals copes with null on either side, so two requests that both lack this field
    // compare equal.
    if (!object.Equals(DestinationToRemove, other.DestinationToRemove)) return false;
    if (!object.Equals(DestinationToAddOrUpdate, other.DestinationToAddOrUpdate)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasDestinationGroupId) hash ^= DestinationGroupId.GetHashCode();
    // Nested messages contribute to the hash only when present, so an absent field leaves the hash
    // unchanged.
    if (destinationToRemove_ != null) hash ^= DestinationToRemove.GetHashCode();
    if (destinationToAddOrUpdate_ != null) hash ^= DestinationToAddOrUpdate.GetHashCode();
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
    if (HasDestinationGroupId) {
      // Tag 10 is field 1 with wire type 2, length-delimited: a length varint followed by the
      // UTF-8 bytes.
      output.WriteRawTag(10);
      output.WriteString(DestinationGroupId);
    }
    if (destinationToRemove_ != null) {
      output.WriteRawTag(18);
      // Tag 18 is field 2, also length-delimited. WriteMessage writes the nested size before the
      // nested bytes, and CalculateSize accounts for that through ComputeMessageSize.
      output.WriteMessage(DestinationToRemove);
    }
    if (destinationToAddOrUpdate_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(DestinationToAddOrUpdate);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasDestinationGroupId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(DestinationGroupId);
    }
    if (destinationToRemove_ != null) {
      // ComputeMessageSize includes the length prefix, so a 10-byte Destination costs 1 tag byte,
      // 1 length byte and 10 bytes, 12 in all.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(DestinationToRemove);
    }
    if (destinationToAddOrUpdate_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(DestinationToAddOrUpdate);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(CreateOrModifyDestinationGroupRequest other) {
    if (other == null) {
      return;
    }
    if (other.HasDestinationGroupId) {
      DestinationGroupId = other.DestinationGroupId;
    }
    if (other.destinationToRemove_ != null) {
      // An empty Destination is created only when none exists. Other's destination is then merged
      // into it, so fields that are set here and absent in other survive.
      if (destinationToRemove_ == null) {
        DestinationToRemove = new global::Shared1.Destination();
      }
      DestinationToRemove.MergeFrom(other.DestinationToRemove);
    }
    if (other.destinationToAddOrUpdate_ != null) {
      if (destinationToAddOrUpdate_ == null) {
        DestinationToAddOrUpdate = new global::Shared1.Destination();
      }
      DestinationToAddOrUpdate.MergeFrom(other.DestinationToAddOrUpdate);
    }
    // Unknown fields from other are added to this message's set rather than replacing it.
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
          DestinationGroupId = input.ReadString();
          break;
        }
        case 18: {
          // If field 2 appears twice in the input, the second occurrence merges into the
          // Destination already read, as protocol buffer rules require for a singular message
          // field.
          if (destinationToRemove_ == null) {
            DestinationToRemove = new global::Shared1.Destination();
          }
          input.ReadMessage(DestinationToRemove);
          break;
        }
        case 26: {
          // Field 3 follows the same rule, so its pieces may arrive split across several
          // occurrences and still combine into one Destination.
          if (destinationToAddOrUpdate_ == null) {
            DestinationToAddOrUpdate = new global::Shared1.Destination();
          }
          input.ReadMessage(DestinationToAddOrUpdate);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
