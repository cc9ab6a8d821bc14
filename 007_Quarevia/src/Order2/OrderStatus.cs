#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Order2 {

  #region Messages
  /// <summary>
  /// Describes the status of an order for certain subscription.
  ///
  /// Requires Class 2 ORDER_STATUS (NeedOrderStatuses).
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class OrderStatus : pb::IMessage<OrderStatus>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Holds fields with unrecognized tags from parsing. It stays null until the first one appears.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// Presence bits for the optional scalars: 1 is_snapshot, 2 status, 4 status_utc_time, 8
    /// submission_utc_time, 16 uint32_fill_qty, 32 fill_cnt, 64 scaled_avg_fill_price, 128
    /// active_at_utc_time, 256 uint32_remaining_qty, 512 first_statement_date, 1024
    /// last_statement_date, 2048 account_id, 4096 hang_count, 8192 avg_fill_price_correct, 16384
    /// has_fill_with_modified_qty, 32768 has_fill_with_modified_price, 65536 and 131072 the two
    /// MiFID algo flags, 262144 access_removed. A new scalar field needs an unused bit here and the
    /// same bit in its getter, setter, Has and Clear.
    /// </summary>
    private int _hasBits0;

    /// <summary>
    /// The parser builds each message with the parameterless constructor and then merges the input
    /// into it.
    /// </summary>
    private static readonly pb::MessageParser<OrderStatus> _parser = new pb::MessageParser<OrderStatus>(() => new OrderStatus());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<OrderStatus> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 picks this message by its position among the top-level messages of the Order2
      // proto file. Reordering messages in that file changes which descriptor this returns.
      get { return global::Order2.Order2Reflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OrderStatus() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OrderStatus(OrderStatus other) : this() {
      // Copying the presence bits along with the backing values keeps every Has property of the
      // copy the same as the source, including fields hidden by a Clear call.
      _hasBits0 = other._hasBits0;
      // Repeated fields are cloned so the copy has its own list. The message-typed entries in
      // transactionStatuses, contractMetadata and exchangeExtraAttributes are cloned too.
      subscriptionIds_ = other.subscriptionIds_.Clone();
      isSnapshot_ = other.isSnapshot_;
      status_ = other.status_;
      // Strings are immutable, so sharing the reference is enough for an independent copy.
      orderId_ = other.orderId_;
      chainOrderId_ = other.chainOrderId_;
      execOrderId_ = other.execOrderId_;
      detailedDomOrderId_ = other.detailedDomOrderId_;
      statusUtcTime_ = other.statusUtcTime_;
      // Message fields are deep-cloned, so later changes to the copy's timestamps or quantities do
      // not reach the source. Null stays null, keeping the field absent.
      statusUtcTimestamp_ = other.statusUtcTimestamp_ != null ? other.statusUtcTimestamp_.Clone() : null;
      submissionUtcTime_ = other.submissionUtcTime_;
      submissionUtcTimestamp_ = other.submissionUtcTimestamp_ != null ? other.submissionUtcTimestamp_.Clone() : null;
      uint32FillQty_ = other.uint32FillQty_;
      fillQty_ = other.fillQty_ != null ? other.fillQty_.Clone() : null;
      fillCnt_ = other.fillCnt_;
      scaledAvgFillPrice_ = other.scaledAvgFillPrice_;
      avgFillPriceCorrect_ = other.avgFillPriceCorrect_;
      activeAtUtcTime_ = other.activeAtUtcTime_;
      activeAtUtcTimestamp_ = other.activeAtUtcTimestamp_ != null ? other.activeAtUtcTimestamp_.Clone() : null;
      uint32RemainingQty_ = other.uint32RemainingQty_;
      remainingQty_ = other.remainingQty_ != null ? other.remainingQty_.Clone() : null;
      order_ = other.order_ != null ? other.order_.Clone() : null;
      transactionStatuses_ = other.transactionStatuses_.Clone();
      rejectUtcTimestamp_ = other.rejectUtcTimestamp_ != null ? other.rejectUtcTimestamp_.Clone() : null;
      rejectMessage_ = other.rejectMessage_;
      cancelUtcTimestamp_ = other.cancelUtcTimestamp_ != null ? other.cancelUtcTimestamp_.Clone() : null;
      fillUtcTimestamp_ = other.fillUtcTimestamp_ != null ? other.fillUtcTimestamp_.Clone() : null;
      expirationUtcTimestamp_ = other.expirationUtcTimestamp_ != null ? other.expirationUtcTimestamp_.Clone() : null;
      hasFillWithModifiedQty_ = other.hasFillWithModifiedQty_;
      hasFillWithModifiedPrice_ = other.hasFillWithModifiedPrice_;
      enteredByUser_ = other.enteredByUser_;
      firstStatementDate_ = other.firstStatementDate_;
      lastStatementDate_ = other.lastStatementDate_;
      contractMetadata_ = other.contractMetadata_.Clone();
      accountId_ = other.accountId_;
      compoundOrderStructure_ = other.compoundOrderStructure_ != null ? other.compoundOrderStructure_.Clone() : null;
      hangCount_ = other.hangCount_;
      strategyProperties_ = other.strategyProperties_ != null ? other.strategyProperties_.Clone() : null;
      crossTransactionId_ = other.crossTransactionId_;
      exchangeExtraAttributes_ = other.exchangeExtraAttributes_.Clone();
      fillCommission_ = other.fillCommission_ != null ? other.fillCommission_.Clone() : null;
      routeClOrderId_ = other.routeClOrderId_;
      mifidExecutionDecision_ = other.mifidExecutionDecision_;
      mifidExecutionDecisionIsAlgo_ = other.mifidExecutionDecisionIsAlgo_;
      mifidInvestmentDecision_ = other.mifidInvestmentDecision_;
      mifidInvestmentDecisionIsAlgo_ = other.mifidInvestmentDecisionIsAlgo_;
      senderLocationId_ = other.senderLocationId_;
      senderOperatorId_ = other.senderOperatorId_;
      operatorId_ = other.operatorId_;
      fillCareOrderRequestId_ = other.fillCareOrderRequestId_;
      allocatedQty_ = other.allocatedQty_ != null ? other.allocatedQty_.Clone() : null;
      remainingQtyWithoutExecOrders_ = other.remainingQtyWithoutExecOrders_ != null ? other.remainingQtyWithoutExecOrders_.Clone() : null;
      accessRemoved_ = other.accessRemoved_;
      contingentSourceChainOrderId_ = other.contingentSourceChainOrderId_;
      // Unknown fields are cloned as well, so re-serializing the copy produces the same bytes as
      // the source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OrderStatus Clone() {
      return new OrderStatus(this);
    }

    /// <summary>Field number for the "subscription_ids" field.</summary>
    public const int SubscriptionIdsFieldNumber = 1;
    private static readonly pb::FieldCodec<uint> _repeated_subscriptionIds_codec
        = pb::FieldCodec.ForUInt32(8);
    /// <summary>
    /// The list is created once and never replaced. Callers mutate it in place, and Clone and
    /// MergeFrom copy entries into it rather than swapping the instance.
    /// </summary>
    private readonly pbc::RepeatedField<uint> subscriptionIds_ = new pbc::RepeatedField<uint>();
    /// <summary>
    /// Subscription IDs to which this order is related.
    /// If ID of subscription is 'X' for some order, it means, that
    /// this status also exist in ORDER_SUBSCRIPTION_STATUS('X').
    /// For each ACTIVE order (or order in PENDING state) status
    /// with corresponding subscription ID appears in the sequence.
    /// (Orders can be in other states -- otherwise order info is
    /// duplicated in several statuses.)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<uint> SubscriptionIds {
      get { return subscriptionIds_; }
    }

    /// <summary>Field number for the "is_snapshot" field.</summary>
    public const int IsSnapshotFieldNumber = 2;
    private static readonly bool IsSnapshotDefaultValue = false;

    private bool isSnapshot_;
    /// <summary>
    /// Set if this order is part of snapshot.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsSnapshot {
      // Setting the property to false still sets the bit. The field then counts as present and is
      // written to the wire, unlike a field that was never set.
      get { if ((_hasBits0 & 1) != 0) { return isSnapshot_; } else { return IsSnapshotDefaultValue; } }
      set {
        _hasBits0 |= 1;
        isSnapshot_ = value;
      }
    }
    /// <summary>Gets whether the "is_snapshot" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasIsSnapshot {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "is_snapshot" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearIsSnapshot() {
      // Clearing drops only the presence bit. The stored value stays but is hidden, because the
      // getter returns the default while the bit is off.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 3;
    private static readonly uint StatusDefaultValue = 0;

    private uint status_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Status {
      get { if ((_hasBits0 & 2) != 0) { return status_; } else { return StatusDefaultValue; } }
      set {
        _hasBits0 |= 2;
        status_ = value;
      }
    }
    /// <summary>Gets whether the "status" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasStatus {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "status" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearStatus() {
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "order_id" field.</summary>
    public const int OrderIdFieldNumber = 4;
    private static readonly string OrderIdDefaultValue = "";

    private string orderId_;
    /// <summary>
    /// ID of the order.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string OrderId {
      // Presence for string fields is tracked by null, not by a bit. While unset, the getter
      // returns the declared default and HasOrderId is false.
      get { return orderId_ ?? OrderIdDefaultValue; }
      set {
        // A null value throws ArgumentNullException here. Use ClearOrderId to make the field
        // absent.
        orderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "order_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasOrderId {
      get { return orderId_ != null; }
    }
    /// <summary>Clears the value of the "order_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearOrderId() {
      // Setting the field back to null is the only way to make it absent again.
      orderId_ = null;
    }

    /// <summary>Field number for the "chain_order_id" field.</summary>
    public const int ChainOrderIdFieldNumber = 5;
    private static readonly string ChainOrderIdDefaultValue = "";

    private string chainOrderId_;
    /// <summary>
    /// Lambda-surrogate of order. ID of the parent's order.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ChainOrderId {
      get { return chainOrderId_ ?? ChainOrderIdDefaultValue; }
      set {
        chainOrderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "chain_order_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasChainOrderId {
      get { return chainOrderId_ != null; }
    }
    /// <summary>Clears the value of the "chain_order_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearChainOrderId() {
      chainOrderId_ = null;
    }

    /// <summary>Field number for the "exec_order_id" field.</summary>
    public const int ExecOrderIdFieldNumber = 6;
    private static readonly string ExecOrderIdDefaultValue = "";

    private string execOrderId_;
    /// <summary>
    /// Exchange-assigned ID of order. Undefined if not supported
    /// by exchange.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ExecOrderId {
      get { return execOrderId_ ?? ExecOrderIdDefaultValue; }
      set {
        execOrderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "exec_order_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasExecOrderId {
      get { return execOrderId_ != null; }
    }
    /// <summary>Clears the value of the "exec_order_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearExecOrderId() {
      execOrderId_ = null;
    }

    /// <summary>Field number for the "detailed_dom_order_id" field.</summary>
    public const int DetailedDomOrderIdFieldNumber = 36;
    private static readonly string DetailedDomOrderIdDefaultValue = "";

    private string detailedDomOrderId_;
    /// <summary>
    /// Detailed DOM exec order ID.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DetailedDomOrderId {
      get { return detailedDomOrderId_ ?? DetailedDomOrderIdDefaultValue; }
      set {
        detailedDomOrderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "detailed_dom_order_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasDetailedDomOrderId {
      get { return detailedDomOrderId_ != null; }
    }
    /// <summary>Clears the value of the "detailed_dom_order_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearDetailedDomOrderId() {
      detailedDomOrderId_ = null;
    }

    /// <summary>Field number for the "status_utc_time" field.</summary>
    public const int StatusUtcTimeFieldNumber = 7;
    private static readonly long StatusUtcTimeDefaultValue = 0L;

    /// <summary>
    /// The deprecated Unix-time field and StatusUtcTimestamp are separate fields on the wire.
    /// Setting one neither sets nor clears the other.
    /// </summary>
    private long statusUtcTime_;
    /// <summary>
    /// UTC date and time of order status in Unix time format.
    /// NOTE: Deprecated. Use `status_utc_timestamp` instead.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Obsolete]
    public long StatusUtcTime {
      get { if ((_hasBits0 & 4) != 0) { return statusUtcTime_; } else { return StatusUtcTimeDefaultValue; } }
      set {
        _hasBits0 |= 4;
        statusUtcTime_ = value;
      }
    }
    /// <summary>Gets whether the "status_utc_time" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Obsolete]
    public bool HasStatusUtcTime {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "status_utc_time" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Obsolete]
    public void ClearStatusUtcTime() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "status_utc_timestamp" field.</summary>
    public const int StatusUtcTimestampFieldNumber = 24;
    /// <summary>
    /// For message fields, presence is the reference itself. Assigning null through the setter
    /// unsets the field, and nothing checks the value.
    /// </summary>
    private global::Google.Protobuf.WellKnownTypes.Timestamp statusUtcTimestamp_;
    /// <summary>
    /// Preferred UTC date/time of order status in UTCTimestamp format.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Google.Protobuf.WellKnownTypes.Timestamp StatusUtcTimestamp {
      get { return statusUtcTimestamp_; }
      set {
        statusUtcTimestamp_ = value;
      }
    }

    /// <summary>Field number for the "submission_utc_time" field.</summary>
    public const int SubmissionUtcTimeFieldNumber = 8;
    private static readonly long SubmissionUtcTimeDefaultValue = 0L;

    private long submissionUtcTime_;
    /// <summary>
    /// UTC date and time of order submission in Unix time format.
    /// NOTE: Deprecated. Use `submission_utc_timestamp` instead.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Obsolete]
    public long SubmissionUtcTime {
      get { if ((_hasBits0 & 8) != 0) { return submissionUtcTime_; } else { return SubmissionUtcTimeDefaultValue; } }
      set {
        _hasBits0 |= 8;
        submissionUtcTime_ = value;
      }
    }
    /// <summary>Gets whether the "submission_utc_time" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Obsolete]
    public bool HasSubmissionUtcTime {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "submission_utc_time" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Obsolete]
    public void ClearSubmissionUtcTime() {
      _hasBits0 &= ~8;
    }

    /// <summary>Field number for the "submission_utc_timestamp" field.</summary>
    public const int SubmissionUtcTimestampFieldNumber = 25;
    private global::Google.Protobuf.WellKnownTypes.Timestamp submissionUtcTimestamp_;
    /// <summary>
    /// Preferred UTC date/time of order submission in UTCTimestamp format.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Google.Protobuf.WellKnownTypes.Timestamp SubmissionUtcTimestamp {
      get { return submissionUtcTimestamp_; }
      set {
        submissionUtcTimestamp_ = value;
      }
    }

    /// <summary>Field number for the "uint32_fill_qty" field.</summary>
    public const int Uint32FillQtyFieldNumber = 9;
    private static readonly uint Uint32FillQtyDefaultValue = 0;

    private uint uint32FillQty_;
    /// <summary>
    /// Quantity of contracts in order that have been filled.
    /// NOTE: Deprecated. Use `fill_qty` instead.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Obsolete]
    public uint Uint32FillQty {
      get { if ((_hasBits0 & 16) != 0) { return uint32FillQty_; } else { return Uint32FillQtyDefaultValue; } }
      set {
        _hasBits0 |= 16;
        uint32FillQty_ = value;
      }
    }
    /// <summary>Gets whether the "uint32_fill_qty" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Obsolete]
    public bool HasUint32FillQty {
      get { return (_hasBits0 & 16) != 0; }
    }
    /// <summary>Clears the value of the "uint32_fill_qty" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Obsolete]
    public void ClearUint32FillQty() {
      _hasBits0 &= ~16;
    }

    /// <summary>Field number for the "fill_qty" field.</summary>
    public const int FillQtyFieldNumber = 28;
    /// <summary>
    /// This field and Uint32FillQty are stored and written independently. Nothing in this class
    /// keeps them in step, so a sender has to set both.
    /// </summary>
    private global::Quarevia.Decimal fillQty_;
    /// <summary>
    /// Need to correctly maintain both decimal fill_qty and uint32_fill_qty fields. Cannot just alias one to the other as decimals have a positional indicator.
    /// Quantity of contracts in order that have been filled.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Quarevia.Decimal FillQty {
      get { return fillQty_; }
      set {
        fillQty_ = value;
      }
    }

    /// <summary>Field number for the "fill_cnt" field.</summary>
    public const int FillCntFieldNumber = 10;
    private static readonly uint FillCntDefaultValue = 0;

    private uint fillCnt_;
    /// <summary>
    /// Count of fills. Not aggregated by OR yet, a duplicate of what
    /// exists in individual transactions.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint FillCnt {
      get { if ((_hasBits0 & 32) != 0) { return fillCnt_; } else { return FillCntDefaultValue; } }
      set {
        _hasBits0 |= 32;
        fillCnt_ = value;
      }
    }
    /// <summary>Gets whether the "fill_cnt" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasFillCnt {
      get { return (_hasBits0 & 32) != 0; }
    }
    /// <summary>Clears the value of the "fill_cnt" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearFillCnt() {
      _hasBits0 &= ~32;
    }

    /// <summary>Field number for the "scaled_avg_fill_price" field.</summary>
    public const int ScaledAvgFillPriceFieldNumber = 11;
    private static readonly long ScaledAvgFillPriceDefaultValue = 0L;

    private long scaledAvgFillPrice_;
    /// <summary>
    /// Average fill price.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long ScaledAvgFillPrice {
      get { if ((_hasBits0 & 64) != 0) { return scaledAvgFillPrice_; } else { return ScaledAvgFillPriceDefaultValue; } }
      set {
        _hasBits0 |= 64;
        scaledAvgFillPrice_ = value;
      }
    }
    /// <summary>Gets whether the "scaled_avg_fill_price" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasScaledAvgFillPrice {
      get { return (_hasBits0 & 64) != 0; }
    }
    /// <summary>Clears the value of the "scaled_avg_fill_price" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearScaledAvgFillPrice() {
      _hasBits0 &= ~64;
    }

    /// <summary>Field number for the "avg_fill_price_correct" field.</summary>
    public const int AvgFillPriceCorrectFieldNumber = 27;
    private static readonly double AvgFillPriceCorrectDefaultValue = 0D;

    /// <summary>
    /// This double sits alongside the sint64 ScaledAvgFillPrice. Each has its own presence bit, and
    /// merge, equality and serialization treat them independently.
    /// </summary>
    private double avgFillPriceCorrect_;
    /// <summary>
    /// Need to maintain both double `avg_fill_price` and `scaled_avg_fill_price` fields. The decimal field cannot be scaled back to
    /// a double as it uses base 10 versus base 2.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double AvgFillPriceCorrect {
      get { if ((_hasBits0 & 8192) != 0) { return avgFillPriceCorrect_; } else { return AvgFillPriceCorrectDefaultValue; } }
      set {
        _hasBits0 |= 8192;
        avgFillPriceCorrect_ = value;
      }
    }
    /// <summary>Gets whether the "avg_fill_price_correct" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasAvgFillPriceCorrect {
      get { return (_hasBits0 & 8192) != 0; }
    }
    /// <summary>Clears the value of the "avg_fill_price_correct" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearAvgFillPriceCorrect() {
      _hasBits0 &= ~8192;
    }

    /// <summary>Field number for the "active_at_utc_time" field.</summary>
    public const int ActiveAtUtcTimeFieldNumber = 12;
    private static readonly long ActiveAtUtcTimeDefaultValue = 0L;

    private long activeAtUtcTime_;
    /// <summary>
    /// UTC date and time since Unix epoch when order becomes active on exchange.
    /// If zero, this information is not provided by backend.
    /// NOTE: Deprecated. Use `active_at_utc_timestamp` instead.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Obsolete]
    public long ActiveAtUtcTime {
      get { if ((_hasBits0 & 128) != 0) { return activeAtUtcTime_; } else { return ActiveAtUtcTimeDefaultValue; } }
      set {
        _hasBits0 |= 128;
        activeAtUtcTime_ = value;
      }
    }
    /// <summary>Gets whether the "active_at_utc_time" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Obsolete]
    public bool HasActiveAtUtcTime {
      get { return (_hasBits0 & 128) != 0; }
    }
    /// <summary>Clears the value of the "active_at_utc_time" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Obsolete]
    public void ClearActiveAtUtcTime() {
      _hasBits0 &= ~128;
    }

    /// <summary>Field number for the "active_at_utc_timestamp" field.</summary>
    public const int ActiveAtUtcTimestampFieldNumber = 26;
    private global::Google.Protobuf.WellKnownTypes.Timestamp activeAtUtcTimestamp_;
    /// <summary>
    /// Preferred UTC date/time when the order becomes active on the exchange in UTCTimestamp format
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Google.Protobuf.WellKnownTypes.Timestamp ActiveAtUtcTimestamp {
      get { return activeAtUtcTimestamp_; }
      set {
        activeAtUtcTimestamp_ = value;
      }
    }

    /// <summary>Field number for the "uint32_remaining_qty" field.</summary>
    public const int Uint32RemainingQtyFieldNumber = 13;
    private static readonly uint Uint32RemainingQtyDefaultValue = 0;

    private uint uint32RemainingQty_;
    /// <summary>
    /// Remaining quantity of contracts in order.
    /// NOTE: Deprecated. Use `remaining_qty` instead.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Obsolete]
    public uint Uint32RemainingQty {
      get { if ((_hasBits0 & 256) != 0) { return uint32RemainingQty_; } else { return Uint32RemainingQtyDefaultValue; } }
      set {
        _hasBits0 |= 256;
        uint32RemainingQty_ = value;
      }
    }
    /// <summary>Gets whether the "uint32_remaining_qty" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Obsolete]
    public bool HasUint32RemainingQty {
      get { return (_hasBits0 & 256) != 0; }
    }
    /// <summary>Clears the value of the "uint32_remaining_qty" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Obsolete]
    public void ClearUint32RemainingQty() {
      _hasBits0 &= ~256;
    }

    /// <summary>Field number for the "remaining_qty" field.</summary>
    public const int RemainingQtyFieldNumber = 29;
    /// <summary>
    /// Kept separately from Uint32RemainingQty. As with fill quantity, this class does not copy one
    /// into the other.
    /// </summary>
    private global::Quarevia.Decimal remainingQty_;
    /// <summary>
    /// Remaining quantity of contracts in order.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Quarevia.Decimal RemainingQty {
      get { return remainingQty_; }
      set {
        remainingQty_ = value;
      }
    }

    /// <summary>Field number for the "order" field.</summary>
    public const int OrderFieldNumber = 14;
    /// <summary>
    /// The order is serialized under tag 114 like any other field. InternalWriteTo and
    /// CalculateSize include it whenever it is non-null.
    /// </summary>
    private global::Order2.Order order_;
    /// <summary>
    /// The order that this status belongs to. It's an internal part of the
    /// model and it won't appear in snapshot/update streams.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Order2.Order Order {
      get { return order_; }
      set {
        order_ = value;
      }
    }

    /// <summary>Field number for the "transaction_statuses" field.</summary>
    public const int TransactionStatusesFieldNumber = 15;
    private static readonly pb::FieldCodec<global::Order2.TransactionStatus> _repeated_transactionStatuses_codec
        = pb::FieldCodec.ForMessage(122, global::Order2.TransactionStatus.Parser);
    private readonly pbc::RepeatedField<global::Order2.TransactionStatus> transactionStatuses_ = new pbc::RepeatedField<global::Order2.TransactionStatus>();
    /// <summary>
    /// The status of the transaction
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Order2.TransactionStatus> TransactionStatuses {
      get { return transactionStatuses_; }
    }

    /// <summary>Field number for the "reject_utc_timestamp" field.</summary>
    public const int RejectUtcTimestampFieldNumber = 30;
    private global::Google.Protobuf.WellKnownTypes.Timestamp rejectUtcTimestamp_;
    /// <summary>
    /// UTC datetime when order has been rejected
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Google.Protobuf.WellKnownTypes.Timestamp RejectUtcTimestamp {
      get { return rejectUtcTimestamp_; }
      set {
        rejectUtcTimestamp_ = value;
      }
    }

    /// <summary>Field number for the "reject_message" field.</summary>
    public const int RejectMessageFieldNumber = 31;
    private static readonly string RejectMessageDefaultValue = "";

    private string rejectMessage_;
    /// <summary>
    /// Brief description of rejection reason
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string RejectMessage {
      get { return rejectMessage_ ?? RejectMessageDefaultValue; }
      set {
        rejectMessage_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "reject_message" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasRejectMessage {
      get { return rejectMessage_ != null; }
    }
    /// <summary>Clears the value of the "reject_message" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearRejectMessage() {
      rejectMessage_ = null;
    }

    /// <summary>Field number for the "cancel_utc_timestamp" field.</summary>
    public const int CancelUtcTimestampFieldNumber = 32;
    private global::Google.Protobuf.WellKnownTypes.Timestamp cancelUtcTimestamp_;
    /// <summary>
    /// UTC datetime when order has been canceled
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Google.Protobuf.WellKnownTypes.Timestamp CancelUtcTimestamp {
      get { return cancelUtcTimestamp_; }
      set {
        cancelUtcTimestamp_ = value;
      }
    }

    /// <summary>Field number for the "fill_utc_timestamp" field.</summary>
    public const int FillUtcTimestampFieldNumber = 33;
    private global::Google.Protobuf.WellKnownTypes.Timestamp fillUtcTimestamp_;
    /// <summary>
    /// UTC datetime when order has been filled
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Google.Protobuf.WellKnownTypes.Timestamp FillUtcTimestamp {
      get { return fillUtcTimestamp_; }
      set {
        fillUtcTimestamp_ = value;
      }
    }

    /// <summary>Field number for the "has_fill_with_modified_qty" field.</summary>
    public const int HasFillWithModifiedQtyFieldNumber = 34;
    private static readonly bool HasFillWithModifiedQtyDefaultValue = false;

    private bool hasFillWithModifiedQty_;
    /// <summary>
    /// Contains true only when this status contains fill with modified quantity. Fill is assumed to have only one
    /// sequence of executions, each having unique price and same quantity. So if trader has two price steps is DOM window
    /// (like 2680 with 5@ and 2681 with 20@) and removes 2680 price step, his order will be fully filled on partially filled by 
    /// count of contracts stored on 2681 price step. This execution will be use 2681 price and 5 as quantity (modified).
    /// DEPRECATED -- Use fill_qty and remaining_qty to interpret if quantity was modified.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Obsolete]
    public bool HasFillWithModifiedQty {
      get { if ((_hasBits0 & 16384) != 0) { return hasFillWithModifiedQty_; } else { return HasFillWithModifiedQtyDefaultValue; } }
      set {
        _hasBits0 |= 16384;
        hasFillWithModifiedQty_ = value;
      }
    }
    /// <summary>Gets whether the "has_fill_with_modified_qty" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Obsolete]
    public bool HasHasFillWithModifiedQty {
      get { return (_hasBits0 & 16384) != 0; }
    }
    /// <summary>Clears the value of the "has_fill_with_modified_qty" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Obsolete]
    public void ClearHasFillWithModifiedQty() {
      _hasBits0 &= ~16384;
    }

    /// <summary>Field number for the "has_fill_with_modified_price" field.</summary>
    public const int HasFillWithModifiedPriceFieldNumber = 35;
    private static readonly bool HasFillWithModifiedPriceDefaultValue = false;

    private bool hasFillWithModifiedPrice_;
    /// <summary>
    /// Contains true only when this status contains fill with modified price. Fill is assumed to have only one
    /// sequence of executions, each having unique price and same quantity. So if trader has two price steps is DOM window
    /// (like 2680 with 5@ and 2681 with 20@) and removes 2680 price step, his order will be fully filled on partially filled by 
    /// count of contracts stored on 2681 price step. This execution will be use 2681 price and 5 as quantity (modified).
    /// DEPRECATED -- Use `avg_fill_price`
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Obsolete]
    public bool HasFillWithModifiedPrice {
      get { if ((_hasBits0 & 32768) != 0) { return hasFillWithModifiedPrice_; } else { return HasFillWithModifiedPriceDefaultValue; } }
      set {
        _hasBits0 |= 32768;
        hasFillWithModifiedPrice_ = value;
      }
    }
    /// <summary>Gets whether the "has_fill_with_modified_price" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Obsolete]
    public bool HasHasFillWithModifiedPrice {
      get { return (_hasBits0 & 32768) != 0; }
    }
    /// <summary>Clears the value of the "has_fill_with_modified_price" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Obsolete]
    public void ClearHasFillWithModifiedPrice() {
      _hasBits0 &= ~32768;
    }

    /// <summary>Field number for the "entered_by_user_id" field.</summary>
    public const int EnteredByUserFieldNumber = 16;
    private static readonly string EnteredByUserDefaultValue = "";

    private string enteredByUser_;
    /// <summary>
    /// If order has been entered manually - through user interface, stores ID of user who performed this action.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string EnteredByUser {
      get { return enteredByUser_ ?? EnteredByUserDefaultValue; }
      set {
        enteredByUser_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "entered_by_user_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasEnteredByUser {
      get { return enteredByUser_ != null; }
    }
    /// <summary>Clears the value of the "entered_by_user_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearEnteredByUser() {
      enteredByUser_ = null;
    }

    /// <summary>Field number for the "first_statement_date" field.</summary>
    public const int FirstStatementDateFieldNumber = 17;
    private static readonly long FirstStatementDateDefaultValue = 0L;

    private long firstStatementDate_;
    /// <summary>
    /// UTC date when the order's first execution was included in a statement.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long FirstStatementDate {
      get { if ((_hasBits0 & 512) != 0) { return firstStatementDate_; } else { return FirstStatementDateDefaultValue; } }
      set {
        _hasBits0 |= 512;
        firstStatementDate_ = value;
      }
    }
    /// <summary>Gets whether the "first_statement_date" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasFirstStatementDate {
      get { return (_hasBits0 & 512) != 0; }
    }
    /// <summary>Clears the value of the "first_statement_date" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearFirstStatementDate() {
      _hasBits0 &= ~512;
    }

    /// <summary>Field number for the "last_statement_date" field.</summary>
    public const int LastStatementDateFieldNumber = 18;
    private static readonly long LastStatementDateDefaultValue = 0L;

    private long lastStatementDate_;
    /// <summary>
    /// UTC date when the order's last execution was included in a statement.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long LastStatementDate {
      get { if ((_hasBits0 & 1024) != 0) { return lastStatementDate_; } else { return LastStatementDateDefaultValue; } }
      set {
        _hasBits0 |= 1024;
        lastStatementDate_ = value;
      }
    }
    /// <summary>Gets whether the "last_statement_date" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasLastStatementDate {
      get { return (_hasBits0 & 1024) != 0; }
    }
    /// <summary>Clears the value of the "last_statement_date" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearLastStatementDate() {
      _hasBits0 &= ~1024;
    }

    /// <summary>Field number for the "contract_metadata" field.</summary>
    public const int ContractMetadataFieldNumber = 19;
    private static readonly pb::FieldCodec<global::Metadata2.ContractMetadata> _repeated_contractMetadata_codec
        = pb::FieldCodec.ForMessage(154, global::Metadata2.ContractMetadata.Parser);
    private readonly pbc::RepeatedField<global::Metadata2.ContractMetadata> contractMetadata_ = new pbc::RepeatedField<global::Metadata2.ContractMetadata>();
    /// <summary>
    /// Contains contract metadata of all the contracts that appear in the
    /// Order and RelatedOrder messages of this status
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Metadata2.ContractMetadata> ContractMetadata {
      get { return contractMetadata_; }
    }

    /// <summary>Field number for the "account_id" field.</summary>
    public const int AccountIdFieldNumber = 20;
    private static readonly int AccountIdDefaultValue = 0;

    /// <summary>
    /// Stored as a plain int but encoded as sint32. Negative values such as -1 are valid and
    /// round-trip.
    /// </summary>
    private int accountId_;
    /// <summary>
    /// Account ID must correctly support the case where we want to say the
    /// field is not set or there are multiple accounts. Without zig-zag, we
    /// cannot represent the value -1 correctly.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int AccountId {
      get { if ((_hasBits0 & 2048) != 0) { return accountId_; } else { return AccountIdDefaultValue; } }
      set {
        _hasBits0 |= 2048;
        accountId_ = value;
      }
    }
    /// <summary>Gets whether the "account_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasAccountId {
      get { return (_hasBits0 & 2048) != 0; }
    }
    /// <summary>Clears the value of the "account_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearAccountId() {
      _hasBits0 &= ~2048;
    }

    /// <summary>Field number for the "compound_order_structure" field.</summary>
    public const int CompoundOrderStructureFieldNumber = 21;
    /// <summary>
    /// Null means absent. Merging and parsing fill an existing instance instead of replacing it.
    /// </summary>
    private global::Order2.CompoundOrderStructure compoundOrderStructure_;
    /// <summary>
    /// Contains compound information.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Order2.CompoundOrderStructure CompoundOrderStructure {
      get { return compoundOrderStructure_; }
      set {
        compoundOrderStructure_ = value;
      }
    }

    /// <summary>Field number for the "hang_count" field.</summary>
    public const int HangCountFieldNumber = 22;
    private static readonly uint HangCountDefaultValue = 0;

    private uint hangCount_;
    /// <summary>
    /// Count of pool hanging after last update
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint HangCount {
      get { if ((_hasBits0 & 4096) != 0) { return hangCount_; } else { return HangCountDefaultValue; } }
      set {
        _hasBits0 |= 4096;
        hangCount_ = value;
      }
    }
    /// <summary>Gets whether the "hang_count" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasHangCount {
      get { return (_hasBits0 & 4096) != 0; }
    }
    /// <summary>Clears the value of the "hang_count" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearHangCount() {
      _hasBits0 &= ~4096;
    }

    /// <summary>Field number for the "syntheticStrategyProps" field.</summary>
    public const int StrategyPropertiesFieldNumber = 23;
    /// <summary>
    /// Same presence and merge rules as the other message fields: a null reference means absent.
    /// </summary>
    private global::Strategy2.SyntheticStrategyProperties strategyProperties_;
    /// <summary>
    /// Optional container of synthetic strategy properties.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Strategy2.SyntheticStrategyProperties StrategyProperties {
      get { return strategyProperties_; }
      set {
        strategyProperties_ = value;
      }
    }

    /// <summary>Field number for the "cross_transaction_id" field.</summary>
    public const int CrossTransactionIdFieldNumber = 37;
    private static readonly string CrossTransactionIdDefaultValue = "";

    private string crossTransactionId_;
    /// <summary>
    /// ID of the cross allocation. Same as in TransactionStatus
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string CrossTransactionId {
      get { return crossTransactionId_ ?? CrossTransactionIdDefaultValue; }
      set {
        crossTransactionId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "cross_transaction_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasCrossTransactionId {
      get { return crossTransactionId_ != null; }
    }
    /// <summary>Clears the value of the "cross_transaction_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearCrossTransactionId() {
      crossTransactionId_ = null;
    }

    /// <summary>Field number for the "exchange_extra_attributes" field.</summary>
    public const int ExchangeExtraAttributesFieldNumber = 38;
    private static readonly pb::FieldCodec<global::Shared1.NamedValue> _repeated_exchangeExtraAttributes_codec
        = pb::FieldCodec.ForMessage(306, global::Shared1.NamedValue.Parser);
    private readonly pbc::RepeatedField<global::Shared1.NamedValue> exchangeExtraAttributes_ = new pbc::RepeatedField<global::Shared1.NamedValue>();
    /// <summary>
    /// Exchange specific order attributes
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Shared1.NamedValue> ExchangeExtraAttributes {
      get { return exchangeExtraAttributes_; }
    }

    /// <summary>Field number for the "fill_commission" field.</summary>
    public const int FillCommissionFieldNumber = 39;
    /// <summary>
    /// Null unless the sender filled it, and merged into any existing commission rather than
    /// replacing it.
    /// </summary>
    private global::Order2.Commission fillCommission_;
    /// <summary>
    /// Will only be populated if listener has needCommissions flagged on for the given marketSignalRequest
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Order2.Commission FillCommission {
      get { return fillCommission_; }
      set {
        fillCommission_ = value;
      }
    }

    /// <summary>Field number for the "route_cl_order_id" field.</summary>
    public const int RouteClOrderIdFieldNumber = 40;
    private static readonly string RouteClOrderIdDefaultValue = "";

    private string routeClOrderId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string RouteClOrderId {
      get { return routeClOrderId_ ?? RouteClOrderIdDefaultValue; }
      set {
        routeClOrderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "route_cl_order_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasRouteClOrderId {
      // Presence follows the null reference, as for the other string fields.
      get { return routeClOrderId_ != null; }
    }
    /// <summary>Clears the value of the "route_cl_order_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearRouteClOrderId() {
      routeClOrderId_ = null;
    }

    /// <summary>Field number for the "mifid_execution_decision" field.</summary>
    public const int MifidExecutionDecisionFieldNumber = 41;
    private static readonly string MifidExecutionDecisionDefaultValue = "";

    private string mifidExecutionDecision_;
    /// <summary>
    /// value within the DEA entity
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string MifidExecutionDecision {
      get { return mifidExecutionDecision_ ?? MifidExecutionDecisionDefaultValue; }
      set {
        mifidExecutionDecision_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "mifid_execution_decision" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasMifidExecutionDecision {
      get { return mifidExecutionDecision_ != null; }
    }
    /// <summary>Clears the value of the "mifid_execution_decision" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearMifidExecutionDecision() {
      mifidExecutionDecision_ = null;
    }

    /// <summary>Field number for the "mifid_execution_decision_is_algo" field.</summary>
    public const int MifidExecutionDecisionIsAlgoFieldNumber = 42;
    private static readonly bool MifidExecutionDecisionIsAlgoDefaultValue = false;

    private bool mifidExecutionDecisionIsAlgo_;
    /// <summary>
    /// Indicate algowelteno decision. If set to true, mifid_execution_decision field MUST be provisioned with a unique identifier for the algorithm
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool MifidExecutionDecisionIsAlgo {
      // The flag has its own presence bit, separate from the MifidExecutionDecision string. Merge
      // and serialization can set one without the other.
      get { if ((_hasBits0 & 65536) != 0) { return mifidExecutionDecisionIsAlgo_; } else { return MifidExecutionDecisionIsAlgoDefaultValue; } }
      set {
        _hasBits0 |= 65536;
        mifidExecutionDecisionIsAlgo_ = value;
      }
    }
    /// <summary>Gets whether the "mifid_execution_decision_is_algo" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasMifidExecutionDecisionIsAlgo {
      get { return (_hasBits0 & 65536) != 0; }
    }
    /// <summary>Clears the value of the "mifid_execution_decision_is_algo" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearMifidExecutionDecisionIsAlgo() {
      _hasBits0 &= ~65536;
    }

    /// <summary>Field number for the "mifid_investment_decision" field.</summary>
    public const int MifidInvestmentDecisionFieldNumber = 43;
    private static readonly string MifidInvestmentDecisionDefaultValue = "";

    private string mifidInvestmentDecision_;
    /// <summary>
    /// Value assigned by Risk engine to the clientás trading algorithm (applies to both human and algo traders).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string MifidInvestmentDecision {
      get { return mifidInvestmentDecision_ ?? MifidInvestmentDecisionDefaultValue; }
      set {
        mifidInvestmentDecision_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "mifid_investment_decision" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasMifidInvestmentDecision {
      get { return mifidInvestmentDecision_ != null; }
    }
    /// <summary>Clears the value of the "mifid_investment_decision" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearMifidInvestmentDecision() {
      mifidInvestmentDecision_ = null;
    }

    /// <summary>Field number for the "mifid_investment_decision_is_algo" field.</summary>
    public const int MifidInvestmentDecisionIsAlgoFieldNumber = 44;
    private static readonly bool MifidInvestmentDecisionIsAlgoDefaultValue = false;

    private bool mifidInvestmentDecisionIsAlgo_;
    /// <summary>
    /// Flag indicating true if the trader is an Algo
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool MifidInvestmentDecisionIsAlgo {
      // Tracked independently of MifidInvestmentDecision, both for presence and when merging.
      get { if ((_hasBits0 & 131072) != 0) { return mifidInvestmentDecisionIsAlgo_; } else { return MifidInvestmentDecisionIsAlgoDefaultValue; } }
      set {
        _hasBits0 |= 131072;
        mifidInvestmentDecisionIsAlgo_ = value;
      }
    }
    /// <summary>Gets whether the "mifid_investment_decision_is_algo" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasMifidInvestmentDecisionIsAlgo {
      get { return (_hasBits0 & 131072) != 0; }
    }
    /// <summary>Clears the value of the "mifid_investment_decision_is_algo" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearMifidInvestmentDecisionIsAlgo() {
      _hasBits0 &= ~131072;
    }

    /// <summary>Field number for the "sender_location_id" field.</summary>
    public const int SenderLocationIdFieldNumber = 45;
    private static readonly string SenderLocationIdDefaultValue = "";

    private string senderLocationId_;
    /// <summary>
    /// Unique code identifying the location of the person or algorithm that initiated the order.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SenderLocationId {
      get { return senderLocationId_ ?? SenderLocationIdDefaultValue; }
      set {
        senderLocationId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "sender_location_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasSenderLocationId {
      get { return senderLocationId_ != null; }
    }
    /// <summary>Clears the value of the "sender_location_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearSenderLocationId() {
      senderLocationId_ = null;
    }

    /// <summary>Field number for the "sender_operator_id" field.</summary>
    public const int SenderOperatorIdFieldNumber = 46;
    private static readonly string SenderOperatorIdDefaultValue = "";

    private string senderOperatorId_;
    /// <summary>
    /// The trader who is personally responsible for the placement or transmission of the order.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SenderOperatorId {
      get { return senderOperatorId_ ?? SenderOperatorIdDefaultValue; }
      set {
        senderOperatorId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "sender_operator_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasSenderOperatorId {
      get { return senderOperatorId_ != null; }
    }
    /// <summary>Clears the value of the "sender_operator_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearSenderOperatorId() {
      senderOperatorId_ = null;
    }

    /// <summary>Field number for the "operator_id" field.</summary>
    public const int OperatorIdFieldNumber = 47;
    private static readonly string OperatorIdDefaultValue = "";

    private string operatorId_;
    /// <summary>
    /// Unique identifier for a pair of sender_location_id and sender_operator_id values.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string OperatorId {
      get { return operatorId_ ?? OperatorIdDefaultValue; }
      set {
        operatorId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "operator_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasOperatorId {
      get { return operatorId_ != null; }
    }
    /// <summary>Clears the value of the "operator_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearOperatorId() {
      operatorId_ = null;
    }

    /// <summary>Field number for the "fill_care_order_req_id" field.</summary>
    public const int FillCareOrderRequestIdFieldNumber = 48;
    private static readonly string FillCareOrderRequestIdDefaultValue = "";

    private string fillCareOrderRequestId_;
    /// <summary>
    /// Unique identifier for a care order. Can be used to track care orders or help with trader forensics.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string FillCareOrderRequestId {
      get { return fillCareOrderRequestId_ ?? FillCareOrderRequestIdDefaultValue; }
      set {
        fillCareOrderRequestId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "fill_care_order_req_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasFillCareOrderRequestId {
      get { return fillCareOrderRequestId_ != null; }
    }
    /// <summary>Clears the value of the "fill_care_order_req_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearFillCareOrderRequestId() {
      fillCareOrderRequestId_ = null;
    }

    /// <summary>Field number for the "expiration_utc_timestamp" field.</summary>
    public const int ExpirationUtcTimestampFieldNumber = 49;
    /// <summary>
    /// Presence follows the reference, and it is merged recursively like the other timestamps.
    /// </summary>
    private global::Google.Protobuf.WellKnownTypes.Timestamp expirationUtcTimestamp_;
    /// <summary>
    /// UTC datetime when order expires
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Google.Protobuf.WellKnownTypes.Timestamp ExpirationUtcTimestamp {
      get { return expirationUtcTimestamp_; }
      set {
        expirationUtcTimestamp_ = value;
      }
    }

    /// <summary>Field number for the "allocated_qty" field.</summary>
    public const int AllocatedQtyFieldNumber = 50;
    private global::Quarevia.Decimal allocatedQty_;
    /// <summary>
    /// Presence is the reference. Null means no allocated quantity was sent.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Quarevia.Decimal AllocatedQty {
      get { return allocatedQty_; }
      set {
        allocatedQty_ = value;
      }
    }

    /// <summary>Field number for the "remaining_qty_without_exec_orders" field.</summary>
    public const int RemainingQtyWithoutExecOrdersFieldNumber = 51;
    /// <summary>
    /// An independent Decimal field. Nothing here derives it from RemainingQty.
    /// </summary>
    private global::Quarevia.Decimal remainingQtyWithoutExecOrders_;
    /// <summary>
    /// Added this value to make available
    /// to the FCM users.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Quarevia.Decimal RemainingQtyWithoutExecOrders {
      get { return remainingQtyWithoutExecOrders_; }
      set {
        remainingQtyWithoutExecOrders_ = value;
      }
    }

    /// <summary>Field number for the "access_removed" field.</summary>
    public const int AccessRemovedFieldNumber = 52;
    private static readonly bool AccessRemovedDefaultValue = false;

    private bool accessRemoved_;
    /// <summary>
    /// Flag indicating if the acess was removed to the account asscopaited with
    /// this order status
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool AccessRemoved {
      // Uses bit 262144, the highest presence bit in use. A new optional scalar would take the
      // next free bit.
      get { if ((_hasBits0 & 262144) != 0) { return accessRemoved_; } else { return AccessRemovedDefaultValue; } }
      set {
        _hasBits0 |= 262144;
        accessRemoved_ = value;
      }
    }
    /// <summary>Gets whether the "access_removed" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasAccessRemoved {
      get { return (_hasBits0 & 262144) != 0; }
    }
    /// <summary>Clears the value of the "access_removed" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearAccessRemoved() {
      _hasBits0 &= ~262144;
    }

    /// <summary>Field number for the "contingent_source_chain_order_id" field.</summary>
    public const int ContingentSourceChainOrderIdFieldNumber = 53;
    private static readonly string ContingentSourceChainOrderIdDefaultValue = "";

    /// <summary>
    /// String presence via null. Setting null throws, so call ClearContingentSourceChainOrderId
    /// instead.
    /// </summary>
    private string contingentSourceChainOrderId_;
    /// <summary>
    /// Indicates if this order is the source for some
    /// contingent orders (when this order can fill)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ContingentSourceChainOrderId {
      get { return contingentSourceChainOrderId_ ?? ContingentSourceChainOrderIdDefaultValue; }
      set {
        contingentSourceChainOrderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "contingent_source_chain_order_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasContingentSourceChainOrderId {
      get { return contingentSourceChainOrderId_ != null; }
    }
    /// <summary>Clears the value of the "contingent_source_chain_order_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearContingentSourceChainOrderId() {
      contingentSourceChainOrderId_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // Any object that is not an OrderStatus, including null, becomes null here and compares
      // unequal.
      return Equals(other as OrderStatus);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(OrderStatus other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Repeated fields are equal only with the same elements in the same order, so reordered
      // subscription IDs make two statuses unequal.
      if(!subscriptionIds_.Equals(other.subscriptionIds_)) return false;
      // Scalars are compared through their getters. An unset field and one explicitly set to its
      // default therefore compare equal here, even though only the second is written to the wire.
      if (IsSnapshot != other.IsSnapshot) return false;
      if (Status != other.Status) return false;
      if (OrderId != other.OrderId) return false;
      if (ChainOrderId != other.ChainOrderId) return false;
      if (ExecOrderId != other.ExecOrderId) return false;
      if (DetailedDomOrderId != other.DetailedDomOrderId) return false;
      if (StatusUtcTime != other.StatusUtcTime) return false;
      // object.Equals treats two nulls as equal, and null against a set timestamp as unequal.
      // Otherwise it defers to the timestamp's own Equals.
      if (!object.Equals(StatusUtcTimestamp, other.StatusUtcTimestamp)) return false;
      if (SubmissionUtcTime != other.SubmissionUtcTime) return false;
      if (!object.Equals(SubmissionUtcTimestamp, other.SubmissionUtcTimestamp)) return false;
      if (Uint32FillQty != other.Uint32FillQty) return false;
      if (!object.Equals(FillQty, other.FillQty)) return false;
      if (FillCnt != other.FillCnt) return false;
      if (ScaledAvgFillPrice != other.ScaledAvgFillPrice) return false;
      // Doubles are compared by bit pattern, not with ==. NaN equals NaN when the bits match, and
      // 0.0 and -0.0 are not equal. GetHashCode uses the same comparer so equal values hash alike.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AvgFillPriceCorrect, other.AvgFillPriceCorrect)) return false;
      if (ActiveAtUtcTime != other.ActiveAtUtcTime) return false;
      if (!object.Equals(ActiveAtUtcTimestamp, other.ActiveAtUtcTimestamp)) return false;
      if (Uint32RemainingQty != other.Uint32RemainingQty) return false;
      if (!object.Equals(RemainingQty, other.RemainingQty)) return false;
      if (!object.Equals(Order, other.Order)) return false;
      if(!transactionStatuses_.Equals(other.transactionStatuses_)) return false;
      if (!object.Equals(RejectUtcTimestamp, other.RejectUtcTimestamp)) return false;
      if (RejectMessage != other.RejectMessage) return false;
      if (!object.Equals(CancelUtcTimestamp, other.CancelUtcTimestamp)) return false;
      if (!object.Equals(FillUtcTimestamp, other.FillUtcTimestamp)) return false;
      if (HasFillWithModifiedQty != other.HasFillWithModifiedQty) return false;
      if (HasFillWithModifiedPrice != other.HasFillWithModifiedPrice) return false;
      if (EnteredByUser != other.EnteredByUser) return false;
      if (FirstStatementDate != other.FirstStatementDate) return false;
      if (LastStatementDate != other.LastStatementDate) return false;
      if(!contractMetadata_.Equals(other.contractMetadata_)) return false;
      if (AccountId != other.AccountId) return false;
      if (!object.Equals(CompoundOrderStructure, other.CompoundOrderStructure)) return false;
      if (HangCount != other.HangCount) return false;
      if (!object.Equals(StrategyProperties, other.StrategyProperties)) return false;
      if (CrossTransactionId != other.CrossTransactionId) return false;
      if(!exchangeExtraAttributes_.Equals(other.exchangeExtraAttributes_)) return false;
      if (!object.Equals(FillCommission, other.FillCommission)) return false;
      if (RouteClOrderId != other.RouteClOrderId) return false;
      if (MifidExecutionDecision != other.MifidExecutionDecision) return false;
      if (MifidExecutionDecisionIsAlgo != other.MifidExecutionDecisionIsAlgo) return false;
      if (MifidInvestmentDecision != other.MifidInvestmentDecision) return false;
      if (MifidInvestmentDecisionIsAlgo != other.MifidInvestmentDecisionIsAlgo) return false;
      if (SenderLocationId != other.SenderLocationId) return false;
      if (SenderOperatorId != other.SenderOperatorId) return false;
      if (OperatorId != other.OperatorId) return false;
      if (FillCareOrderRequestId != other.FillCareOrderRequestId) return false;
      if (!object.Equals(ExpirationUtcTimestamp, other.ExpirationUtcTimestamp)) return false;
      if (!object.Equals(AllocatedQty, other.AllocatedQty)) return false;
      if (!object.Equals(RemainingQtyWithoutExecOrders, other.RemainingQtyWithoutExecOrders)) return false;
      if (AccessRemoved != other.AccessRemoved) return false;
      if (ContingentSourceChainOrderId != other.ContingentSourceChainOrderId) return false;
      // Unknown fields take part in equality. Two statuses that differ only in fields this class
      // does not know are unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Each field is XOR-ed in only when present. A field left unset adds nothing to the hash.
      int hash = 1;
      // Repeated fields always contribute, even when empty.
      hash ^= subscriptionIds_.GetHashCode();
      if (HasIsSnapshot) hash ^= IsSnapshot.GetHashCode();
      if (HasStatus) hash ^= Status.GetHashCode();
      if (HasOrderId) hash ^= OrderId.GetHashCode();
      if (HasChainOrderId) hash ^= ChainOrderId.GetHashCode();
      if (HasExecOrderId) hash ^= ExecOrderId.GetHashCode();
      if (HasDetailedDomOrderId) hash ^= DetailedDomOrderId.GetHashCode();
      if (HasStatusUtcTime) hash ^= StatusUtcTime.GetHashCode();
      // The null check is on the backing field, so an absent timestamp leaves the hash unchanged.
      if (statusUtcTimestamp_ != null) hash ^= StatusUtcTimestamp.GetHashCode();
      if (HasSubmissionUtcTime) hash ^= SubmissionUtcTime.GetHashCode();
      if (submissionUtcTimestamp_ != null) hash ^= SubmissionUtcTimestamp.GetHashCode();
      if (HasUint32FillQty) hash ^= Uint32FillQty.GetHashCode();
      if (fillQty_ != null) hash ^= FillQty.GetHashCode();
      if (HasFillCnt) hash ^= FillCnt.GetHashCode();
      if (HasScaledAvgFillPrice) hash ^= ScaledAvgFillPrice.GetHashCode();
      // The hash goes through the same bitwise comparer used in Equals, so two NaNs with identical
      // bits give the same hash.
      if (HasAvgFillPriceCorrect) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AvgFillPriceCorrect);
      if (HasActiveAtUtcTime) hash ^= ActiveAtUtcTime.GetHashCode();
      if (activeAtUtcTimestamp_ != null) hash ^= ActiveAtUtcTimestamp.GetHashCode();
      if (HasUint32RemainingQty) hash ^= Uint32RemainingQty.GetHashCode();
      if (remainingQty_ != null) hash ^= RemainingQty.GetHashCode();
      if (order_ != null) hash ^= Order.GetHashCode();
      hash ^= transactionStatuses_.GetHashCode();
      if (rejectUtcTimestamp_ != null) hash ^= RejectUtcTimestamp.GetHashCode();
      if (HasRejectMessage) hash ^= RejectMessage.GetHashCode();
      if (cancelUtcTimestamp_ != null) hash ^= CancelUtcTimestamp.GetHashCode();
      if (fillUtcTimestamp_ != null) hash ^= FillUtcTimestamp.GetHashCode();
      if (HasHasFillWithModifiedQty) hash ^= HasFillWithModifiedQty.GetHashCode();
      if (HasHasFillWithModifiedPrice) hash ^= HasFillWithModifiedPrice.GetHashCode();
      if (HasEnteredByUser) hash ^= EnteredByUser.GetHashCode();
      if (HasFirstStatementDate) hash ^= FirstStatementDate.GetHashCode();
      if (HasLastStatementDate) hash ^= LastStatementDate.GetHashCode();
      hash ^= contractMetadata_.GetHashCode();
      if (HasAccountId) hash ^= AccountId.GetHashCode();
      if (compoundOrderStructure_ != null) hash ^= CompoundOrderStructure.GetHashCode();
      if (HasHangCount) hash ^= HangCount.GetHashCode();
      if (strategyProperties_ != null) hash ^= StrategyProperties.GetHashCode();
      if (HasCrossTransactionId) hash ^= CrossTransactionId.GetHashCode();
      hash ^= exchangeExtraAttributes_.GetHashCode();
      if (fillCommission_ != null) hash ^= FillCommission.GetHashCode();
      if (HasRouteClOrderId) hash ^= RouteClOrderId.GetHashCode();
      if (HasMifidExecutionDecision) hash ^= MifidExecutionDecision.GetHashCode();
      if (HasMifidExecutionDecisionIsAlgo) hash ^= MifidExecutionDecisionIsAlgo.GetHashCode();
      if (HasMifidInvestmentDecision) hash ^= MifidInvestmentDecision.GetHashCode();
      if (HasMifidInvestmentDecisionIsAlgo) hash ^= MifidInvestmentDecisionIsAlgo.GetHashCode();
      if (HasSenderLocationId) hash ^= SenderLocationId.GetHashCode();
      if (HasSenderOperatorId) hash ^= SenderOperatorId.GetHashCode();
      if (HasOperatorId) hash ^= OperatorId.GetHashCode();
      if (HasFillCareOrderRequestId) hash ^= FillCareOrderRequestId.GetHashCode();
      if (expirationUtcTimestamp_ != null) hash ^= ExpirationUtcTimestamp.GetHashCode();
      if (allocatedQty_ != null) hash ^= AllocatedQty.GetHashCode();
      if (remainingQtyWithoutExecOrders_ != null) hash ^= RemainingQtyWithoutExecOrders.GetHashCode();
      if (HasAccessRemoved) hash ^= AccessRemoved.GetHashCode();
      if (HasContingentSourceChainOrderId) hash ^= ContingentSourceChainOrderId.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces the JSON diagnostic form. It is meant for logs and the debugger display, not for
      // parsing back.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage uses CalculateSize to size the output. If a field is added to
      // InternalWriteTo without the matching change in CalculateSize, or the reverse, the written
      // bytes and the announced length disagree.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields are written in field-number order, not in declaration order. So
      // detailed_dom_order_id (36) comes after has_fill_with_modified_price (35), even though its
      // property is declared near the other IDs.
      subscriptionIds_.WriteTo(ref output, _repeated_subscriptionIds_codec);
      if (HasIsSnapshot) {
        output.WriteRawTag(16);
        output.WriteBool(IsSnapshot);
      }
      if (HasStatus) {
        output.WriteRawTag(24);
        output.WriteUInt32(Status);
      }
      if (HasOrderId) {
        output.WriteRawTag(34);
        output.WriteString(OrderId);
      }
      if (HasChainOrderId) {
        output.WriteRawTag(42);
        output.WriteString(ChainOrderId);
      }
      if (HasExecOrderId) {
        output.WriteRawTag(50);
        output.WriteString(ExecOrderId);
      }
      if (HasStatusUtcTime) {
        output.WriteRawTag(56);
        // SInt64 uses zig-zag encoding, so small negative values stay short: -1 encodes as 1 and
        // takes one byte instead of ten. Readers must use ReadSInt64, as InternalMergeFrom does
        // for tag 56.
        output.WriteSInt64(StatusUtcTime);
      }
      if (HasSubmissionUtcTime) {
        output.WriteRawTag(64);
        output.WriteSInt64(SubmissionUtcTime);
      }
      if (HasUint32FillQty) {
        output.WriteRawTag(72);
        output.WriteUInt32(Uint32FillQty);
      }
      if (HasFillCnt) {
        output.WriteRawTag(80);
        output.WriteUInt32(FillCnt);
      }
      if (HasScaledAvgFillPrice) {
        output.WriteRawTag(88);
        output.WriteSInt64(ScaledAvgFillPrice);
      }
      if (HasActiveAtUtcTime) {
        output.WriteRawTag(96);
        output.WriteSInt64(ActiveAtUtcTime);
      }
      if (HasUint32RemainingQty) {
        output.WriteRawTag(104);
        output.WriteUInt32(Uint32RemainingQty);
      }
      if (order_ != null) {
        output.WriteRawTag(114);
        output.WriteMessage(Order);
      }
      // Each transaction status is written as its own length-delimited entry under tag 122, which
      // is 15 << 3 | 2.
      transactionStatuses_.WriteTo(ref output, _repeated_transactionStatuses_codec);
      if (HasEnteredByUser) {
        // Field 16 with wire type 2 gives 16 << 3 | 2 = 130. As a varint that is the two bytes
        // 130, 1, which is why tags from field 16 onward take two bytes.
        output.WriteRawTag(130, 1);
        output.WriteString(EnteredByUser);
      }
      if (HasFirstStatementDate) {
        output.WriteRawTag(136, 1);
        output.WriteSInt64(FirstStatementDate);
      }
      if (HasLastStatementDate) {
        output.WriteRawTag(144, 1);
        output.WriteSInt64(LastStatementDate);
      }
      contractMetadata_.WriteTo(ref output, _repeated_contractMetadata_codec);
      if (HasAccountId) {
        output.WriteRawTag(160, 1);
        // AccountId is sint32, so a value of -1 zig-zags to 1 and is written as a single byte.
        // That is how the "not set or multiple accounts" value stays cheap on the wire.
        output.WriteSInt32(AccountId);
      }
      if (compoundOrderStructure_ != null) {
        output.WriteRawTag(170, 1);
        output.WriteMessage(CompoundOrderStructure);
      }
      if (HasHangCount) {
        output.WriteRawTag(176, 1);
        output.WriteUInt32(HangCount);
      }
      if (strategyProperties_ != null) {
        output.WriteRawTag(186, 1);
        output.WriteMessage(StrategyProperties);
      }
      if (statusUtcTimestamp_ != null) {
        output.WriteRawTag(194, 1);
        output.WriteMessage(StatusUtcTimestamp);
      }
      if (submissionUtcTimestamp_ != null) {
        output.WriteRawTag(202, 1);
        output.WriteMessage(SubmissionUtcTimestamp);
      }
      if (activeAtUtcTimestamp_ != null) {
        output.WriteRawTag(210, 1);
        output.WriteMessage(ActiveAtUtcTimestamp);
      }
      if (HasAvgFillPriceCorrect) {
        output.WriteRawTag(217, 1);
        output.WriteDouble(AvgFillPriceCorrect);
      }
      if (fillQty_ != null) {
        output.WriteRawTag(226, 1);
        output.WriteMessage(FillQty);
      }
      if (remainingQty_ != null) {
        output.WriteRawTag(234, 1);
        output.WriteMessage(RemainingQty);
      }
      if (rejectUtcTimestamp_ != null) {
        output.WriteRawTag(242, 1);
        output.WriteMessage(RejectUtcTimestamp);
      }
      if (HasRejectMessage) {
        output.WriteRawTag(250, 1);
        output.WriteString(RejectMessage);
      }
      if (cancelUtcTimestamp_ != null) {
        // Field 32 gives 32 << 3 | 2 = 256, which spills into a second varint byte as 130, 2. The
        // reader sees the combined tag 258.
        output.WriteRawTag(130, 2);
        output.WriteMessage(CancelUtcTimestamp);
      }
      if (fillUtcTimestamp_ != null) {
        output.WriteRawTag(138, 2);
        output.WriteMessage(FillUtcTimestamp);
      }
      if (HasHasFillWithModifiedQty) {
        output.WriteRawTag(144, 2);
        output.WriteBool(HasFillWithModifiedQty);
      }
      if (HasHasFillWithModifiedPrice) {
        output.WriteRawTag(152, 2);
        output.WriteBool(HasFillWithModifiedPrice);
      }
      if (HasDetailedDomOrderId) {
        output.WriteRawTag(162, 2);
        output.WriteString(DetailedDomOrderId);
      }
      if (HasCrossTransactionId) {
        output.WriteRawTag(170, 2);
        output.WriteString(CrossTransactionId);
      }
      // Field 38 entries are written one by one under the two-byte tag for 306, which is 38 << 3 |
      // 2.
      exchangeExtraAttributes_.WriteTo(ref output, _repeated_exchangeExtraAttributes_codec);
      if (fillCommission_ != null) {
        output.WriteRawTag(186, 2);
        output.WriteMessage(FillCommission);
      }
      if (HasRouteClOrderId) {
        output.WriteRawTag(194, 2);
        output.WriteString(RouteClOrderId);
      }
      if (HasMifidExecutionDecision) {
        output.WriteRawTag(202, 2);
        output.WriteString(MifidExecutionDecision);
      }
      if (HasMifidExecutionDecisionIsAlgo) {
        output.WriteRawTag(208, 2);
        output.WriteBool(MifidExecutionDecisionIsAlgo);
      }
      if (HasMifidInvestmentDecision) {
        output.WriteRawTag(218, 2);
        output.WriteString(MifidInvestmentDecision);
      }
      if (HasMifidInvestmentDecisionIsAlgo) {
        output.WriteRawTag(224, 2);
        output.WriteBool(MifidInvestmentDecisionIsAlgo);
      }
      if (HasSenderLocationId) {
        output.WriteRawTag(234, 2);
        output.WriteString(SenderLocationId);
      }
      if (HasSenderOperatorId) {
        output.WriteRawTag(242, 2);
        output.WriteString(SenderOperatorId);
      }
      if (HasOperatorId) {
        output.WriteRawTag(250, 2);
        output.WriteString(OperatorId);
      }
      if (HasFillCareOrderRequestId) {
        // Field 48 gives 48 << 3 | 2 = 386, written as the bytes 130, 3, and read back as case
        // 386.
        output.WriteRawTag(130, 3);
        output.WriteString(FillCareOrderRequestId);
      }
      if (expirationUtcTimestamp_ != null) {
        output.WriteRawTag(138, 3);
        output.WriteMessage(ExpirationUtcTimestamp);
      }
      if (allocatedQty_ != null) {
        output.WriteRawTag(146, 3);
        output.WriteMessage(AllocatedQty);
      }
      if (remainingQtyWithoutExecOrders_ != null) {
        output.WriteRawTag(154, 3);
        output.WriteMessage(RemainingQtyWithoutExecOrders);
      }
      if (HasAccessRemoved) {
        output.WriteRawTag(160, 3);
        output.WriteBool(AccessRemoved);
      }
      if (HasContingentSourceChainOrderId) {
        output.WriteRawTag(170, 3);
        output.WriteString(ContingentSourceChainOrderId);
      }
      // Unknown fields kept from parsing are written last, after all known fields, whatever their
      // field numbers.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Every branch here must match a branch in InternalWriteTo: same presence test, same tag
      // length and same encoding. Fields 1 to 15 use a one-byte tag, and fields 16 and up use two.
      int size = 0;
      // Packed or not, the codec for tag 8 decides how the list is sized. This must match how
      // subscriptionIds_.WriteTo emits it.
      size += subscriptionIds_.CalculateSize(_repeated_subscriptionIds_codec);
      if (HasIsSnapshot) {
        // A bool takes one tag byte for field 2 plus a one-byte varint, so 1 + 1 no matter whether
        // it is true or false.
        size += 1 + 1;
      }
      if (HasStatus) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Status);
      }
      if (HasOrderId) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(OrderId);
      }
      if (HasChainOrderId) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ChainOrderId);
      }
      if (HasExecOrderId) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ExecOrderId);
      }
      if (HasDetailedDomOrderId) {
        // Field 36 needs a two-byte tag even though its property sits among the one-byte-tag ID
        // fields.
        size += 2 + pb::CodedOutputStream.ComputeStringSize(DetailedDomOrderId);
      }
      if (HasStatusUtcTime) {
        size += 1 + pb::CodedOutputStream.ComputeSInt64Size(StatusUtcTime);
      }
      if (statusUtcTimestamp_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(StatusUtcTimestamp);
      }
      if (HasSubmissionUtcTime) {
        size += 1 + pb::CodedOutputStream.ComputeSInt64Size(SubmissionUtcTime);
      }
      if (submissionUtcTimestamp_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(SubmissionUtcTimestamp);
      }
      if (HasUint32FillQty) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Uint32FillQty);
      }
      if (fillQty_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(FillQty);
      }
      if (HasFillCnt) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(FillCnt);
      }
      if (HasScaledAvgFillPrice) {
        size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ScaledAvgFillPrice);
      }
      if (HasAvgFillPriceCorrect) {
        // Field 27 needs a two-byte tag (217, 1), and a double is always 8 bytes on the wire as
        // fixed64, so the total is 2 + 8 = 10 whatever the value.
        size += 2 + 8;
      }
      if (HasActiveAtUtcTime) {
        size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ActiveAtUtcTime);
      }
      if (activeAtUtcTimestamp_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ActiveAtUtcTimestamp);
      }
      if (HasUint32RemainingQty) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Uint32RemainingQty);
      }
      if (remainingQty_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(RemainingQty);
      }
      if (order_ != null) {
        // Field 14 fits a one-byte tag. ComputeMessageSize includes the length prefix of the
        // nested order.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Order);
      }
      // The size of each repeated entry includes its tag, so no extra tag bytes are added here.
      size += transactionStatuses_.CalculateSize(_repeated_transactionStatuses_codec);
      if (rejectUtcTimestamp_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(RejectUtcTimestamp);
      }
      if (HasRejectMessage) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(RejectMessage);
      }
      if (cancelUtcTimestamp_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(CancelUtcTimestamp);
      }
      if (fillUtcTimestamp_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(FillUtcTimestamp);
      }
      if (HasHasFillWithModifiedQty) {
        // Field 34 needs two tag bytes, plus one for the bool.
        size += 2 + 1;
      }
      if (HasHasFillWithModifiedPrice) {
        size += 2 + 1;
      }
      if (HasEnteredByUser) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(EnteredByUser);
      }
      if (HasFirstStatementDate) {
        size += 2 + pb::CodedOutputStream.ComputeSInt64Size(FirstStatementDate);
      }
      if (HasLastStatementDate) {
        size += 2 + pb::CodedOutputStream.ComputeSInt64Size(LastStatementDate);
      }
      size += contractMetadata_.CalculateSize(_repeated_contractMetadata_codec);
      if (HasAccountId) {
        // The size of the zig-zag form: -1 counts as one byte.
        size += 2 + pb::CodedOutputStream.ComputeSInt32Size(AccountId);
      }
      if (compoundOrderStructure_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(CompoundOrderStructure);
      }
      if (HasHangCount) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(HangCount);
      }
      if (strategyProperties_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(StrategyProperties);
      }
      if (HasCrossTransactionId) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(CrossTransactionId);
      }
      size += exchangeExtraAttributes_.CalculateSize(_repeated_exchangeExtraAttributes_codec);
      if (fillCommission_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(FillCommission);
      }
      if (HasRouteClOrderId) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(RouteClOrderId);
      }
      if (HasMifidExecutionDecision) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(MifidExecutionDecision);
      }
      if (HasMifidExecutionDecisionIsAlgo) {
        size += 2 + 1;
      }
      if (HasMifidInvestmentDecision) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(MifidInvestmentDecision);
      }
      if (HasMifidInvestmentDecisionIsAlgo) {
        size += 2 + 1;
      }
      if (HasSenderLocationId) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(SenderLocationId);
      }
      if (HasSenderOperatorId) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(SenderOperatorId);
      }
      if (HasOperatorId) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(OperatorId);
      }
      if (HasFillCareOrderRequestId) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(FillCareOrderRequestId);
      }
      if (expirationUtcTimestamp_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ExpirationUtcTimestamp);
      }
      if (allocatedQty_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(AllocatedQty);
      }
      if (remainingQtyWithoutExecOrders_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(RemainingQtyWithoutExecOrders);
      }
      if (HasAccessRemoved) {
        // Field 52 needs a two-byte tag plus a one-byte bool.
        size += 2 + 1;
      }
      if (HasContingentSourceChainOrderId) {
        // Field 53 needs a two-byte tag, plus the length prefix and UTF-8 bytes counted by
        // ComputeStringSize.
        size += 2 + pb::CodedOutputStream.ComputeStringSize(ContingentSourceChainOrderId);
      }
      if (_unknownFields != null) {
        // The size of kept unknown fields is added so the total matches what InternalWriteTo
        // appends.
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(OrderStatus other) {
      // A null source is ignored, and the target stays as it was.
      if (other == null) {
        return;
      }
      // Repeated fields are appended, not replaced. Merging the same status twice leaves every
      // subscription ID in the list twice.
      subscriptionIds_.Add(other.subscriptionIds_);
      if (other.HasIsSnapshot) {
        // Scalars and strings overwrite the target only when the source has them present. An
        // absent field in the source never resets the target.
        IsSnapshot = other.IsSnapshot;
      }
      if (other.HasStatus) {
        Status = other.Status;
      }
      if (other.HasOrderId) {
        OrderId = other.OrderId;
      }
      if (other.HasChainOrderId) {
        ChainOrderId = other.ChainOrderId;
      }
      if (other.HasExecOrderId) {
        ExecOrderId = other.ExecOrderId;
      }
      if (other.HasDetailedDomOrderId) {
        DetailedDomOrderId = other.DetailedDomOrderId;
      }
      if (other.HasStatusUtcTime) {
        StatusUtcTime = other.StatusUtcTime;
      }
      // A set message field in the source is merged field by field into the target's instance,
      // which is created first if missing. Absent sub-fields in the source leave the target's
      // values in place.
      if (other.statusUtcTimestamp_ != null) {
        if (statusUtcTimestamp_ == null) {
          StatusUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        StatusUtcTimestamp.MergeFrom(other.StatusUtcTimestamp);
      }
      if (other.HasSubmissionUtcTime) {
        SubmissionUtcTime = other.SubmissionUtcTime;
      }
      if (other.submissionUtcTimestamp_ != null) {
        if (submissionUtcTimestamp_ == null) {
          SubmissionUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        SubmissionUtcTimestamp.MergeFrom(other.SubmissionUtcTimestamp);
      }
      if (other.HasUint32FillQty) {
        Uint32FillQty = other.Uint32FillQty;
      }
      if (other.fillQty_ != null) {
        if (fillQty_ == null) {
          FillQty = new global::Quarevia.Decimal();
        }
        // The Decimal is merged, not replaced. Parts of the quantity set in the target and not in
        // the source survive.
        FillQty.MergeFrom(other.FillQty);
      }
      if (other.HasFillCnt) {
        FillCnt = other.FillCnt;
      }
      if (other.HasScaledAvgFillPrice) {
        ScaledAvgFillPrice = other.ScaledAvgFillPrice;
      }
      if (other.HasAvgFillPriceCorrect) {
        AvgFillPriceCorrect = other.AvgFillPriceCorrect;
      }
      if (other.HasActiveAtUtcTime) {
        ActiveAtUtcTime = other.ActiveAtUtcTime;
      }
      if (other.activeAtUtcTimestamp_ != null) {
        if (activeAtUtcTimestamp_ == null) {
          ActiveAtUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        ActiveAtUtcTimestamp.MergeFrom(other.ActiveAtUtcTimestamp);
      }
      if (other.HasUint32RemainingQty) {
        Uint32RemainingQty = other.Uint32RemainingQty;
      }
      if (other.remainingQty_ != null) {
        if (remainingQty_ == null) {
          RemainingQty = new global::Quarevia.Decimal();
        }
        RemainingQty.MergeFrom(other.RemainingQty);
      }
      if (other.order_ != null) {
        if (order_ == null) {
          Order = new global::Order2.Order();
        }
        // The Order sub-message is merged recursively the same way, so the target's order keeps
        // fields the source omits.
        Order.MergeFrom(other.Order);
      }
      // Transaction statuses from the source are added after the existing ones. Older entries are
      // never removed by a merge.
      transactionStatuses_.Add(other.transactionStatuses_);
      if (other.rejectUtcTimestamp_ != null) {
        if (rejectUtcTimestamp_ == null) {
          RejectUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        RejectUtcTimestamp.MergeFrom(other.RejectUtcTimestamp);
      }
      if (other.HasRejectMessage) {
        RejectMessage = other.RejectMessage;
      }
      if (other.cancelUtcTimestamp_ != null) {
        if (cancelUtcTimestamp_ == null) {
          CancelUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        CancelUtcTimestamp.MergeFrom(other.CancelUtcTimestamp);
      }
      if (other.fillUtcTimestamp_ != null) {
        if (fillUtcTimestamp_ == null) {
          FillUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        FillUtcTimestamp.MergeFrom(other.FillUtcTimestamp);
      }
      if (other.HasHasFillWithModifiedQty) {
        HasFillWithModifiedQty = other.HasFillWithModifiedQty;
      }
      if (other.HasHasFillWithModifiedPrice) {
        HasFillWithModifiedPrice = other.HasFillWithModifiedPrice;
      }
      if (other.HasEnteredByUser) {
        EnteredByUser = other.EnteredByUser;
      }
      if (other.HasFirstStatementDate) {
        FirstStatementDate = other.FirstStatementDate;
      }
      if (other.HasLastStatementDate) {
        LastStatementDate = other.LastStatementDate;
      }
      // Contract metadata entries are appended, and nothing checks for duplicates.
      contractMetadata_.Add(other.contractMetadata_);
      if (other.HasAccountId) {
        AccountId = other.AccountId;
      }
      if (other.compoundOrderStructure_ != null) {
        if (compoundOrderStructure_ == null) {
          CompoundOrderStructure = new global::Order2.CompoundOrderStructure();
        }
        CompoundOrderStructure.MergeFrom(other.CompoundOrderStructure);
      }
      if (other.HasHangCount) {
        HangCount = other.HangCount;
      }
      if (other.strategyProperties_ != null) {
        if (strategyProperties_ == null) {
          StrategyProperties = new global::Strategy2.SyntheticStrategyProperties();
        }
        StrategyProperties.MergeFrom(other.StrategyProperties);
      }
      if (other.HasCrossTransactionId) {
        CrossTransactionId = other.CrossTransactionId;
      }
      exchangeExtraAttributes_.Add(other.exchangeExtraAttributes_);
      if (other.fillCommission_ != null) {
        if (fillCommission_ == null) {
          FillCommission = new global::Order2.Commission();
        }
        FillCommission.MergeFrom(other.FillCommission);
      }
      if (other.HasRouteClOrderId) {
        RouteClOrderId = other.RouteClOrderId;
      }
      if (other.HasMifidExecutionDecision) {
        MifidExecutionDecision = other.MifidExecutionDecision;
      }
      if (other.HasMifidExecutionDecisionIsAlgo) {
        MifidExecutionDecisionIsAlgo = other.MifidExecutionDecisionIsAlgo;
      }
      if (other.HasMifidInvestmentDecision) {
        MifidInvestmentDecision = other.MifidInvestmentDecision;
      }
      if (other.HasMifidInvestmentDecisionIsAlgo) {
        MifidInvestmentDecisionIsAlgo = other.MifidInvestmentDecisionIsAlgo;
      }
      if (other.HasSenderLocationId) {
        SenderLocationId = other.SenderLocationId;
      }
      if (other.HasSenderOperatorId) {
        SenderOperatorId = other.SenderOperatorId;
      }
      if (other.HasOperatorId) {
        OperatorId = other.OperatorId;
      }
      if (other.HasFillCareOrderRequestId) {
        FillCareOrderRequestId = other.FillCareOrderRequestId;
      }
      if (other.expirationUtcTimestamp_ != null) {
        if (expirationUtcTimestamp_ == null) {
          ExpirationUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        ExpirationUtcTimestamp.MergeFrom(other.ExpirationUtcTimestamp);
      }
      if (other.allocatedQty_ != null) {
        if (allocatedQty_ == null) {
          AllocatedQty = new global::Quarevia.Decimal();
        }
        AllocatedQty.MergeFrom(other.AllocatedQty);
      }
      if (other.remainingQtyWithoutExecOrders_ != null) {
        if (remainingQtyWithoutExecOrders_ == null) {
          RemainingQtyWithoutExecOrders = new global::Quarevia.Decimal();
        }
        RemainingQtyWithoutExecOrders.MergeFrom(other.RemainingQtyWithoutExecOrders);
      }
      if (other.HasAccessRemoved) {
        AccessRemoved = other.AccessRemoved;
      }
      if (other.HasContingentSourceChainOrderId) {
        ContingentSourceChainOrderId = other.ContingentSourceChainOrderId;
      }
      // Unknown fields from the source are added to those already held.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      // Reading merges into the current contents instead of starting from an empty message. Parse
      // into a fresh instance to get only the stream's values.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the enclosing length-delimited block,
      // which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 marks the end of a group. Returning here stops reading this message and leaves
      // the rest of the stream to the caller. Fields read so far stay set.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Tags not listed below are kept in the unknown field set instead of dropped.
            // InternalWriteTo writes them back out, so a newer sender's fields survive a parse and
            // re-serialize here.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // Tag 10 is field 1 with wire type 2, the packed form. Tag 8 is field 1 with wire type
          // 0, one plain varint. Both forms of subscription_ids are accepted and appended to the
          // same list, so a reader handles either encoding from a sender.
          case 10:
          case 8: {
            subscriptionIds_.AddEntriesFrom(ref input, _repeated_subscriptionIds_codec);
            break;
          }
          case 16: {
            // Going through the setter marks the field present even when the wire value is false
            // or zero.
            IsSnapshot = input.ReadBool();
            break;
          }
          case 24: {
            Status = input.ReadUInt32();
            break;
          }
          case 34: {
            // The setter keeps the last value when a tag repeats, so a later occurrence in the
            // stream wins.
            OrderId = input.ReadString();
            break;
          }
          case 42: {
            ChainOrderId = input.ReadString();
            break;
          }
          case 50: {
            ExecOrderId = input.ReadString();
            break;
          }
          case 56: {
            // Zig-zag decoding pairs with WriteSInt64. Reading as Int64 would turn every stored
            // value into a different number.
            StatusUtcTime = input.ReadSInt64();
            break;
          }
          case 64: {
            SubmissionUtcTime = input.ReadSInt64();
            break;
          }
          case 72: {
            Uint32FillQty = input.ReadUInt32();
            break;
          }
          case 80: {
            FillCnt = input.ReadUInt32();
            break;
          }
          case 88: {
            ScaledAvgFillPrice = input.ReadSInt64();
            break;
          }
          case 96: {
            ActiveAtUtcTime = input.ReadSInt64();
            break;
          }
          case 104: {
            Uint32RemainingQty = input.ReadUInt32();
            break;
          }
          case 114: {
            // A repeated tag 114 merges into the order already read instead of replacing it, as
            // protobuf requires for singular message fields.
            if (order_ == null) {
              Order = new global::Order2.Order();
            }
            input.ReadMessage(Order);
            break;
          }
          case 122: {
            // AddEntriesFrom reads one length-delimited TransactionStatus per tag occurrence and
            // appends it.
            transactionStatuses_.AddEntriesFrom(ref input, _repeated_transactionStatuses_codec);
            break;
          }
          case 130: {
            EnteredByUser = input.ReadString();
            break;
          }
          case 136: {
            FirstStatementDate = input.ReadSInt64();
            break;
          }
          case 144: {
            LastStatementDate = input.ReadSInt64();
            break;
          }
          case 154: {
            contractMetadata_.AddEntriesFrom(ref input, _repeated_contractMetadata_codec);
            break;
          }
          case 160: {
            // Must be read as SInt32 to undo the zig-zag encoding from InternalWriteTo. A plain
            // Int32 read would turn the value -1 into 1.
            AccountId = input.ReadSInt32();
            break;
          }
          case 170: {
            if (compoundOrderStructure_ == null) {
              CompoundOrderStructure = new global::Order2.CompoundOrderStructure();
            }
            input.ReadMessage(CompoundOrderStructure);
            break;
          }
          case 176: {
            HangCount = input.ReadUInt32();
            break;
          }
          case 186: {
            if (strategyProperties_ == null) {
              StrategyProperties = new global::Strategy2.SyntheticStrategyProperties();
            }
            input.ReadMessage(StrategyProperties);
            break;
          }
          case 194: {
            if (statusUtcTimestamp_ == null) {
              StatusUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            input.ReadMessage(StatusUtcTimestamp);
            break;
          }
          case 202: {
            if (submissionUtcTimestamp_ == null) {
              SubmissionUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            input.ReadMessage(SubmissionUtcTimestamp);
            break;
          }
          case 210: {
            if (activeAtUtcTimestamp_ == null) {
              ActiveAtUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            input.ReadMessage(ActiveAtUtcTimestamp);
            break;
          }
          // 217 is 27 << 3 | 1, wire type 1 (fixed64), which matches WriteDouble in
          // InternalWriteTo.
          case 217: {
            AvgFillPriceCorrect = input.ReadDouble();
            break;
          }
          case 226: {
            if (fillQty_ == null) {
              FillQty = new global::Quarevia.Decimal();
            }
            input.ReadMessage(FillQty);
            break;
          }
          case 234: {
            if (remainingQty_ == null) {
              RemainingQty = new global::Quarevia.Decimal();
            }
            input.ReadMessage(RemainingQty);
            break;
          }
          case 242: {
            if (rejectUtcTimestamp_ == null) {
              RejectUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            input.ReadMessage(RejectUtcTimestamp);
            break;
          }
          case 250: {
            RejectMessage = input.ReadString();
            break;
          }
          // 258 is field 32 with wire type 2, the cancel timestamp, carried in the two-byte tag
          // 130, 2.
          case 258: {
            if (cancelUtcTimestamp_ == null) {
              CancelUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            input.ReadMessage(CancelUtcTimestamp);
            break;
          }
          case 266: {
            if (fillUtcTimestamp_ == null) {
              FillUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            input.ReadMessage(FillUtcTimestamp);
            break;
          }
          case 272: {
            HasFillWithModifiedQty = input.ReadBool();
            break;
          }
          case 280: {
            HasFillWithModifiedPrice = input.ReadBool();
            break;
          }
          // 290 is field 36 with wire type 2. The case order follows tag value, not property
          // declaration order.
          case 290: {
            DetailedDomOrderId = input.ReadString();
            break;
          }
          case 298: {
            CrossTransactionId = input.ReadString();
            break;
          }
          case 306: {
            exchangeExtraAttributes_.AddEntriesFrom(ref input, _repeated_exchangeExtraAttributes_codec);
            break;
          }
          case 314: {
            if (fillCommission_ == null) {
              FillCommission = new global::Order2.Commission();
            }
            input.ReadMessage(FillCommission);
            break;
          }
          case 322: {
            RouteClOrderId = input.ReadString();
            break;
          }
          case 330: {
            MifidExecutionDecision = input.ReadString();
            break;
          }
          case 336: {
            MifidExecutionDecisionIsAlgo = input.ReadBool();
            break;
          }
          case 346: {
            MifidInvestmentDecision = input.ReadString();
            break;
          }
          case 352: {
            MifidInvestmentDecisionIsAlgo = input.ReadBool();
            break;
          }
          case 362: {
            SenderLocationId = input.ReadString();
            break;
          }
          case 370: {
            SenderOperatorId = input.ReadString();
            break;
          }
          case 378: {
            OperatorId = input.ReadString();
            break;
          }
          case 386: {
            FillCareOrderRequestId = input.ReadString();
            break;
          }
          case 394: {
            if (expirationUtcTimestamp_ == null) {
              ExpirationUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            input.ReadMessage(ExpirationUtcTimestamp);
            break;
          }
          case 402: {
            if (allocatedQty_ == null) {
              AllocatedQty = new global::Quarevia.Decimal();
            }
            input.ReadMessage(AllocatedQty);
            break;
          }
          case 410: {
            if (remainingQtyWithoutExecOrders_ == null) {
              RemainingQtyWithoutExecOrders = new global::Quarevia.Decimal();
            }
            input.ReadMessage(RemainingQtyWithoutExecOrders);
            break;
          }
          // 416 is field 52 with wire type 0, a varint bool.
          case 416: {
            AccessRemoved = input.ReadBool();
            break;
          }
          case 426: {
            ContingentSourceChainOrderId = input.ReadString();
            break;
          }
        }
      }
    }
  }

  #endregion

}

#endregion Designer generated code
