/*
 * Holds a protobuf request message for a historical-orders query: two date values, a list of
 * account ids, several optional flags and counts, an optional nested snapshot filter and an
 * optional chain order id. Scalars track presence in six bits of _hasBits0, while the string and
 * the nested message use null as their absent state. InternalMergeFrom fills the fields from wire
 * tags. InternalWriteTo emits only the fields that are present, and CalculateSize adds up exactly
 * the bytes the writer would produce. MergeFrom(other) lays another request over this one field by
 * field.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TradeRouting2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class HistoricalOrdersRequest : pb::IMessage<HistoricalOrdersRequest>, pb::IBufferMessage {
  private static readonly pb::MessageParser<HistoricalOrdersRequest> _parser = new pb::MessageParser<HistoricalOrdersRequest>(() => new HistoricalOrdersRequest());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence mask: 1 FromDate, 2 ToDate, 4 IncludeCrossOrders, 8 MaxOrderStatusCount, 16
  /// MaxTransactionStatusCount, 32 IncludeAlgoStrategyChildOrders.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<HistoricalOrdersRequest> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Reflection metadata is fetched by position, from entry 20 of the TradeRouting2Reflection
    // message list.
    get { return global::TradeRouting2.TradeRouting2Reflection.Descriptor.MessageTypes[20]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public HistoricalOrdersRequest() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copy constructor: the account list is cloned and the filter is cloned when present, while a
  /// null filter stays null. Scalars and the presence mask are copied by value, and the string
  /// reference is shared, since strings cannot change in place.
  /// </summary>
  public HistoricalOrdersRequest(HistoricalOrdersRequest other) : this() {
    _hasBits0 = other._hasBits0;
    fromDate_ = other.fromDate_;
    toDate_ = other.toDate_;
    accountIds_ = other.accountIds_.Clone();
    includeCrossOrders_ = other.includeCrossOrders_;
    orderSnapshotFilter_ = other.orderSnapshotFilter_ != null ? other.orderSnapshotFilter_.Clone() : null;
    maxOrderStatusCount_ = other.maxOrderStatusCount_;
    maxTransactionStatusCount_ = other.maxTransactionStatusCount_;
    parentChainOrderId_ = other.parentChainOrderId_;
    includeAlgoStrategyChildOrders_ = other.includeAlgoStrategyChildOrders_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public HistoricalOrdersRequest Clone() {
    return new HistoricalOrdersRequest(this);
  }

  /// <summary>Field number for the "from_date" field.</summary>
  public const int FromDateFieldNumber = 1;
  private readonly static long FromDateDefaultValue = 0L;

  private long fromDate_;
  public long FromDate {
    // Returns 0 whenever bit 1 is clear, so HasFromDate, not a zero check, is what tells an absent
    // date from one set to 0.
    get { if ((_hasBits0 & 1) != 0) { return fromDate_; } else { return FromDateDefaultValue; } }
    set {
      _hasBits0 |= 1;
      fromDate_ = value;
    }
  }
  /// <summary>Gets whether the "from_date" field is set</summary>
  public bool HasFromDate {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "from_date" field</summary>
  public void ClearFromDate() {
    // Leaves fromDate_ as it was; clearing the presence bit is enough for the getter, Equals,
    // hashing and the writer to treat the date as absent.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "to_date" field.</summary>
  public const int ToDateFieldNumber = 2;
  private readonly static long ToDateDefaultValue = 0L;

  private long toDate_;
  public long ToDate {
    get { if ((_hasBits0 & 2) != 0) { return toDate_; } else { return ToDateDefaultValue; } }
    set {
      _hasBits0 |= 2;
      toDate_ = value;
    }
  }
  /// <summary>Gets whether the "to_date" field is set</summary>
  public bool HasToDate {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "to_date" field</summary>
  public void ClearToDate() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "account_ids" field.</summary>
  public const int AccountIdsFieldNumber = 3;
  /// <summary>
  /// Tag 24 is field 3 as a varint. ForSInt32 zigzag-encodes each id, so -1 becomes 1 and 1 becomes
  /// 2 on the wire, one byte each.
  /// </summary>
  private static readonly pb::FieldCodec<int> _repeated_accountIds_codec
      = pb::FieldCodec.ForSInt32(24);
  /// <summary>
  /// The id list has no presence bit: an empty list is the absent state and writes nothing.
  /// </summary>
  private readonly pbc::RepeatedField<int> accountIds_ = new pbc::RepeatedField<int>();
  public pbc::RepeatedField<int> AccountIds {
    get { return accountIds_; }
  }

  /// <summary>Field number for the "include_cross_orders" field.</summary>
  public const int IncludeCrossOrdersFieldNumber = 4;
  private readonly static bool IncludeCrossOrdersDefaultValue = false;

  private bool includeCrossOrders_;
  public bool IncludeCrossOrders {
    get { if ((_hasBits0 & 4) != 0) { return includeCrossOrders_; } else { return IncludeCrossOrdersDefaultValue; } }
    set {
      _hasBits0 |= 4;
      includeCrossOrders_ = value;
    }
  }
  /// <summary>Gets whether the "include_cross_orders" field is set</summary>
  public bool HasIncludeCrossOrders {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "include_cross_orders" field</summary>
  public void ClearIncludeCrossOrders() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "order_snapshot_filter" field.</summary>
  public const int OrderSnapshotFilterFieldNumber = 5;
  private global::TradeRouting2.OrderSnapshotFilter orderSnapshotFilter_;
  /// <summary>
  /// Setting null removes the filter; hashing, sizing and writing all test presence as
  /// orderSnapshotFilter_ != null.
  /// </summary>
  public global::TradeRouting2.OrderSnapshotFilter OrderSnapshotFilter {
    get { return orderSnapshotFilter_; }
    set {
      orderSnapshotFilter_ = value;
    }
  }

  /// <summary>Field number for the "max_order_status_count" field.</summary>
  public const int MaxOrderStatusCountFieldNumber = 6;
  private readonly static uint MaxOrderStatusCountDefaultValue = 0;

  private uint maxOrderStatusCount_;
  /// <summary>
  /// An unset count reads as 0, the same as an explicit 0, so only HasMaxOrderStatusCount separates
  /// the two.
  /// </summary>
  public uint MaxOrderStatusCount {
    get { if ((_hasBits0 & 8) != 0) { return maxOrderStatusCount_; } else { return MaxOrderStatusCountDefaultValue; } }
    set {
      _hasBits0 |= 8;
      maxOrderStatusCount_ = value;
    }
  }
  /// <summary>Gets whether the "max_order_status_count" field is set</summary>
  public bool HasMaxOrderStatusCount {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "max_order_status_count" field</summary>
  public void ClearMaxOrderStatusCount() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "max_transaction_status_count" field.</summary>
  public const int MaxTransactionStatusCountFieldNumber = 7;
  private readonly static uint MaxTransactionStatusCountDefaultValue = 0;

  private uint maxTransactionStatusCount_;
  public uint MaxTransactionStatusCount {
    get { if ((_hasBits0 & 16) != 0) { return maxTransactionStatusCount_; } else { return MaxTransactionStatusCountDefaultValue; } }
    set {
      _hasBits0 |= 16;
      maxTransactionStatusCount_ = value;
    }
  }
  /// <summary>Gets whether the "max_transaction_status_count" field is set</summary>
  public bool HasMaxTransactionStatusCount {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "max_transaction_status_count" field</summary>
  public void ClearMaxTransactionStatusCount() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "parent_chain_order_id" field.</summary>
  public const int ParentChainOrderIdFieldNumber = 8;
  private readonly static string ParentChainOrderIdDefaultValue = "";

  private string parentChainOrderId_;
  public string ParentChainOrderId {
    // A null backing field means unset; the getter turns it into the empty string, so callers
    // never get null.
    get { return parentChainOrderId_ ?? ParentChainOrderIdDefaultValue; }
    set {
      // Null is rejected so that null stays reserved for the unset state; ClearParentChainOrderId
      // is the way back to it.
      parentChainOrderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "parent_chain_order_id" field is set</summary>
  public bool HasParentChainOrderId {
    get { return parentChainOrderId_ != null; }
  }
  /// <summary>Clears the value of the "parent_chain_order_id" field</summary>
  public void ClearParentChainOrderId() {
    parentChainOrderId_ = null;
  }

  /// <summary>Field number for the "include_algo_strategy_child_orders" field.</summary>
  public const int IncludeAlgoStrategyChildOrdersFieldNumber = 9;
  private readonly static bool IncludeAlgoStrategyChildOrdersDefaultValue = false;

  private bool includeAlgoStrategyChildOrders_;
  public bool IncludeAlgoStrategyChildOrders {
    get { if ((_hasBits0 & 32) != 0) { return includeAlgoStrategyChildOrders_; } else { return IncludeAlgoStrategyChildOrdersDefaultValue; } }
    set {
      _hasBits0 |= 32;
      includeAlgoStrategyChildOrders_ = value;
    }
  }
  /// <summary>Gets whether the "include_algo_strategy_child_orders" field is set</summary>
  public bool HasIncludeAlgoStrategyChildOrders {
    get { return (_hasBits0 & 32) != 0; }
  }
  /// <summary>Clears the value of the "include_algo_strategy_child_orders" field</summary>
  public void ClearIncludeAlgoStrategyChildOrders() {
    _hasBits0 &= ~32;
  }

  public override bool Equals(object other) {
    return Equals(other as HistoricalOrdersRequest);
  }

  public bool Equals(HistoricalOrdersRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares through the getters, so unset scalars compare as their defaults. object.Equals on
    // the filter treats two nulls as equal, one null as unequal, and otherwise calls the filter's
    // own Equals.
    if (FromDate != other.FromDate) return false;
    if (ToDate != other.ToDate) return false;
    // The id lists must match element by element, in the same order.
    if(!accountIds_.Equals(other.accountIds_)) return false;
    if (IncludeCrossOrders != other.IncludeCrossOrders) return false;
    if (!object.Equals(OrderSnapshotFilter, other.OrderSnapshotFilter)) return false;
    if (MaxOrderStatusCount != other.MaxOrderStatusCount) return false;
    if (MaxTransactionStatusCount != other.MaxTransactionStatusCount) return false;
    if (ParentChainOrderId != other.ParentChainOrderId) return false;
    if (IncludeAlgoStrategyChildOrders != other.IncludeAlgoStrategyChildOrders) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Starts from 1 and XOR-folds only the present fields into the hash.
    if (HasFromDate) hash ^= FromDate.GetHashCode();
    if (HasToDate) hash ^= ToDate.GetHashCode();
    hash ^= accountIds_.GetHashCode();
    if (HasIncludeCrossOrders) hash ^= IncludeCrossOrders.GetHashCode();
    if (orderSnapshotFilter_ != null) hash ^= OrderSnapshotFilter.GetHashCode();
    if (HasMaxOrderStatusCount) hash ^= MaxOrderStatusCount.GetHashCode();
    if (HasMaxTransactionStatusCount) hash ^= MaxTransactionStatusCount.GetHashCode();
    if (HasParentChainOrderId) hash ^= ParentChainOrderId.GetHashCode();
    if (HasIncludeAlgoStrategyChildOrders) hash ^= IncludeAlgoStrategyChildOrders.GetHashCode();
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
  /// Writes fields 1 to 9 in number order, each behind its fixed tag byte. Tag 8 is field 1 as a
  /// varint (1 &lt;&lt; 3 | 0), and both dates use zigzag sint64, so a date of -1 costs one value
  /// byte.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasFromDate) {
      output.WriteRawTag(8);
      output.WriteSInt64(FromDate);
    }
    if (HasToDate) {
      output.WriteRawTag(16);
      output.WriteSInt64(ToDate);
    }
    // No presence check is needed here: an empty list writes nothing, and each id goes out under
    // its own tag 24 as the codec sets up.
    accountIds_.WriteTo(ref output, _repeated_accountIds_codec);
    if (HasIncludeCrossOrders) {
      output.WriteRawTag(32);
      output.WriteBool(IncludeCrossOrders);
    }
    if (orderSnapshotFilter_ != null) {
      // Tag 42 is field 5, length-delimited, so the filter is written as a length prefix followed
      // by its own encoding.
      output.WriteRawTag(42);
      output.WriteMessage(OrderSnapshotFilter);
    }
    if (HasMaxOrderStatusCount) {
      output.WriteRawTag(48);
      output.WriteUInt32(MaxOrderStatusCount);
    }
    if (HasMaxTransactionStatusCount) {
      output.WriteRawTag(56);
      output.WriteUInt32(MaxTransactionStatusCount);
    }
    if (HasParentChainOrderId) {
      // Tag 66 is field 8, length-delimited: a byte length followed by the UTF-8 bytes of the id.
      output.WriteRawTag(66);
      output.WriteString(ParentChainOrderId);
    }
    if (HasIncludeAlgoStrategyChildOrders) {
      output.WriteRawTag(72);
      output.WriteBool(IncludeAlgoStrategyChildOrders);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasFromDate) {
      // One tag byte plus the zigzag varint length. For example, FromDate = 64 zigzags to 128,
      // which needs two varint bytes, for 3 in all.
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(FromDate);
    }
    if (HasToDate) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ToDate);
    }
    size += accountIds_.CalculateSize(_repeated_accountIds_codec);
    if (HasIncludeCrossOrders) {
      size += 1 + 1;
    }
    if (orderSnapshotFilter_ != null) {
      // ComputeMessageSize already counts both the filter's length prefix and its body.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(OrderSnapshotFilter);
    }
    if (HasMaxOrderStatusCount) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxOrderStatusCount);
    }
    if (HasMaxTransactionStatusCount) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxTransactionStatusCount);
    }
    if (HasParentChainOrderId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ParentChainOrderId);
    }
    if (HasIncludeAlgoStrategyChildOrders) {
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(HistoricalOrdersRequest other) {
    if (other == null) {
      return;
    }
    if (other.HasFromDate) {
      FromDate = other.FromDate;
    }
    if (other.HasToDate) {
      ToDate = other.ToDate;
    }
    // Ids are appended, not deduplicated: merging [1, 2] into [2] gives [2, 1, 2].
    accountIds_.Add(other.accountIds_);
    if (other.HasIncludeCrossOrders) {
      IncludeCrossOrders = other.IncludeCrossOrders;
    }
    // Nested filters merge recursively: an empty filter is created first when this side has none,
    // then the other's present fields are folded into it instead of the reference being replaced.
    if (other.orderSnapshotFilter_ != null) {
      if (orderSnapshotFilter_ == null) {
        OrderSnapshotFilter = new global::TradeRouting2.OrderSnapshotFilter();
      }
      OrderSnapshotFilter.MergeFrom(other.OrderSnapshotFilter);
    }
    if (other.HasMaxOrderStatusCount) {
      MaxOrderStatusCount = other.MaxOrderStatusCount;
    }
    if (other.HasMaxTransactionStatusCount) {
      MaxTransactionStatusCount = other.MaxTransactionStatusCount;
    }
    if (other.HasParentChainOrderId) {
      // Copied only when the other side has one, so an absent id there never clears a present id
      // here.
      ParentChainOrderId = other.ParentChainOrderId;
    }
    if (other.HasIncludeAlgoStrategyChildOrders) {
      IncludeAlgoStrategyChildOrders = other.IncludeAlgoStrategyChildOrders;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 ends a group; returning leaves that tag to whoever called this parse.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          FromDate = input.ReadSInt64();
          break;
        }
        case 16: {
          ToDate = input.ReadSInt64();
          break;
        }
        // Field 3 is accepted in both encodings: 24 for an id written on its own and 26 for a
        // packed run of ids in one length-delimited block.
        case 26:
        case 24: {
          accountIds_.AddEntriesFrom(ref input, _repeated_accountIds_codec);
          break;
        }
        case 32: {
          IncludeCrossOrders = input.ReadBool();
          break;
        }
        // A repeated tag 42 merges into the filter already read instead of replacing it, the same
        // way MergeFrom(other) behaves.
        case 42: {
          if (orderSnapshotFilter_ == null) {
            OrderSnapshotFilter = new global::TradeRouting2.OrderSnapshotFilter();
          }
          input.ReadMessage(OrderSnapshotFilter);
          break;
        }
        case 48: {
          MaxOrderStatusCount = input.ReadUInt32();
          break;
        }
        case 56: {
          MaxTransactionStatusCount = input.ReadUInt32();
          break;
        }
        // ReadString decodes UTF-8, and the setter marks the id present even when it is empty.
        case 66: {
          ParentChainOrderId = input.ReadString();
          break;
        }
        case 72: {
          IncludeAlgoStrategyChildOrders = input.ReadBool();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
