/*
 * Holds one optional OrderStatus sub-message and converts it to and from the protobuf wire format.
 * The public WriteTo and MergeFrom(CodedInputStream) only pass the work to the stream, which calls
 * back into InternalWriteTo and InternalMergeFrom. CalculateSize has to predict exactly the bytes
 * that InternalWriteTo emits. Tags the parser does not recognise are kept in _unknownFields and
 * written back out, so a parse followed by a write keeps them.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Order2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class OrderStatusReport : pb::IMessage<OrderStatusReport>, pb::IBufferMessage {
  private static readonly pb::MessageParser<OrderStatusReport> _parser = new pb::MessageParser<OrderStatusReport>(() => new OrderStatusReport());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<OrderStatusReport> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // The index must match this message's position in the Order2 file descriptor, or reflection
    // and JSON formatting would see the layout of another message.
    get { return global::Order2.Order2Reflection.Descriptor.MessageTypes[39]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public OrderStatusReport() {
    OnConstruction();
  }

  partial void OnConstruction();

  public OrderStatusReport(OrderStatusReport other) : this() {
    // The sub-message goes through its own Clone(), so the copy and the source do not share one
    // OrderStatus reference.
    orderStatus_ = other.orderStatus_ != null ? other.orderStatus_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public OrderStatusReport Clone() {
    return new OrderStatusReport(this);
  }

  /// <summary>Field number for the "order_status" field.</summary>
  public const int OrderStatusFieldNumber = 1;
  /// <summary>
  /// Presence is tracked by null alone: a null reference means the field is absent, and nothing is
  /// written for it.
  /// </summary>
  private global::Order2.OrderStatus orderStatus_;
  public global::Order2.OrderStatus OrderStatus {
    get { return orderStatus_; }
    set {
      orderStatus_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as OrderStatusReport);
  }

  public bool Equals(OrderStatusReport other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(OrderStatus, other.OrderStatus)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    // Starts at 1 and mixes in the field only when it is present, so an empty message hashes to 1.
    int hash = 1;
    if (orderStatus_ != null) hash ^= OrderStatus.GetHashCode();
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
    if (orderStatus_ != null) {
      // Tag 10 is field 1 with wire type 2 (length-delimited): (1 << 3) | 2.
      output.WriteRawTag(10);
      output.WriteMessage(OrderStatus);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (orderStatus_ != null) {
      // Adds one tag byte plus the sub-message size with its length prefix. A 5-byte OrderStatus
      // costs 1 + 1 + 5 = 7 bytes.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(OrderStatus);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(OrderStatusReport other) {
    if (other == null) {
      return;
    }
    if (other.orderStatus_ != null) {
      // An absent target first gets an empty OrderStatus, and the source's fields are merged into
      // it instead of the reference being taken over.
      if (orderStatus_ == null) {
        OrderStatus = new global::Order2.OrderStatus();
      }
      OrderStatus.MergeFrom(other.OrderStatus);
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
          // Any other tag, including field 1 sent with another wire type, is stored as an unknown
          // field instead of failing the parse.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // A second field-1 entry in the input is merged into the OrderStatus already read
          // instead of replacing it.
          if (orderStatus_ == null) {
            OrderStatus = new global::Order2.OrderStatus();
          }
          input.ReadMessage(OrderStatus);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
