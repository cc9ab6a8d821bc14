/*
 * Wraps one nested Order together with an optional suspend flag and moves the pair to and from the
 * protobuf wire format. The library's WriteTo and MergeFrom(CodedInputStream) entry points call
 * back into InternalWriteTo and InternalMergeFrom, and CalculateSize has to agree byte for byte
 * with what InternalWriteTo writes. Bit 1 of _hasBits0 records whether Suspend was set; the nested
 * Order counts as present when its reference is non-null. Tags this type doesn't know are kept in
 * _unknownFields and written back unchanged.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Order2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class NewOrder : pb::IMessage<NewOrder>, pb::IBufferMessage {
  private static readonly pb::MessageParser<NewOrder> _parser = new pb::MessageParser<NewOrder>(() => new NewOrder());
  private pb::UnknownFieldSet _unknownFields;
  private int _hasBits0;
  public static pb::MessageParser<NewOrder> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Position of this message in the descriptor's message list; it must match that list's order
    // or reflection would return another type's descriptor.
    get { return global::Order2.Order2Reflection.Descriptor.MessageTypes[11]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public NewOrder() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// The presence bits travel with the value, so an explicitly set false stays distinguishable from
  /// unset on the copy, and the Order is cloned so the two do not share it.
  /// </summary>
  public NewOrder(NewOrder other) : this() {
    _hasBits0 = other._hasBits0;
    order_ = other.order_ != null ? other.order_.Clone() : null;
    suspend_ = other.suspend_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public NewOrder Clone() {
    return new NewOrder(this);
  }

  /// <summary>Field number for the "order" field.</summary>
  public const int OrderFieldNumber = 1;
  private global::Order2.Order order_;
  public global::Order2.Order Order {
    get { return order_; }
    set {
      order_ = value;
    }
  }

  /// <summary>Field number for the "suspend" field.</summary>
  public const int SuspendFieldNumber = 2;
  private readonly static bool SuspendDefaultValue = false;

  private bool suspend_;
  public bool Suspend {
    // Unset reads as false, the same as an explicit false, so only HasSuspend tells the two apart.
    get { if ((_hasBits0 & 1) != 0) { return suspend_; } else { return SuspendDefaultValue; } }
    set {
      _hasBits0 |= 1;
      suspend_ = value;
    }
  }
  /// <summary>Gets whether the "suspend" field is set</summary>
  public bool HasSuspend {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "suspend" field</summary>
  public void ClearSuspend() {
    // Only the bit is cleared; the stored value is left in place but ignored by the getter.
    _hasBits0 &= ~1;
  }

  public override bool Equals(object other) {
    return Equals(other as NewOrder);
  }

  public bool Equals(NewOrder other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(Order, other.Order)) return false;
    if (Suspend != other.Suspend) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Starts at 1 and XORs in the hash of each present part; an unset Suspend adds nothing.
    if (order_ != null) hash ^= Order.GetHashCode();
    if (HasSuspend) hash ^= Suspend.GetHashCode();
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
    if (order_ != null) {
      // Tag 10 = field 1 with wire type 2; the nested Order is written with its length prefix.
      output.WriteRawTag(10);
      output.WriteMessage(Order);
    }
    if (HasSuspend) {
      // Tag 16 = field 2 with wire type 0; written only when the bit is set, so an explicit false
      // still goes on the wire.
      output.WriteRawTag(16);
      output.WriteBool(Suspend);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (order_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Order);
    }
    if (HasSuspend) {
      // Tag byte plus one byte for the bool value.
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// A null other is ignored. The nested Order is merged field by field into this one, and Suspend
  /// is copied only when other has it set.
  /// </summary>
  public void MergeFrom(NewOrder other) {
    if (other == null) {
      return;
    }
    if (other.order_ != null) {
      if (order_ == null) {
        Order = new global::Order2.Order();
      }
      Order.MergeFrom(other.Order);
    }
    if (other.HasSuspend) {
      Suspend = other.Suspend;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // Reads tags until ReadTag returns 0 at the end of the input.
    while ((tag = input.ReadTag()) != 0) {
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    // If Suspend appears more than once in the input, the last value read is kept; unknown tags go
    // to _unknownFields.
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          if (order_ == null) {
            Order = new global::Order2.Order();
          }
          input.ReadMessage(Order);
          break;
        }
        case 16: {
          Suspend = input.ReadBool();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
