/*
 * Defines a Protocol Buffers message that holds one repeated field of OrderEntitlement entries. It
 * also carries the copy, equality, sizing, serialization and merge operations that the
 * Google.Protobuf runtime calls. WriteTo and MergeFrom(CodedInputStream) pass control to the
 * IBufferMessage members InternalWriteTo and InternalMergeFrom, and CalculateSize must count
 * exactly the bytes InternalWriteTo emits. Records with tags this type does not recognize are kept
 * in _unknownFields and written back after the known field.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Order2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class OrderEntitlementReport : pb::IMessage<OrderEntitlementReport>, pb::IBufferMessage {
  /// <summary>
  /// A shared parser whose factory hands every parse a new, empty report to fill, so parses never
  /// share list state.
  /// </summary>
  private static readonly pb::MessageParser<OrderEntitlementReport> _parser = new pb::MessageParser<OrderEntitlementReport>(() => new OrderEntitlementReport());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<OrderEntitlementReport> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Looks the schema up by its position in the Order2 descriptor's message list, so index 28 has
    // to match where this message sits in that list.
    get { return global::Order2.Order2Reflection.Descriptor.MessageTypes[28]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public OrderEntitlementReport() {
    OnConstruction();
  }

  /// <summary>
  /// A partial hook called by every constructor, including the copying one through this(); if no
  /// other part of the class implements it, C# drops the call.
  /// </summary>
  partial void OnConstruction();

  public OrderEntitlementReport(OrderEntitlementReport other) : this() {
    // The list is cloned, so the copy owns its own RepeatedField and adding to one list does not
    // change the other; a null unknown-field set stays null.
    orderEntitlements_ = other.orderEntitlements_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public OrderEntitlementReport Clone() {
    return new OrderEntitlementReport(this);
  }

  /// <summary>Field number for the "order_entitlements" field.</summary>
  public const int OrderEntitlementsFieldNumber = 1;
  /// <summary>
  /// Tag 10 is field 1 shifted left three bits plus wire type 2 (length-delimited): 1&lt;&lt;3|2 =
  /// 10. Each entry is therefore written as its own tagged, length-prefixed submessage.
  /// </summary>
  private static readonly pb::FieldCodec<global::Order2.OrderEntitlement> _repeated_orderEntitlements_codec
      = pb::FieldCodec.ForMessage(10, global::Order2.OrderEntitlement.Parser);
  private readonly pbc::RepeatedField<global::Order2.OrderEntitlement> orderEntitlements_ = new pbc::RepeatedField<global::Order2.OrderEntitlement>();
  public pbc::RepeatedField<global::Order2.OrderEntitlement> OrderEntitlements {
    get { return orderEntitlements_; }
  }

  public override bool Equals(object other) {
    return Equals(other as OrderEntitlementReport);
  }

  public bool Equals(OrderEntitlementReport other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // The list comparison goes entry by entry in order, so the same entries in a different order
    // make two reports unequal.
    if(!orderEntitlements_.Equals(other.orderEntitlements_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    hash ^= orderEntitlements_.GetHashCode();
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
    orderEntitlements_.WriteTo(ref output, _repeated_orderEntitlements_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    size += orderEntitlements_.CalculateSize(_repeated_orderEntitlements_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(OrderEntitlementReport other) {
    if (other == null) {
      return;
    }
    // Appends other's entries after the existing ones rather than replacing them, and duplicates
    // are kept, so merging the same report twice doubles its entries.
    orderEntitlements_.Add(other.orderEntitlements_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 marks the end of a group; returning here hands control back to whoever is
    // reading the enclosing group instead of treating it as a field.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // Each tag-10 record adds to the list, so entries spread over several records accumulate
          // in arrival order.
          orderEntitlements_.AddEntriesFrom(ref input, _repeated_orderEntitlements_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
