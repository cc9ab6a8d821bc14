/*
 * Defines a Protocol Buffers message that holds an optional string id (field 1) and a repeated
 * list of Shared1.Destination messages (field 2). The id records presence by being null or not, so
 * an id explicitly set to the empty string is still written. The list always exists and is simply
 * empty when nothing was added. Parsing and MergeFrom append list entries and overwrite the id, so
 * reading two encodings into one instance concatenates their destinations and keeps the last id
 * seen. Unknown tags are kept and written after the known fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Rules1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class DestinationGroup : pb::IMessage<DestinationGroup>, pb::IBufferMessage {
  private static readonly pb::MessageParser<DestinationGroup> _parser = new pb::MessageParser<DestinationGroup>(() => new DestinationGroup());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<DestinationGroup> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Rules1.Rules1Reflection.Descriptor.MessageTypes[33]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public DestinationGroup() {
    OnConstruction();
  }

  partial void OnConstruction();

  public DestinationGroup(DestinationGroup other) : this() {
    // Strings are immutable, so sharing the reference is enough. The list gets its own Clone, so
    // adding to or removing from the copy does not change the original's list.
    destinationGroupId_ = other.destinationGroupId_;
    destinations_ = other.destinations_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public DestinationGroup Clone() {
    return new DestinationGroup(this);
  }

  /// <summary>Field number for the "destination_group_id" field.</summary>
  public const int DestinationGroupIdFieldNumber = 1;
  private readonly static string DestinationGroupIdDefaultValue = "";

  private string destinationGroupId_;
  public string DestinationGroupId {
    // An unset id reads as the empty string, so only HasDestinationGroupId tells unset apart from
    // set-to-empty.
    get { return destinationGroupId_ ?? DestinationGroupIdDefaultValue; }
    set {
      // Null is rejected here; ClearDestinationGroupId is the way to unset the field.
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

  /// <summary>Field number for the "destinations" field.</summary>
  public const int DestinationsFieldNumber = 2;
  /// <summary>
  /// Tag 18 is field 2 with wire type 2 (length-delimited), since (2 &lt;&lt; 3) | 2 = 18. The
  /// codec writes that tag before each element and reads elements with Destination.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::Shared1.Destination> _repeated_destinations_codec
      = pb::FieldCodec.ForMessage(18, global::Shared1.Destination.Parser);
  /// <summary>
  /// Readonly and never null: callers change its contents through Destinations but cannot replace
  /// the list itself.
  /// </summary>
  private readonly pbc::RepeatedField<global::Shared1.Destination> destinations_ = new pbc::RepeatedField<global::Shared1.Destination>();
  public pbc::RepeatedField<global::Shared1.Destination> Destinations {
    get { return destinations_; }
  }

  public override bool Equals(object other) {
    return Equals(other as DestinationGroup);
  }

  public bool Equals(DestinationGroup other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (DestinationGroupId != other.DestinationGroupId) return false;
    // RepeatedField equality compares element by element, so it depends on order.
    if(!destinations_.Equals(other.destinations_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Only a set id contributes. XOR makes the result independent of the order in which the terms
    // are combined.
    if (HasDestinationGroupId) hash ^= DestinationGroupId.GetHashCode();
    hash ^= destinations_.GetHashCode();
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
      // Tag 10 is field 1, length-delimited: (1 << 3) | 2.
      output.WriteRawTag(10);
      output.WriteString(DestinationGroupId);
    }
    // Writes one tagged, length-prefixed record per element; an empty list writes nothing.
    destinations_.WriteTo(ref output, _repeated_destinations_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasDestinationGroupId) {
      // One byte for tag 10, plus the length prefix and the UTF-8 bytes. For "abc" that is 1 + 1 +
      // 3 = 5 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(DestinationGroupId);
    }
    size += destinations_.CalculateSize(_repeated_destinations_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(DestinationGroup other) {
    if (other == null) {
      return;
    }
    if (other.HasDestinationGroupId) {
      DestinationGroupId = other.DestinationGroupId;
    }
    // Appends rather than replaces: merging two groups of two destinations each leaves four.
    destinations_.Add(other.destinations_);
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
        // Every tag 10 overwrites the id, so the last one in the input wins.
        case 10: {
          DestinationGroupId = input.ReadString();
          break;
        }
        case 18: {
          destinations_.AddEntriesFrom(ref input, _repeated_destinations_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
