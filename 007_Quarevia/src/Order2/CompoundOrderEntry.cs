/*
 * Wraps one item of a CompoundOrder as a protobuf message with three optional message fields: a
 * plain Order, a nested CompoundOrder, or a UseOrder. Each field's presence is its nullity, and
 * nothing in this type stops more than one from being set at once. Through the CompoundOrder field
 * an entry can contain a whole further group, so cloning, equality, sizing, writing and merging
 * recurse into whatever the set fields hold.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Order2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class CompoundOrderEntry : pb::IMessage<CompoundOrderEntry>, pb::IBufferMessage {
  private static readonly pb::MessageParser<CompoundOrderEntry> _parser = new pb::MessageParser<CompoundOrderEntry>(() => new CompoundOrderEntry());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<CompoundOrderEntry> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Position 21 in Order2Reflection's message list; it must match this type's place there.
    get { return global::Order2.Order2Reflection.Descriptor.MessageTypes[21]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public CompoundOrderEntry() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Clones each set sub-message so the copy shares no mutable state with this entry; for a
  /// CompoundOrder this also copies its entry list.
  /// </summary>
  public CompoundOrderEntry(CompoundOrderEntry other) : this() {
    order_ = other.order_ != null ? other.order_.Clone() : null;
    compoundOrder_ = other.compoundOrder_ != null ? other.compoundOrder_.Clone() : null;
    useOrder_ = other.useOrder_ != null ? other.useOrder_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public CompoundOrderEntry Clone() {
    return new CompoundOrderEntry(this);
  }

  /// <summary>Field number for the "order" field.</summary>
  public const int OrderFieldNumber = 1;
  private global::Order2.Order order_;
  /// <summary>
  /// A null value means unset; the getter returns null rather than an empty Order, and the other
  /// two fields behave the same way.
  /// </summary>
  public global::Order2.Order Order {
    get { return order_; }
    set {
      order_ = value;
    }
  }

  /// <summary>Field number for the "compound_order" field.</summary>
  public const int CompoundOrderFieldNumber = 2;
  private global::Order2.CompoundOrder compoundOrder_;
  public global::Order2.CompoundOrder CompoundOrder {
    get { return compoundOrder_; }
    set {
      compoundOrder_ = value;
    }
  }

  /// <summary>Field number for the "use_order" field.</summary>
  public const int UseOrderFieldNumber = 3;
  private global::Order2.UseOrder useOrder_;
  public global::Order2.UseOrder UseOrder {
    get { return useOrder_; }
    set {
      useOrder_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as CompoundOrderEntry);
  }

  /// <summary>
  /// object.Equals treats two nulls as equal and null against any instance as unequal, so an unset
  /// field and an empty sub-message differ.
  /// </summary>
  public bool Equals(CompoundOrderEntry other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(Order, other.Order)) return false;
    if (!object.Equals(CompoundOrder, other.CompoundOrder)) return false;
    if (!object.Equals(UseOrder, other.UseOrder)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (order_ != null) hash ^= Order.GetHashCode();
    if (compoundOrder_ != null) hash ^= CompoundOrder.GetHashCode();
    if (useOrder_ != null) hash ^= UseOrder.GetHashCode();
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

  /// <summary>
  /// Writes each set sub-message as a tag, a length and the body. Tags 10, 18 and 26 are fields 1,
  /// 2 and 3 with wire type 2, and each length comes from that sub-message's size.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (order_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(Order);
    }
    if (compoundOrder_ != null) {
      output.WriteRawTag(18);
      output.WriteMessage(CompoundOrder);
    }
    if (useOrder_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(UseOrder);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Matches InternalWriteTo; ComputeMessageSize includes the length prefix, so an empty Order adds
  /// 1 + 1 = 2 bytes.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (order_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Order);
    }
    if (compoundOrder_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(CompoundOrder);
    }
    if (useOrder_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(UseOrder);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// A sub-message set in other is merged into ours, which is created empty first when ours is
  /// null, so fields set on either side survive. A null other is a no-op.
  /// </summary>
  public void MergeFrom(CompoundOrderEntry other) {
    if (other == null) {
      return;
    }
    if (other.order_ != null) {
      if (order_ == null) {
        Order = new global::Order2.Order();
      }
      Order.MergeFrom(other.Order);
    }
    if (other.compoundOrder_ != null) {
      if (compoundOrder_ == null) {
        CompoundOrder = new global::Order2.CompoundOrder();
      }
      CompoundOrder.MergeFrom(other.CompoundOrder);
    }
    if (other.useOrder_ != null) {
      if (useOrder_ == null) {
        UseOrder = new global::Order2.UseOrder();
      }
      UseOrder.MergeFrom(other.UseOrder);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  /// <summary>
  /// For each sub-message tag the instance already present is reused, so repeated tags merge rather
  /// than replace. All other tags are kept as unknown fields.
  /// </summary>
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
          if (order_ == null) {
            Order = new global::Order2.Order();
          }
          input.ReadMessage(Order);
          break;
        }
        case 18: {
          if (compoundOrder_ == null) {
            CompoundOrder = new global::Order2.CompoundOrder();
          }
          input.ReadMessage(CompoundOrder);
          break;
        }
        case 26: {
          if (useOrder_ == null) {
            UseOrder = new global::Order2.UseOrder();
          }
          input.ReadMessage(UseOrder);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
