/*
 * Describes an action as a protobuf message with three fields: a list of Destination messages, an
 * optional destination group id string and an optional GoFlatAction message. Presence differs by
 * field kind. The string counts as set when its backing field is non-null, the nested message when
 * its reference is non-null, and the list has no presence, only a length. Copying, equality,
 * writing, sizing, merging and parsing handle the fields in the order 4, 5, 6 and keep
 * unrecognized input in the unknown-field set.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Rules1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class Action : pb::IMessage<Action>, pb::IBufferMessage {
  private static readonly pb::MessageParser<Action> _parser = new pb::MessageParser<Action>(() => new Action());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<Action> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Returns the descriptor at position 3 in the reflection descriptor's message list.
    get { return global::Rules1.Rules1Reflection.Descriptor.MessageTypes[3]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public Action() {
    OnConstruction();
  }

  partial void OnConstruction();

  public Action(Action other) : this() {
    // The list is copied through Clone, so the copy does not share the list instance.
    destinations_ = other.destinations_.Clone();
    destinationGroupId_ = other.destinationGroupId_;
    // GoFlat is cloned on its own so the copy can be changed independently; a null GoFlat stays
    // null.
    goFlat_ = other.goFlat_ != null ? other.goFlat_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public Action Clone() {
    return new Action(this);
  }

  /// <summary>Field number for the "destinations" field.</summary>
  public const int DestinationsFieldNumber = 4;
  /// <summary>
  /// Tag 34 is field 4 as length-delimited: (4 &lt;&lt; 3) | 2.
  /// </summary>
  private static readonly pb::FieldCodec<global::Shared1.Destination> _repeated_destinations_codec
      = pb::FieldCodec.ForMessage(34, global::Shared1.Destination.Parser);
  private readonly pbc::RepeatedField<global::Shared1.Destination> destinations_ = new pbc::RepeatedField<global::Shared1.Destination>();
  public pbc::RepeatedField<global::Shared1.Destination> Destinations {
    get { return destinations_; }
  }

  /// <summary>Field number for the "destination_group_id" field.</summary>
  public const int DestinationGroupIdFieldNumber = 5;
  private readonly static string DestinationGroupIdDefaultValue = "";

  private string destinationGroupId_;
  public string DestinationGroupId {
    // Falls back to DestinationGroupIdDefaultValue when unset; only HasDestinationGroupId
    // separates an unset id from one explicitly set to that default.
    get { return destinationGroupId_ ?? DestinationGroupIdDefaultValue; }
    set {
      // A null value is rejected with ArgumentNullException, so ClearDestinationGroupId is the
      // only way to unset the id.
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

  /// <summary>Field number for the "go_flat" field.</summary>
  public const int GoFlatFieldNumber = 6;
  private global::Rules1.GoFlatAction goFlat_;
  public global::Rules1.GoFlatAction GoFlat {
    get { return goFlat_; }
    // No null check: assigning null removes GoFlat, since a null reference is how absence is
    // stored.
    set {
      goFlat_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as Action);
  }

  public bool Equals(Action other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if(!destinations_.Equals(other.destinations_)) return false;
    if (DestinationGroupId != other.DestinationGroupId) return false;
    // object.Equals handles nulls: two absent GoFlat values are equal, and one absent and one
    // present are not.
    if (!object.Equals(GoFlat, other.GoFlat)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    hash ^= destinations_.GetHashCode();
    if (HasDestinationGroupId) hash ^= DestinationGroupId.GetHashCode();
    if (goFlat_ != null) hash ^= GoFlat.GetHashCode();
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
    destinations_.WriteTo(ref output, _repeated_destinations_codec);
    if (HasDestinationGroupId) {
      // Tag 42 is field 5 as length-delimited, (5 << 3) | 2; the string follows as a length prefix
      // and then its bytes.
      output.WriteRawTag(42);
      output.WriteString(DestinationGroupId);
    }
    if (goFlat_ != null) {
      // Tag 50 is field 6: (6 << 3) | 2.
      output.WriteRawTag(50);
      output.WriteMessage(GoFlat);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    size += destinations_.CalculateSize(_repeated_destinations_codec);
    if (HasDestinationGroupId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(DestinationGroupId);
    }
    if (goFlat_ != null) {
      // One tag byte plus the nested message's length prefix and body.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(GoFlat);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(Action other) {
    if (other == null) {
      return;
    }
    // Appends the source's destinations to the existing ones instead of replacing them.
    destinations_.Add(other.destinations_);
    if (other.HasDestinationGroupId) {
      DestinationGroupId = other.DestinationGroupId;
    }
    if (other.goFlat_ != null) {
      // Creates an empty GoFlatAction first, so the source's fields merge into the existing one
      // field by field instead of replacing it.
      if (goFlat_ == null) {
        GoFlat = new global::Rules1.GoFlatAction();
      }
      GoFlat.MergeFrom(other.GoFlat);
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
        case 34: {
          destinations_.AddEntriesFrom(ref input, _repeated_destinations_codec);
          break;
        }
        case 42: {
          DestinationGroupId = input.ReadString();
          break;
        }
        case 50: {
          // A second tag 50 merges into the existing GoFlat rather than starting over, so fields
          // from both occurrences combine.
          if (goFlat_ == null) {
            GoFlat = new global::Rules1.GoFlatAction();
          }
          input.ReadMessage(GoFlat);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
