/*
 * Holds a protobuf message that carries a list of order statuses and two optional limit flags, and
 * serializes, parses, copies, merges and compares it. Parsing runs through InternalMergeFrom,
 * which routes each wire tag to its field and keeps unrecognised fields in _unknownFields so they
 * are written back out. Whether each flag is present is kept in _hasBits0, at bit values 1 and 2.
 * The setters, Has properties, Clear methods, hashing, size calculation and writer all read that
 * same mask, so a flag is emitted only after it has been assigned.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TradeRouting2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class HistoricalOrdersReport : pb::IMessage<HistoricalOrdersReport>, pb::IBufferMessage {
  /// <summary>
  /// Shared parser whose factory yields empty reports; ParseFrom on it fills a fresh instance
  /// through InternalMergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<HistoricalOrdersReport> _parser = new pb::MessageParser<HistoricalOrdersReport>(() => new HistoricalOrdersReport());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence mask: bit value 1 marks OrderStatusLimitReached as set, 2 marks
  /// TransactionStatusLimitReached; both start clear.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<HistoricalOrdersReport> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Resolves reflection metadata by position, entry 21 of the TradeRouting2Reflection message
    // list, so this class is tied to whichever message sits at that index.
    get { return global::TradeRouting2.TradeRouting2Reflection.Descriptor.MessageTypes[21]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public HistoricalOrdersReport() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copy constructor: the status list and unknown fields are cloned, and the flags and presence
  /// mask are copied by value, so the copy shares no mutable list with the source.
  /// </summary>
  public HistoricalOrdersReport(HistoricalOrdersReport other) : this() {
    _hasBits0 = other._hasBits0;
    orderStatuses_ = other.orderStatuses_.Clone();
    orderStatusLimitReached_ = other.orderStatusLimitReached_;
    transactionStatusLimitReached_ = other.transactionStatusLimitReached_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public HistoricalOrdersReport Clone() {
    return new HistoricalOrdersReport(this);
  }

  /// <summary>Field number for the "order_statuses" field.</summary>
  public const int OrderStatusesFieldNumber = 1;
  /// <summary>
  /// Tag 10 is field 1 with wire type 2 (1 &lt;&lt; 3 | 2), so each status is written as its own
  /// length-delimited record.
  /// </summary>
  private static readonly pb::FieldCodec<global::Order2.OrderStatus> _repeated_orderStatuses_codec
      = pb::FieldCodec.ForMessage(10, global::Order2.OrderStatus.Parser);
  private readonly pbc::RepeatedField<global::Order2.OrderStatus> orderStatuses_ = new pbc::RepeatedField<global::Order2.OrderStatus>();
  public pbc::RepeatedField<global::Order2.OrderStatus> OrderStatuses {
    get { return orderStatuses_; }
  }

  /// <summary>Field number for the "order_status_limit_reached" field.</summary>
  public const int OrderStatusLimitReachedFieldNumber = 2;
  private readonly static bool OrderStatusLimitReachedDefaultValue = false;

  private bool orderStatusLimitReached_;
  public bool OrderStatusLimitReached {
    // Reads through the presence bit: when bit 1 is clear, false is returned even if a value was
    // stored before a Clear.
    get { if ((_hasBits0 & 1) != 0) { return orderStatusLimitReached_; } else { return OrderStatusLimitReachedDefaultValue; } }
    set {
      // Assigning marks the field present even for false, so an explicit false is still serialized
      // as tag 16 followed by 0.
      _hasBits0 |= 1;
      orderStatusLimitReached_ = value;
    }
  }
  /// <summary>Gets whether the "order_status_limit_reached" field is set</summary>
  public bool HasOrderStatusLimitReached {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "order_status_limit_reached" field</summary>
  public void ClearOrderStatusLimitReached() {
    // Drops only the presence bit; the backing value stays, but the getter and the writer stop
    // using it.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "transaction_status_limit_reached" field.</summary>
  public const int TransactionStatusLimitReachedFieldNumber = 3;
  private readonly static bool TransactionStatusLimitReachedDefaultValue = false;

  private bool transactionStatusLimitReached_;
  public bool TransactionStatusLimitReached {
    get { if ((_hasBits0 & 2) != 0) { return transactionStatusLimitReached_; } else { return TransactionStatusLimitReachedDefaultValue; } }
    set {
      _hasBits0 |= 2;
      transactionStatusLimitReached_ = value;
    }
  }
  /// <summary>Gets whether the "transaction_status_limit_reached" field is set</summary>
  public bool HasTransactionStatusLimitReached {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "transaction_status_limit_reached" field</summary>
  public void ClearTransactionStatusLimitReached() {
    _hasBits0 &= ~2;
  }

  public override bool Equals(object other) {
    return Equals(other as HistoricalOrdersReport);
  }

  public bool Equals(HistoricalOrdersReport other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if(!orderStatuses_.Equals(other.orderStatuses_)) return false;
    // Compares through the getters, so an unset flag and one explicitly set to false count as
    // equal, though only the second is written to the wire.
    if (OrderStatusLimitReached != other.OrderStatusLimitReached) return false;
    if (TransactionStatusLimitReached != other.TransactionStatusLimitReached) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    hash ^= orderStatuses_.GetHashCode();
    // Only present flags feed the hash, in the same way the writer skips absent ones.
    if (HasOrderStatusLimitReached) hash ^= OrderStatusLimitReached.GetHashCode();
    if (HasTransactionStatusLimitReached) hash ^= TransactionStatusLimitReached.GetHashCode();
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
    // Fields go out in field-number order: the statuses first, then flags 2 and 3, then any
    // unknown fields kept from parsing.
    orderStatuses_.WriteTo(ref output, _repeated_orderStatuses_codec);
    if (HasOrderStatusLimitReached) {
      // Tag 16 is field 2 as a varint (2 << 3 | 0); tag 24 below is field 3 as a varint.
      output.WriteRawTag(16);
      output.WriteBool(OrderStatusLimitReached);
    }
    if (HasTransactionStatusLimitReached) {
      output.WriteRawTag(24);
      output.WriteBool(TransactionStatusLimitReached);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    size += orderStatuses_.CalculateSize(_repeated_orderStatuses_codec);
    if (HasOrderStatusLimitReached) {
      // One tag byte plus one byte for the bool, since field numbers under 16 fit in a single tag
      // byte.
      size += 1 + 1;
    }
    if (HasTransactionStatusLimitReached) {
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(HistoricalOrdersReport other) {
    if (other == null) {
      return;
    }
    // Appends the other report's statuses after the existing ones and overwrites a flag only where
    // the other side has it set; a null argument changes nothing.
    orderStatuses_.Add(other.orderStatuses_);
    if (other.HasOrderStatusLimitReached) {
      OrderStatusLimitReached = other.OrderStatusLimitReached;
    }
    if (other.HasTransactionStatusLimitReached) {
      TransactionStatusLimitReached = other.TransactionStatusLimitReached;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Reading goes through InternalMergeFrom and merges into the current values instead of resetting
  /// them first.
  /// </summary>
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 is an end-group marker; returning here leaves it for the caller instead of
    // reading it as a field.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        // AddEntriesFrom appends the entries found at this tag, so statuses build up in the order
        // they arrive.
        case 10: {
          orderStatuses_.AddEntriesFrom(ref input, _repeated_orderStatuses_codec);
          break;
        }
        // A repeated flag tag overwrites the earlier value, so the last one read wins.
        case 16: {
          OrderStatusLimitReached = input.ReadBool();
          break;
        }
        case 24: {
          TransactionStatusLimitReached = input.ReadBool();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
