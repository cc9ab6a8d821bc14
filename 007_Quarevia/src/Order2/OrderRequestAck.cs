/*
 * Holds an acknowledgement carrying an optional unsigned request id and an optional Timestamp, and
 * converts it to and from the protobuf binary format. Presence of the id is tracked by a bit in
 * _hasBits0, while the timestamp counts as present whenever its reference is non-null.
 * CalculateSize and InternalWriteTo walk the fields in the same order and under the same presence
 * tests, so the computed size matches the bytes written. InternalMergeFrom reads tags until the
 * input ends, and MergeFrom overlays only the fields that the other message has set.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Order2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class OrderRequestAck : pb::IMessage<OrderRequestAck>, pb::IBufferMessage {
  private static readonly pb::MessageParser<OrderRequestAck> _parser = new pb::MessageParser<OrderRequestAck>(() => new OrderRequestAck());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 1 records whether request_id was set; the getter, HasRequestId, hashing and serialization
  /// all test this bit rather than the stored value.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<OrderRequestAck> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 1 selects this message's entry in the descriptor list that Order2Reflection builds for
    // the file.
    get { return global::Order2.Order2Reflection.Descriptor.MessageTypes[1]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public OrderRequestAck() {
    OnConstruction();
  }

  partial void OnConstruction();

  public OrderRequestAck(OrderRequestAck other) : this() {
    _hasBits0 = other._hasBits0;
    requestId_ = other.requestId_;
    // The Timestamp is cloned rather than shared, so a later change to either copy's When does not
    // show up in the other.
    when_ = other.when_ != null ? other.when_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public OrderRequestAck Clone() {
    return new OrderRequestAck(this);
  }

  /// <summary>Field number for the "request_id" field.</summary>
  public const int RequestIdFieldNumber = 1;
  private readonly static uint RequestIdDefaultValue = 0;

  private uint requestId_;
  public uint RequestId {
    // With the bit clear the getter returns 0, even if requestId_ still holds an older value.
    get { if ((_hasBits0 & 1) != 0) { return requestId_; } else { return RequestIdDefaultValue; } }
    set {
      _hasBits0 |= 1;
      requestId_ = value;
    }
  }
  /// <summary>Gets whether the "request_id" field is set</summary>
  public bool HasRequestId {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "request_id" field</summary>
  public void ClearRequestId() {
    // Only the presence bit is cleared; requestId_ keeps its old value, and the getter no longer
    // exposes it.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "when" field.</summary>
  public const int WhenFieldNumber = 2;
  private global::Google.Protobuf.WellKnownTypes.Timestamp when_;
  public global::Google.Protobuf.WellKnownTypes.Timestamp When {
    get { return when_; }
    set {
      when_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as OrderRequestAck);
  }

  public bool Equals(OrderRequestAck other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // The getters are compared, so an unset id and an id explicitly set to 0 count as equal; their
    // hashes also match because 0.GetHashCode() is 0.
    if (RequestId != other.RequestId) return false;
    if (!object.Equals(When, other.When)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasRequestId) hash ^= RequestId.GetHashCode();
    if (when_ != null) hash ^= When.GetHashCode();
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
    if (HasRequestId) {
      // Tag 8 is field 1 with wire type 0 (varint): (1 << 3) | 0.
      output.WriteRawTag(8);
      output.WriteUInt32(RequestId);
    }
    if (when_ != null) {
      // Tag 18 is field 2 with wire type 2 (length-delimited): (2 << 3) | 2.
      output.WriteRawTag(18);
      output.WriteMessage(When);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasRequestId) {
      // The leading 1 is the one-byte tag. For example, RequestId 300 needs a 2-byte varint, so
      // this adds 3.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RequestId);
    }
    if (when_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(When);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(OrderRequestAck other) {
    if (other == null) {
      return;
    }
    if (other.HasRequestId) {
      RequestId = other.RequestId;
    }
    // A set timestamp is merged field by field into the existing one, or into a fresh one, rather
    // than replacing the reference.
    if (other.when_ != null) {
      if (when_ == null) {
        When = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      When.MergeFrom(other.When);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 marks an end-group, so parsing stops here and returns control to the enclosing
    // reader.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unrecognized tags are kept in _unknownFields, so they are written back out on
          // reserialization.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          RequestId = input.ReadUInt32();
          break;
        }
        case 18: {
          // A repeated field 2 in the input merges into the Timestamp already read instead of
          // discarding it.
          if (when_ == null) {
            When = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(When);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
