/*
 * Carries two lists of unsigned codes, OrderStatuses and OrderTypes, plus an optional nested
 * TransactionStatusFilter message, and converts them to and from the protocol buffer wire format.
 * The lists are readonly and always exist, so being empty rather than null marks them absent; the
 * nested message is absent when null. As in OpenPosition, WriteTo and MergeFrom(CodedInputStream)
 * reach InternalWriteTo and InternalMergeFrom, and unknown fields are kept and written back.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TradeRouting2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class OrderSnapshotFilter : pb::IMessage<OrderSnapshotFilter>, pb::IBufferMessage {
  private static readonly pb::MessageParser<OrderSnapshotFilter> _parser = new pb::MessageParser<OrderSnapshotFilter>(() => new OrderSnapshotFilter());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<OrderSnapshotFilter> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 4 selects the fifth message type of the file descriptor held by
    // TradeRouting2Reflection and must match that descriptor's order.
    get { return global::TradeRouting2.TradeRouting2Reflection.Descriptor.MessageTypes[4]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public OrderSnapshotFilter() {
    OnConstruction();
  }

  partial void OnConstruction();

  public OrderSnapshotFilter(OrderSnapshotFilter other) : this() {
    // The lists are cloned so that adding to the copy's list leaves the source's list unchanged;
    // the nested filter is cloned only when present.
    orderStatuses_ = other.orderStatuses_.Clone();
    transactionStatusFilter_ = other.transactionStatusFilter_ != null ? other.transactionStatusFilter_.Clone() : null;
    orderTypes_ = other.orderTypes_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public OrderSnapshotFilter Clone() {
    return new OrderSnapshotFilter(this);
  }

  /// <summary>Field number for the "order_statuses" field.</summary>
  public const int OrderStatusesFieldNumber = 1;
  /// <summary>
  /// Tag 8 is field 1 with the varint wire type. The list uses this codec to write and size its
  /// elements, while parsing also accepts tag 10, the same field as one packed block.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_orderStatuses_codec
      = pb::FieldCodec.ForUInt32(8);
  /// <summary>
  /// Readonly and created here, so the list is never null; callers add to it or clear it rather
  /// than replace it.
  /// </summary>
  private readonly pbc::RepeatedField<uint> orderStatuses_ = new pbc::RepeatedField<uint>();
  public pbc::RepeatedField<uint> OrderStatuses {
    get { return orderStatuses_; }
  }

  /// <summary>Field number for the "transaction_status_filter" field.</summary>
  public const int TransactionStatusFilterFieldNumber = 2;
  private global::TradeRouting2.TransactionStatusFilter transactionStatusFilter_;
  public global::TradeRouting2.TransactionStatusFilter TransactionStatusFilter {
    get { return transactionStatusFilter_; }
    set {
      transactionStatusFilter_ = value;
    }
  }

  /// <summary>Field number for the "order_types" field.</summary>
  public const int OrderTypesFieldNumber = 3;
  /// <summary>
  /// Tag 24 is field 3 as a varint; the parser also accepts 26, the packed form of that field.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_orderTypes_codec
      = pb::FieldCodec.ForUInt32(24);
  private readonly pbc::RepeatedField<uint> orderTypes_ = new pbc::RepeatedField<uint>();
  public pbc::RepeatedField<uint> OrderTypes {
    get { return orderTypes_; }
  }

  public override bool Equals(object other) {
    return Equals(other as OrderSnapshotFilter);
  }

  public bool Equals(OrderSnapshotFilter other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // List equality compares the elements in order, so the same codes in a different order make
    // the filters unequal.
    if(!orderStatuses_.Equals(other.orderStatuses_)) return false;
    if (!object.Equals(TransactionStatusFilter, other.TransactionStatusFilter)) return false;
    if(!orderTypes_.Equals(other.orderTypes_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // The lists are hashed whether or not they are empty, while the nested filter counts only when
    // present.
    hash ^= orderStatuses_.GetHashCode();
    if (transactionStatusFilter_ != null) hash ^= TransactionStatusFilter.GetHashCode();
    hash ^= orderTypes_.GetHashCode();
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
    // A list writes nothing when it is empty, so no presence check is needed before either list.
    orderStatuses_.WriteTo(ref output, _repeated_orderStatuses_codec);
    if (transactionStatusFilter_ != null) {
      output.WriteRawTag(18);
      output.WriteMessage(TransactionStatusFilter);
    }
    orderTypes_.WriteTo(ref output, _repeated_orderTypes_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    size += orderStatuses_.CalculateSize(_repeated_orderStatuses_codec);
    if (transactionStatusFilter_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(TransactionStatusFilter);
    }
    size += orderTypes_.CalculateSize(_repeated_orderTypes_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// The lists are appended, not replaced, and duplicates are kept: merging a filter with [1, 2]
  /// into one with [2] gives [2, 1, 2]. The nested filter merges field by field.
  /// </summary>
  public void MergeFrom(OrderSnapshotFilter other) {
    if (other == null) {
      return;
    }
    orderStatuses_.Add(other.orderStatuses_);
    if (other.transactionStatusFilter_ != null) {
      if (transactionStatusFilter_ == null) {
        TransactionStatusFilter = new global::TradeRouting2.TransactionStatusFilter();
      }
      TransactionStatusFilter.MergeFrom(other.TransactionStatusFilter);
    }
    orderTypes_.Add(other.orderTypes_);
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
        // Both tags lead to the same call, where 8 carries one value and 10 a packed block.
        // AddEntriesFrom reads either form and appends, so values from several occurrences
        // accumulate.
        case 10:
        case 8: {
          orderStatuses_.AddEntriesFrom(ref input, _repeated_orderStatuses_codec);
          break;
        }
        case 18: {
          // A second occurrence of field 2 merges into the existing filter instead of replacing
          // it.
          if (transactionStatusFilter_ == null) {
            TransactionStatusFilter = new global::TradeRouting2.TransactionStatusFilter();
          }
          input.ReadMessage(TransactionStatusFilter);
          break;
        }
        case 26:
        case 24: {
          orderTypes_.AddEntriesFrom(ref input, _repeated_orderTypes_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
