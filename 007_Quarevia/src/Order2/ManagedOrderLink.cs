/*
 * Holds a protobuf message that pairs a list of ManagedOrderLeg entries with a list of
 * ExecutingOrder entries, and converts it to and from wire format. Both lists are readonly,
 * created with the object and never null, so there are no presence checks: an empty list writes
 * nothing and adds nothing to the size. Merging and parsing append to the lists in order. Unknown
 * tags are kept and written back after both lists.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Order2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class ManagedOrderLink : pb::IMessage<ManagedOrderLink>, pb::IBufferMessage {
  private static readonly pb::MessageParser<ManagedOrderLink> _parser = new pb::MessageParser<ManagedOrderLink>(() => new ManagedOrderLink());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// There are no scalar fields, so no presence bits are kept.
  /// </summary>
  public static pb::MessageParser<ManagedOrderLink> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // The descriptor is found by its position 45 in Order2Reflection's message list.
    get { return global::Order2.Order2Reflection.Descriptor.MessageTypes[45]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public ManagedOrderLink() {
    OnConstruction();
  }

  partial void OnConstruction();

  public ManagedOrderLink(ManagedOrderLink other) : this() {
    // Cloning each RepeatedField also clones its message elements, so the copy shares no legs or
    // executing orders with the source.
    managedOrderLegs_ = other.managedOrderLegs_.Clone();
    executingOrders_ = other.executingOrders_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public ManagedOrderLink Clone() {
    return new ManagedOrderLink(this);
  }

  /// <summary>Field number for the "managed_order_legs" field.</summary>
  public const int ManagedOrderLegsFieldNumber = 1;
  /// <summary>
  /// Legs are written under tag 10, which is field 1, length-delimited: 1*8+2.
  /// </summary>
  private static readonly pb::FieldCodec<global::Order2.ManagedOrderLeg> _repeated_managedOrderLegs_codec
      = pb::FieldCodec.ForMessage(10, global::Order2.ManagedOrderLeg.Parser);
  private readonly pbc::RepeatedField<global::Order2.ManagedOrderLeg> managedOrderLegs_ = new pbc::RepeatedField<global::Order2.ManagedOrderLeg>();
  public pbc::RepeatedField<global::Order2.ManagedOrderLeg> ManagedOrderLegs {
    get { return managedOrderLegs_; }
  }

  /// <summary>Field number for the "executing_orders" field.</summary>
  public const int ExecutingOrdersFieldNumber = 2;
  /// <summary>
  /// Executing orders are written under tag 18, which is field 2, length-delimited: 2*8+2.
  /// </summary>
  private static readonly pb::FieldCodec<global::Order2.ExecutingOrder> _repeated_executingOrders_codec
      = pb::FieldCodec.ForMessage(18, global::Order2.ExecutingOrder.Parser);
  private readonly pbc::RepeatedField<global::Order2.ExecutingOrder> executingOrders_ = new pbc::RepeatedField<global::Order2.ExecutingOrder>();
  public pbc::RepeatedField<global::Order2.ExecutingOrder> ExecutingOrders {
    get { return executingOrders_; }
  }

  public override bool Equals(object other) {
    return Equals(other as ManagedOrderLink);
  }

  public bool Equals(ManagedOrderLink other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Both lists are compared element by element in order, so the same entries in another order
    // compare unequal.
    if(!managedOrderLegs_.Equals(other.managedOrderLegs_)) return false;
    if(!executingOrders_.Equals(other.executingOrders_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Both list hashes are always mixed in, even for empty lists.
    hash ^= managedOrderLegs_.GetHashCode();
    hash ^= executingOrders_.GetHashCode();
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
    // All legs are written before all executing orders. Parsing accepts the two kinds of record in
    // any interleaving.
    managedOrderLegs_.WriteTo(ref output, _repeated_managedOrderLegs_codec);
    executingOrders_.WriteTo(ref output, _repeated_executingOrders_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    // Each element counts its tag, its length prefix and its body.
    size += managedOrderLegs_.CalculateSize(_repeated_managedOrderLegs_codec);
    size += executingOrders_.CalculateSize(_repeated_executingOrders_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(ManagedOrderLink other) {
    if (other == null) {
      return;
    }
    // Other's entries are appended after the existing ones, never matched or replaced.
    managedOrderLegs_.Add(other.managedOrderLegs_);
    executingOrders_.Add(other.executingOrders_);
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
          // Each tag-10 record adds legs in input order. Records spread through the input all
          // accumulate.
          managedOrderLegs_.AddEntriesFrom(ref input, _repeated_managedOrderLegs_codec);
          break;
        }
        case 18: {
          executingOrders_.AddEntriesFrom(ref input, _repeated_executingOrders_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
