/*
 * Describes which order events a rule reacts to, with its protobuf encoding. It holds lists of
 * account ids, order statuses and transaction statuses, a list of OrderEventFilter entries, and an
 * optional dialect id. The four lists are readonly fields that are never null, so callers fill
 * them through the list objects rather than by assignment. Each list has its own static
 * FieldCodec, which the write, size and parse paths share so that tags agree. Merging appends list
 * contents and overwrites the dialect id only when the source has one.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Rules1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class OrderEventRule : pb::IMessage<OrderEventRule>, pb::IBufferMessage {
  private static readonly pb::MessageParser<OrderEventRule> _parser = new pb::MessageParser<OrderEventRule>(() => new OrderEventRule());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<OrderEventRule> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Rules1.Rules1Reflection.Descriptor.MessageTypes[5]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public OrderEventRule() {
    OnConstruction();
  }

  partial void OnConstruction();

  public OrderEventRule(OrderEventRule other) : this() {
    // The lists are cloned with RepeatedField.Clone, so the copy shares neither list storage nor
    // filter messages with the source.
    accountIds_ = other.accountIds_.Clone();
    orderStatuses_ = other.orderStatuses_.Clone();
    transactionStatuses_ = other.transactionStatuses_.Clone();
    filters_ = other.filters_.Clone();
    dialectId_ = other.dialectId_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public OrderEventRule Clone() {
    return new OrderEventRule(this);
  }

  /// <summary>Field number for the "account_ids" field.</summary>
  public const int AccountIdsFieldNumber = 1;
  private static readonly pb::FieldCodec<int> _repeated_accountIds_codec
      = pb::FieldCodec.ForSInt32(8);
  private readonly pbc::RepeatedField<int> accountIds_ = new pbc::RepeatedField<int>();
  /// <summary>
  /// Marked obsolete, yet still cloned, compared, hashed, written, sized, merged and parsed like
  /// the other lists.
  /// </summary>
  [global::System.ObsoleteAttribute]
  public pbc::RepeatedField<int> AccountIds {
    get { return accountIds_; }
  }

  /// <summary>Field number for the "order_statuses" field.</summary>
  public const int OrderStatusesFieldNumber = 2;
  private static readonly pb::FieldCodec<uint> _repeated_orderStatuses_codec
      = pb::FieldCodec.ForUInt32(16);
  private readonly pbc::RepeatedField<uint> orderStatuses_ = new pbc::RepeatedField<uint>();
  public pbc::RepeatedField<uint> OrderStatuses {
    get { return orderStatuses_; }
  }

  /// <summary>Field number for the "transaction_statuses" field.</summary>
  public const int TransactionStatusesFieldNumber = 3;
  private static readonly pb::FieldCodec<uint> _repeated_transactionStatuses_codec
      = pb::FieldCodec.ForUInt32(24);
  private readonly pbc::RepeatedField<uint> transactionStatuses_ = new pbc::RepeatedField<uint>();
  public pbc::RepeatedField<uint> TransactionStatuses {
    get { return transactionStatuses_; }
  }

  /// <summary>Field number for the "filters" field.</summary>
  public const int FiltersFieldNumber = 4;
  private static readonly pb::FieldCodec<global::Rules1.OrderEventFilter> _repeated_filters_codec
      = pb::FieldCodec.ForMessage(34, global::Rules1.OrderEventFilter.Parser);
  private readonly pbc::RepeatedField<global::Rules1.OrderEventFilter> filters_ = new pbc::RepeatedField<global::Rules1.OrderEventFilter>();
  public pbc::RepeatedField<global::Rules1.OrderEventFilter> Filters {
    get { return filters_; }
  }

  /// <summary>Field number for the "dialect_id" field.</summary>
  public const int DialectIdFieldNumber = 5;
  private readonly static string DialectIdDefaultValue = "";

  private string dialectId_;
  public string DialectId {
    get { return dialectId_ ?? DialectIdDefaultValue; }
    set {
      // Null throws. ClearDialectId unsets the field, after which the getter returns
      // DialectIdDefaultValue.
      dialectId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "dialect_id" field is set</summary>
  public bool HasDialectId {
    get { return dialectId_ != null; }
  }
  /// <summary>Clears the value of the "dialect_id" field</summary>
  public void ClearDialectId() {
    dialectId_ = null;
  }

  public override bool Equals(object other) {
    return Equals(other as OrderEventRule);
  }

  public bool Equals(OrderEventRule other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // RepeatedField.Equals compares element by element in order, so the same ids in a different
    // order are unequal.
    if(!accountIds_.Equals(other.accountIds_)) return false;
    if(!orderStatuses_.Equals(other.orderStatuses_)) return false;
    if(!transactionStatuses_.Equals(other.transactionStatuses_)) return false;
    if(!filters_.Equals(other.filters_)) return false;
    if (DialectId != other.DialectId) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // List hashes are always mixed in, even for empty lists. Only the dialect id depends on
    // presence.
    hash ^= accountIds_.GetHashCode();
    hash ^= orderStatuses_.GetHashCode();
    hash ^= transactionStatuses_.GetHashCode();
    hash ^= filters_.GetHashCode();
    if (HasDialectId) hash ^= DialectId.GetHashCode();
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
    // Empty lists write nothing, and the order of these calls sets the field order in the output.
    accountIds_.WriteTo(ref output, _repeated_accountIds_codec);
    orderStatuses_.WriteTo(ref output, _repeated_orderStatuses_codec);
    transactionStatuses_.WriteTo(ref output, _repeated_transactionStatuses_codec);
    filters_.WriteTo(ref output, _repeated_filters_codec);
    if (HasDialectId) {
      output.WriteRawTag(42);
      output.WriteString(DialectId);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    size += accountIds_.CalculateSize(_repeated_accountIds_codec);
    size += orderStatuses_.CalculateSize(_repeated_orderStatuses_codec);
    size += transactionStatuses_.CalculateSize(_repeated_transactionStatuses_codec);
    size += filters_.CalculateSize(_repeated_filters_codec);
    if (HasDialectId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(DialectId);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(OrderEventRule other) {
    if (other == null) {
      return;
    }
    // Appends rather than replaces: merging other's [1, 2] into our [3] leaves [3, 1, 2], and
    // duplicates are kept.
    accountIds_.Add(other.accountIds_);
    orderStatuses_.Add(other.orderStatuses_);
    transactionStatuses_.Add(other.transactionStatuses_);
    filters_.Add(other.filters_);
    if (other.HasDialectId) {
      DialectId = other.DialectId;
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
        // Scalar lists accept both encodings. Tag 10 is a packed run (field 1, length-delimited)
        // and tag 8 is a single varint element. AddEntriesFrom reads whichever arrived and appends
        // it.
        case 10:
        case 8: {
          accountIds_.AddEntriesFrom(ref input, _repeated_accountIds_codec);
          break;
        }
        case 18:
        case 16: {
          orderStatuses_.AddEntriesFrom(ref input, _repeated_orderStatuses_codec);
          break;
        }
        case 26:
        case 24: {
          transactionStatuses_.AddEntriesFrom(ref input, _repeated_transactionStatuses_codec);
          break;
        }
        // Message lists have only the length-delimited form, so there is a single case, and each
        // occurrence appends one filter.
        case 34: {
          filters_.AddEntriesFrom(ref input, _repeated_filters_codec);
          break;
        }
        case 42: {
          // The last dialect id in the input wins.
          DialectId = input.ReadString();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
