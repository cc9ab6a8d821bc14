/*
 * Defines the Protocol Buffers envelope for an order action. It holds a request id, sixteen
 * optional submessages for actions such as new, modify, cancel, suspend, activate and liquidate,
 * and optional regulatory and sender metadata. Presence of the numeric and bool fields is tracked
 * in _hasBits0, presence of the strings by a non-null backing field, and presence of the
 * submessages by a non-null reference. Equality, hashing, sizing, writing and merging all read
 * that presence state, and InternalMergeFrom dispatches on wire tags to the same setters. Unknown
 * tags are kept in _unknownFields and written after every known field.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Order2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class OrderRequest : pb::IMessage<OrderRequest>, pb::IBufferMessage {
  private static readonly pb::MessageParser<OrderRequest> _parser = new pb::MessageParser<OrderRequest>(() => new OrderRequest());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// The presence mask for the non-string scalars: 1 RequestId, 2 ClientRegulatoryAlgorithmId, 4
  /// MifidAlgorithmIdType, 8 OverrideExecutionWithinFirmWithNore, 16 MifidInvestmentDecisionIdType,
  /// 32 IsAutomated, 64 MifidExecutionDecisionIdType. The bits do not follow field-number order, so
  /// another scalar has to take a bit none of these use.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<OrderRequest> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Fetches the schema by position in the Order2 descriptor's message list; index 10 has to
    // match this message's place in that list.
    get { return global::Order2.Order2Reflection.Descriptor.MessageTypes[10]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public OrderRequest() {
    OnConstruction();
  }

  partial void OnConstruction();

  public OrderRequest(OrderRequest other) : this() {
    // The mask and the raw scalar values are copied together, so a field that was cleared keeps
    // its old value hidden in the copy as well.
    _hasBits0 = other._hasBits0;
    requestId_ = other.requestId_;
    // Each submessage is copied through its own Clone, so editing the copy's NewOrder leaves the
    // original untouched; a null stays null and the field stays absent.
    newOrder_ = other.newOrder_ != null ? other.newOrder_.Clone() : null;
    modifyOrder_ = other.modifyOrder_ != null ? other.modifyOrder_.Clone() : null;
    cancelOrder_ = other.cancelOrder_ != null ? other.cancelOrder_.Clone() : null;
    cancelAllOrders_ = other.cancelAllOrders_ != null ? other.cancelAllOrders_.Clone() : null;
    liquidateAll_ = other.liquidateAll_ != null ? other.liquidateAll_.Clone() : null;
    goFlat_ = other.goFlat_ != null ? other.goFlat_.Clone() : null;
    suspendOrder_ = other.suspendOrder_ != null ? other.suspendOrder_.Clone() : null;
    activateOrder_ = other.activateOrder_ != null ? other.activateOrder_.Clone() : null;
    activateAllOrders_ = other.activateAllOrders_ != null ? other.activateAllOrders_.Clone() : null;
    modifyUserAttributes_ = other.modifyUserAttributes_ != null ? other.modifyUserAttributes_.Clone() : null;
    newCompoundOrder_ = other.newCompoundOrder_ != null ? other.newCompoundOrder_.Clone() : null;
    syntheticLiquidate_ = other.syntheticLiquidate_ != null ? other.syntheticLiquidate_.Clone() : null;
    syntheticScratch_ = other.syntheticScratch_ != null ? other.syntheticScratch_.Clone() : null;
    goMarket_ = other.goMarket_ != null ? other.goMarket_.Clone() : null;
    approveOrder_ = other.approveOrder_ != null ? other.approveOrder_.Clone() : null;
    fillCareOrder_ = other.fillCareOrder_ != null ? other.fillCareOrder_.Clone() : null;
    // Strings are immutable in .NET, so sharing the reference is enough, and a null reference
    // carries "not set" over to the copy.
    onBehalfOfUser_ = other.onBehalfOfUser_;
    clientRegulatoryAlgorithmId_ = other.clientRegulatoryAlgorithmId_;
    mifidAlgorithmId_ = other.mifidAlgorithmId_;
    mifidAlgorithmIdType_ = other.mifidAlgorithmIdType_;
    overrideExecutionWithinFirmWithNore_ = other.overrideExecutionWithinFirmWithNore_;
    mifidInvestmentDecisionId_ = other.mifidInvestmentDecisionId_;
    mifidInvestmentDecisionIdType_ = other.mifidInvestmentDecisionIdType_;
    mifidExecutionDecisionId_ = other.mifidExecutionDecisionId_;
    mifidExecutionDecisionIdType_ = other.mifidExecutionDecisionIdType_;
    isAutomated_ = other.isAutomated_;
    senderLocationId_ = other.senderLocationId_;
    senderOperatorId_ = other.senderOperatorId_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  /// <summary>
  /// Returns a separate instance built by the copy constructor, with every present submessage
  /// cloned as well.
  /// </summary>
  public OrderRequest Clone() {
    return new OrderRequest(this);
  }

  /// <summary>Field number for the "request_id" field.</summary>
  public const int RequestIdFieldNumber = 1;
  private readonly static uint RequestIdDefaultValue = 0;

  private uint requestId_;
  public uint RequestId {
    // Returns 0 unless bit 1 is set, so an absent request id and an explicit 0 read the same;
    // HasRequestId is the only way to tell them apart.
    get { if ((_hasBits0 & 1) != 0) { return requestId_; } else { return RequestIdDefaultValue; } }
    set {
      _hasBits0 |= 1;
      requestId_ = value;
    }
  }
  /// <summary>Gets whether the "request_id" field is set</summary>
  public bool HasRequestId {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "request_id" field</summary>
  public void ClearRequestId() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "new_order" field.</summary>
  public const int NewOrderFieldNumber = 2;
  private global::Order2.NewOrder newOrder_;
  /// <summary>
  /// Message fields have no mask bit: a non-null reference means present, and assigning null clears
  /// the field. Unlike the string setters, this setter does not reject null.
  /// </summary>
  public global::Order2.NewOrder NewOrder {
    get { return newOrder_; }
    set {
      newOrder_ = value;
    }
  }

  /// <summary>Field number for the "modify_order" field.</summary>
  public const int ModifyOrderFieldNumber = 3;
  /// <summary>
  /// Each action submessage is its own field rather than one of a group of alternatives, so this
  /// class lets NewOrder and ModifyOrder be set together, and every present one is written, merged
  /// and compared.
  /// </summary>
  private global::Order2.ModifyOrder modifyOrder_;
  public global::Order2.ModifyOrder ModifyOrder {
    get { return modifyOrder_; }
    set {
      modifyOrder_ = value;
    }
  }

  /// <summary>Field number for the "cancel_order" field.</summary>
  public const int CancelOrderFieldNumber = 4;
  private global::Order2.CancelOrder cancelOrder_;
  public global::Order2.CancelOrder CancelOrder {
    get { return cancelOrder_; }
    set {
      cancelOrder_ = value;
    }
  }

  /// <summary>Field number for the "cancel_all_orders" field.</summary>
  public const int CancelAllOrdersFieldNumber = 14;
  /// <summary>
  /// Field numbers do not follow declaration order (14 here, 10 for SuspendOrder, 29 for
  /// ActivateAllOrders); the wire tag, not the position in this class, identifies a field.
  /// </summary>
  private global::Order2.CancelAllOrders cancelAllOrders_;
  public global::Order2.CancelAllOrders CancelAllOrders {
    get { return cancelAllOrders_; }
    set {
      cancelAllOrders_ = value;
    }
  }

  /// <summary>Field number for the "liquidate_all" field.</summary>
  public const int LiquidateAllFieldNumber = 20;
  /// <summary>
  /// Fields numbered 16 and up need two-byte tags, so LiquidateAll (20), GoFlat (21), ApproveOrder
  /// (22), FillCareOrder (28) and ActivateAllOrders (29) each cost one byte more on the wire than
  /// the lower-numbered actions.
  /// </summary>
  private global::Order2.LiquidateAll liquidateAll_;
  public global::Order2.LiquidateAll LiquidateAll {
    get { return liquidateAll_; }
    set {
      liquidateAll_ = value;
    }
  }

  /// <summary>Field number for the "go_flat" field.</summary>
  public const int GoFlatFieldNumber = 21;
  private global::Order2.GoFlat goFlat_;
  public global::Order2.GoFlat GoFlat {
    get { return goFlat_; }
    set {
      goFlat_ = value;
    }
  }

  /// <summary>Field number for the "suspend_order" field.</summary>
  public const int SuspendOrderFieldNumber = 10;
  private global::Order2.SuspendOrder suspendOrder_;
  public global::Order2.SuspendOrder SuspendOrder {
    get { return suspendOrder_; }
    set {
      suspendOrder_ = value;
    }
  }

  /// <summary>Field number for the "activate_order" field.</summary>
  public const int ActivateOrderFieldNumber = 5;
  private global::Order2.ActivateOrder activateOrder_;
  public global::Order2.ActivateOrder ActivateOrder {
    get { return activateOrder_; }
    set {
      activateOrder_ = value;
    }
  }

  /// <summary>Field number for the "activate_all_orders" field.</summary>
  public const int ActivateAllOrdersFieldNumber = 29;
  private global::Order2.ActivateAllOrders activateAllOrders_;
  public global::Order2.ActivateAllOrders ActivateAllOrders {
    get { return activateAllOrders_; }
    set {
      activateAllOrders_ = value;
    }
  }

  /// <summary>Field number for the "modify_user_attributes" field.</summary>
  public const int ModifyUserAttributesFieldNumber = 6;
  /// <summary>
  /// This type comes from the UserAttribute2 namespace, and three fields further down use types
  /// from Strategy2; all of them share this envelope's field numbering.
  /// </summary>
  private global::UserAttribute2.ModifyUserAttributes modifyUserAttributes_;
  public global::UserAttribute2.ModifyUserAttributes ModifyUserAttributes {
    get { return modifyUserAttributes_; }
    set {
      modifyUserAttributes_ = value;
    }
  }

  /// <summary>Field number for the "new_compound_order" field.</summary>
  public const int NewCompoundOrderFieldNumber = 8;
  private global::Order2.NewCompoundOrder newCompoundOrder_;
  public global::Order2.NewCompoundOrder NewCompoundOrder {
    get { return newCompoundOrder_; }
    set {
      newCompoundOrder_ = value;
    }
  }

  /// <summary>Field number for the "synthetic_liquidate" field.</summary>
  public const int SyntheticLiquidateFieldNumber = 11;
  private global::Strategy2.SyntheticLiquidate syntheticLiquidate_;
  public global::Strategy2.SyntheticLiquidate SyntheticLiquidate {
    get { return syntheticLiquidate_; }
    set {
      syntheticLiquidate_ = value;
    }
  }

  /// <summary>Field number for the "synthetic_scratch" field.</summary>
  public const int SyntheticScratchFieldNumber = 12;
  private global::Strategy2.SyntheticScratch syntheticScratch_;
  public global::Strategy2.SyntheticScratch SyntheticScratch {
    get { return syntheticScratch_; }
    set {
      syntheticScratch_ = value;
    }
  }

  /// <summary>Field number for the "go_market" field.</summary>
  public const int GoMarketFieldNumber = 13;
  private global::Strategy2.GoMarket goMarket_;
  public global::Strategy2.GoMarket GoMarket {
    get { return goMarket_; }
    set {
      goMarket_ = value;
    }
  }

  /// <summary>Field number for the "approve_order" field.</summary>
  public const int ApproveOrderFieldNumber = 22;
  private global::Order2.ApproveOrder approveOrder_;
  public global::Order2.ApproveOrder ApproveOrder {
    get { return approveOrder_; }
    set {
      approveOrder_ = value;
    }
  }

  /// <summary>Field number for the "fill_care_order" field.</summary>
  public const int FillCareOrderFieldNumber = 28;
  private global::Order2.FillCareOrder fillCareOrder_;
  public global::Order2.FillCareOrder FillCareOrder {
    get { return fillCareOrder_; }
    set {
      fillCareOrder_ = value;
    }
  }

  /// <summary>Field number for the "on_behalf_of_user" field.</summary>
  public const int OnBehalfOfUserFieldNumber = 7;
  private readonly static string OnBehalfOfUserDefaultValue = "";

  private string onBehalfOfUser_;
  public string OnBehalfOfUser {
    // An unset field reads as the empty default, so only HasOnBehalfOfUser tells an unset field
    // apart from one set to an empty string.
    get { return onBehalfOfUser_ ?? OnBehalfOfUserDefaultValue; }
    set {
      // CheckNotNull throws ArgumentNullException for null; ClearOnBehalfOfUser is the way to
      // unset the field.
      onBehalfOfUser_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "on_behalf_of_user" field is set</summary>
  public bool HasOnBehalfOfUser {
    // Presence is the null check on the backing field rather than a mask bit, which is why none of
    // the string fields take a bit in _hasBits0.
    get { return onBehalfOfUser_ != null; }
  }
  /// <summary>Clears the value of the "on_behalf_of_user" field</summary>
  public void ClearOnBehalfOfUser() {
    // Setting the backing field to null is what marks the field absent; the getter then falls back
    // to the default and serialization skips it.
    onBehalfOfUser_ = null;
  }

  /// <summary>Field number for the "client_regulatory_algorithm_id" field.</summary>
  public const int ClientRegulatoryAlgorithmIdFieldNumber = 9;
  private readonly static uint ClientRegulatoryAlgorithmIdDefaultValue = 0;

  private uint clientRegulatoryAlgorithmId_;
  public uint ClientRegulatoryAlgorithmId {
    // Reads bit 2 of the mask; an unset id reads as 0.
    get { if ((_hasBits0 & 2) != 0) { return clientRegulatoryAlgorithmId_; } else { return ClientRegulatoryAlgorithmIdDefaultValue; } }
    set {
      _hasBits0 |= 2;
      clientRegulatoryAlgorithmId_ = value;
    }
  }
  /// <summary>Gets whether the "client_regulatory_algorithm_id" field is set</summary>
  public bool HasClientRegulatoryAlgorithmId {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "client_regulatory_algorithm_id" field</summary>
  public void ClearClientRegulatoryAlgorithmId() {
    // Only the bit is cleared. clientRegulatoryAlgorithmId_ keeps its old value, but the getter
    // returns 0 until a new value is set.
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "mifid_algorithm_id" field.</summary>
  public const int MifidAlgorithmIdFieldNumber = 15;
  private readonly static string MifidAlgorithmIdDefaultValue = "";

  private string mifidAlgorithmId_;
  public string MifidAlgorithmId {
    get { return mifidAlgorithmId_ ?? MifidAlgorithmIdDefaultValue; }
    set {
      mifidAlgorithmId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "mifid_algorithm_id" field is set</summary>
  public bool HasMifidAlgorithmId {
    get { return mifidAlgorithmId_ != null; }
  }
  /// <summary>Clears the value of the "mifid_algorithm_id" field</summary>
  public void ClearMifidAlgorithmId() {
    mifidAlgorithmId_ = null;
  }

  /// <summary>Field number for the "mifid_algorithm_id_type" field.</summary>
  public const int MifidAlgorithmIdTypeFieldNumber = 16;
  private readonly static uint MifidAlgorithmIdTypeDefaultValue = 0;

  private uint mifidAlgorithmIdType_;
  public uint MifidAlgorithmIdType {
    // Bit 4 of the mask; an unset type reads as 0.
    get { if ((_hasBits0 & 4) != 0) { return mifidAlgorithmIdType_; } else { return MifidAlgorithmIdTypeDefaultValue; } }
    set {
      _hasBits0 |= 4;
      mifidAlgorithmIdType_ = value;
    }
  }
  /// <summary>Gets whether the "mifid_algorithm_id_type" field is set</summary>
  public bool HasMifidAlgorithmIdType {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "mifid_algorithm_id_type" field</summary>
  public void ClearMifidAlgorithmIdType() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "override_execution_within_firm_with_nore" field.</summary>
  public const int OverrideExecutionWithinFirmWithNoreFieldNumber = 17;
  private readonly static bool OverrideExecutionWithinFirmWithNoreDefaultValue = false;

  private bool overrideExecutionWithinFirmWithNore_;
  public bool OverrideExecutionWithinFirmWithNore {
    // Bit 8 of the mask. An unset flag reads as false, so HasOverrideExecutionWithinFirmWithNore
    // is the only way to tell "unset" from an explicit false.
    get { if ((_hasBits0 & 8) != 0) { return overrideExecutionWithinFirmWithNore_; } else { return OverrideExecutionWithinFirmWithNoreDefaultValue; } }
    set {
      _hasBits0 |= 8;
      overrideExecutionWithinFirmWithNore_ = value;
    }
  }
  /// <summary>Gets whether the "override_execution_within_firm_with_nore" field is set</summary>
  public bool HasOverrideExecutionWithinFirmWithNore {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "override_execution_within_firm_with_nore" field</summary>
  public void ClearOverrideExecutionWithinFirmWithNore() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "mifid_investment_decision_id" field.</summary>
  public const int MifidInvestmentDecisionIdFieldNumber = 18;
  private readonly static string MifidInvestmentDecisionIdDefaultValue = "";

  private string mifidInvestmentDecisionId_;
  public string MifidInvestmentDecisionId {
    get { return mifidInvestmentDecisionId_ ?? MifidInvestmentDecisionIdDefaultValue; }
    set {
      mifidInvestmentDecisionId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "mifid_investment_decision_id" field is set</summary>
  public bool HasMifidInvestmentDecisionId {
    get { return mifidInvestmentDecisionId_ != null; }
  }
  /// <summary>Clears the value of the "mifid_investment_decision_id" field</summary>
  public void ClearMifidInvestmentDecisionId() {
    mifidInvestmentDecisionId_ = null;
  }

  /// <summary>Field number for the "mifid_investment_decision_id_type" field.</summary>
  public const int MifidInvestmentDecisionIdTypeFieldNumber = 19;
  private readonly static uint MifidInvestmentDecisionIdTypeDefaultValue = 0;

  private uint mifidInvestmentDecisionIdType_;
  public uint MifidInvestmentDecisionIdType {
    // Bit 16 of the mask.
    get { if ((_hasBits0 & 16) != 0) { return mifidInvestmentDecisionIdType_; } else { return MifidInvestmentDecisionIdTypeDefaultValue; } }
    set {
      _hasBits0 |= 16;
      mifidInvestmentDecisionIdType_ = value;
    }
  }
  /// <summary>Gets whether the "mifid_investment_decision_id_type" field is set</summary>
  public bool HasMifidInvestmentDecisionIdType {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "mifid_investment_decision_id_type" field</summary>
  public void ClearMifidInvestmentDecisionIdType() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "mifid_execution_decision_id" field.</summary>
  public const int MifidExecutionDecisionIdFieldNumber = 24;
  private readonly static string MifidExecutionDecisionIdDefaultValue = "";

  private string mifidExecutionDecisionId_;
  public string MifidExecutionDecisionId {
    get { return mifidExecutionDecisionId_ ?? MifidExecutionDecisionIdDefaultValue; }
    set {
      mifidExecutionDecisionId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "mifid_execution_decision_id" field is set</summary>
  public bool HasMifidExecutionDecisionId {
    get { return mifidExecutionDecisionId_ != null; }
  }
  /// <summary>Clears the value of the "mifid_execution_decision_id" field</summary>
  public void ClearMifidExecutionDecisionId() {
    mifidExecutionDecisionId_ = null;
  }

  /// <summary>Field number for the "mifid_execution_decision_id_type" field.</summary>
  public const int MifidExecutionDecisionIdTypeFieldNumber = 25;
  private readonly static uint MifidExecutionDecisionIdTypeDefaultValue = 0;

  private uint mifidExecutionDecisionIdType_;
  public uint MifidExecutionDecisionIdType {
    // Bit 64 belongs to this field, while bit 32 belongs to IsAutomated, which is declared further
    // down; the bit values do not follow declaration order.
    get { if ((_hasBits0 & 64) != 0) { return mifidExecutionDecisionIdType_; } else { return MifidExecutionDecisionIdTypeDefaultValue; } }
    set {
      _hasBits0 |= 64;
      mifidExecutionDecisionIdType_ = value;
    }
  }
  /// <summary>Gets whether the "mifid_execution_decision_id_type" field is set</summary>
  public bool HasMifidExecutionDecisionIdType {
    get { return (_hasBits0 & 64) != 0; }
  }
  /// <summary>Clears the value of the "mifid_execution_decision_id_type" field</summary>
  public void ClearMifidExecutionDecisionIdType() {
    _hasBits0 &= ~64;
  }

  /// <summary>Field number for the "is_automated" field.</summary>
  public const int IsAutomatedFieldNumber = 23;
  private readonly static bool IsAutomatedDefaultValue = false;

  private bool isAutomated_;
  public bool IsAutomated {
    // Bit 32 of the mask. As with the other bool field, false is returned both when the flag is
    // unset and when it is explicitly false.
    get { if ((_hasBits0 & 32) != 0) { return isAutomated_; } else { return IsAutomatedDefaultValue; } }
    set {
      _hasBits0 |= 32;
      isAutomated_ = value;
    }
  }
  /// <summary>Gets whether the "is_automated" field is set</summary>
  public bool HasIsAutomated {
    get { return (_hasBits0 & 32) != 0; }
  }
  /// <summary>Clears the value of the "is_automated" field</summary>
  public void ClearIsAutomated() {
    _hasBits0 &= ~32;
  }

  /// <summary>Field number for the "sender_location_id" field.</summary>
  public const int SenderLocationIdFieldNumber = 26;
  private readonly static string SenderLocationIdDefaultValue = "";

  private string senderLocationId_;
  public string SenderLocationId {
    get { return senderLocationId_ ?? SenderLocationIdDefaultValue; }
    set {
      senderLocationId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "sender_location_id" field is set</summary>
  public bool HasSenderLocationId {
    get { return senderLocationId_ != null; }
  }
  /// <summary>Clears the value of the "sender_location_id" field</summary>
  public void ClearSenderLocationId() {
    senderLocationId_ = null;
  }

  /// <summary>Field number for the "sender_operator_id" field.</summary>
  public const int SenderOperatorIdFieldNumber = 27;
  private readonly static string SenderOperatorIdDefaultValue = "";

  private string senderOperatorId_;
  public string SenderOperatorId {
    get { return senderOperatorId_ ?? SenderOperatorIdDefaultValue; }
    set {
      senderOperatorId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "sender_operator_id" field is set</summary>
  public bool HasSenderOperatorId {
    get { return senderOperatorId_ != null; }
  }
  /// <summary>Clears the value of the "sender_operator_id" field</summary>
  public void ClearSenderOperatorId() {
    senderOperatorId_ = null;
  }

  public override bool Equals(object other) {
    return Equals(other as OrderRequest);
  }

  public bool Equals(OrderRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // The comparison uses getter values, so an unset scalar equals one set to its default.
    // Submessages go through object.Equals, which treats two nulls as equal and otherwise uses the
    // submessage's own Equals.
    if (RequestId != other.RequestId) return false;
    if (!object.Equals(NewOrder, other.NewOrder)) return false;
    if (!object.Equals(ModifyOrder, other.ModifyOrder)) return false;
    if (!object.Equals(CancelOrder, other.CancelOrder)) return false;
    if (!object.Equals(CancelAllOrders, other.CancelAllOrders)) return false;
    if (!object.Equals(LiquidateAll, other.LiquidateAll)) return false;
    if (!object.Equals(GoFlat, other.GoFlat)) return false;
    if (!object.Equals(SuspendOrder, other.SuspendOrder)) return false;
    if (!object.Equals(ActivateOrder, other.ActivateOrder)) return false;
    if (!object.Equals(ActivateAllOrders, other.ActivateAllOrders)) return false;
    if (!object.Equals(ModifyUserAttributes, other.ModifyUserAttributes)) return false;
    if (!object.Equals(NewCompoundOrder, other.NewCompoundOrder)) return false;
    if (!object.Equals(SyntheticLiquidate, other.SyntheticLiquidate)) return false;
    if (!object.Equals(SyntheticScratch, other.SyntheticScratch)) return false;
    if (!object.Equals(GoMarket, other.GoMarket)) return false;
    if (!object.Equals(ApproveOrder, other.ApproveOrder)) return false;
    if (!object.Equals(FillCareOrder, other.FillCareOrder)) return false;
    // String == compares contents ordinally, and an unset string reads as the default, so two
    // unset values compare equal.
    if (OnBehalfOfUser != other.OnBehalfOfUser) return false;
    if (ClientRegulatoryAlgorithmId != other.ClientRegulatoryAlgorithmId) return false;
    if (MifidAlgorithmId != other.MifidAlgorithmId) return false;
    if (MifidAlgorithmIdType != other.MifidAlgorithmIdType) return false;
    if (OverrideExecutionWithinFirmWithNore != other.OverrideExecutionWithinFirmWithNore) return false;
    if (MifidInvestmentDecisionId != other.MifidInvestmentDecisionId) return false;
    if (MifidInvestmentDecisionIdType != other.MifidInvestmentDecisionIdType) return false;
    if (MifidExecutionDecisionId != other.MifidExecutionDecisionId) return false;
    if (MifidExecutionDecisionIdType != other.MifidExecutionDecisionIdType) return false;
    if (IsAutomated != other.IsAutomated) return false;
    if (SenderLocationId != other.SenderLocationId) return false;
    if (SenderOperatorId != other.SenderOperatorId) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Only present fields contribute, and because XOR is order-independent, reordering these lines
    // does not change the result.
    if (HasRequestId) hash ^= RequestId.GetHashCode();
    // Checks the backing field rather than the property, but the two are the same reference, so
    // the hash includes only submessages that are actually set.
    if (newOrder_ != null) hash ^= NewOrder.GetHashCode();
    if (modifyOrder_ != null) hash ^= ModifyOrder.GetHashCode();
    if (cancelOrder_ != null) hash ^= CancelOrder.GetHashCode();
    if (cancelAllOrders_ != null) hash ^= CancelAllOrders.GetHashCode();
    if (liquidateAll_ != null) hash ^= LiquidateAll.GetHashCode();
    if (goFlat_ != null) hash ^= GoFlat.GetHashCode();
    if (suspendOrder_ != null) hash ^= SuspendOrder.GetHashCode();
    if (activateOrder_ != null) hash ^= ActivateOrder.GetHashCode();
    if (activateAllOrders_ != null) hash ^= ActivateAllOrders.GetHashCode();
    if (modifyUserAttributes_ != null) hash ^= ModifyUserAttributes.GetHashCode();
    if (newCompoundOrder_ != null) hash ^= NewCompoundOrder.GetHashCode();
    if (syntheticLiquidate_ != null) hash ^= SyntheticLiquidate.GetHashCode();
    if (syntheticScratch_ != null) hash ^= SyntheticScratch.GetHashCode();
    if (goMarket_ != null) hash ^= GoMarket.GetHashCode();
    if (approveOrder_ != null) hash ^= ApproveOrder.GetHashCode();
    if (fillCareOrder_ != null) hash ^= FillCareOrder.GetHashCode();
    if (HasOnBehalfOfUser) hash ^= OnBehalfOfUser.GetHashCode();
    if (HasClientRegulatoryAlgorithmId) hash ^= ClientRegulatoryAlgorithmId.GetHashCode();
    if (HasMifidAlgorithmId) hash ^= MifidAlgorithmId.GetHashCode();
    if (HasMifidAlgorithmIdType) hash ^= MifidAlgorithmIdType.GetHashCode();
    if (HasOverrideExecutionWithinFirmWithNore) hash ^= OverrideExecutionWithinFirmWithNore.GetHashCode();
    if (HasMifidInvestmentDecisionId) hash ^= MifidInvestmentDecisionId.GetHashCode();
    if (HasMifidInvestmentDecisionIdType) hash ^= MifidInvestmentDecisionIdType.GetHashCode();
    if (HasMifidExecutionDecisionId) hash ^= MifidExecutionDecisionId.GetHashCode();
    if (HasMifidExecutionDecisionIdType) hash ^= MifidExecutionDecisionIdType.GetHashCode();
    if (HasIsAutomated) hash ^= IsAutomated.GetHashCode();
    if (HasSenderLocationId) hash ^= SenderLocationId.GetHashCode();
    if (HasSenderOperatorId) hash ^= SenderOperatorId.GetHashCode();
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
  /// Fields are written in ascending field number (1 through 29), not in declaration order, and
  /// absent fields write nothing at all.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasRequestId) {
      output.WriteRawTag(8);
      output.WriteUInt32(RequestId);
    }
    if (newOrder_ != null) {
      // 18 = field 2 << 3 | wire type 2; WriteMessage writes the submessage's byte length first,
      // then its bytes.
      output.WriteRawTag(18);
      output.WriteMessage(NewOrder);
    }
    if (modifyOrder_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(ModifyOrder);
    }
    if (cancelOrder_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(CancelOrder);
    }
    if (activateOrder_ != null) {
      output.WriteRawTag(42);
      output.WriteMessage(ActivateOrder);
    }
    if (modifyUserAttributes_ != null) {
      output.WriteRawTag(50);
      output.WriteMessage(ModifyUserAttributes);
    }
    if (HasOnBehalfOfUser) {
      // 58 = 7 << 3 | 2. Strings use the length-delimited wire type and are written as a byte
      // length followed by UTF-8 bytes.
      output.WriteRawTag(58);
      output.WriteString(OnBehalfOfUser);
    }
    if (newCompoundOrder_ != null) {
      output.WriteRawTag(66);
      output.WriteMessage(NewCompoundOrder);
    }
    if (HasClientRegulatoryAlgorithmId) {
      output.WriteRawTag(72);
      output.WriteUInt32(ClientRegulatoryAlgorithmId);
    }
    if (suspendOrder_ != null) {
      output.WriteRawTag(82);
      output.WriteMessage(SuspendOrder);
    }
    if (syntheticLiquidate_ != null) {
      output.WriteRawTag(90);
      output.WriteMessage(SyntheticLiquidate);
    }
    if (syntheticScratch_ != null) {
      output.WriteRawTag(98);
      output.WriteMessage(SyntheticScratch);
    }
    if (goMarket_ != null) {
      output.WriteRawTag(106);
      output.WriteMessage(GoMarket);
    }
    if (cancelAllOrders_ != null) {
      output.WriteRawTag(114);
      output.WriteMessage(CancelAllOrders);
    }
    if (HasMifidAlgorithmId) {
      // 122 = 15 << 3 | 2, the last tag in this message that fits in one varint byte, because it
      // is below 128.
      output.WriteRawTag(122);
      output.WriteString(MifidAlgorithmId);
    }
    if (HasMifidAlgorithmIdType) {
      // Field 16 with a varint gives tag 128, which does not fit in one varint byte. Its low seven
      // bits (0) go out with the continuation bit set, as 128, and the remaining 128 >> 7 = 1
      // follows.
      output.WriteRawTag(128, 1);
      output.WriteUInt32(MifidAlgorithmIdType);
    }
    if (HasOverrideExecutionWithinFirmWithNore) {
      output.WriteRawTag(136, 1);
      output.WriteBool(OverrideExecutionWithinFirmWithNore);
    }
    if (HasMifidInvestmentDecisionId) {
      output.WriteRawTag(146, 1);
      output.WriteString(MifidInvestmentDecisionId);
    }
    if (HasMifidInvestmentDecisionIdType) {
      output.WriteRawTag(152, 1);
      output.WriteUInt32(MifidInvestmentDecisionIdType);
    }
    if (liquidateAll_ != null) {
      // 162 = 20 << 3 | 2, written as 162, 1: the low seven bits are 34, and 34 plus the
      // continuation bit 128 gives 162; then 162 >> 7 = 1.
      output.WriteRawTag(162, 1);
      output.WriteMessage(LiquidateAll);
    }
    if (goFlat_ != null) {
      output.WriteRawTag(170, 1);
      output.WriteMessage(GoFlat);
    }
    if (approveOrder_ != null) {
      output.WriteRawTag(178, 1);
      output.WriteMessage(ApproveOrder);
    }
    if (HasIsAutomated) {
      // 184 = 23 << 3 | 0; a bool is written as a one-byte varint, 0 or 1.
      output.WriteRawTag(184, 1);
      output.WriteBool(IsAutomated);
    }
    if (HasMifidExecutionDecisionId) {
      // 194 = 24 << 3 | 2. Field 24 falls between IsAutomated (23) and its id-type partner (25),
      // so it is written here rather than beside the other MiFID ids.
      output.WriteRawTag(194, 1);
      output.WriteString(MifidExecutionDecisionId);
    }
    if (HasMifidExecutionDecisionIdType) {
      output.WriteRawTag(200, 1);
      output.WriteUInt32(MifidExecutionDecisionIdType);
    }
    if (HasSenderLocationId) {
      output.WriteRawTag(210, 1);
      output.WriteString(SenderLocationId);
    }
    if (HasSenderOperatorId) {
      output.WriteRawTag(218, 1);
      output.WriteString(SenderOperatorId);
    }
    if (fillCareOrder_ != null) {
      output.WriteRawTag(226, 1);
      output.WriteMessage(FillCareOrder);
    }
    if (activateAllOrders_ != null) {
      // 234 = 29 << 3 | 2, the highest known tag in this message.
      output.WriteRawTag(234, 1);
      output.WriteMessage(ActivateAllOrders);
    }
    // Unknown fields always come last, after every known field, whatever their field numbers.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasRequestId) {
      // Each term is tag bytes plus payload. The terms are summed in a different order than
      // InternalWriteTo writes them, which is fine because the total does not depend on order, but
      // every field written there must be counted here.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RequestId);
    }
    if (newOrder_ != null) {
      // ComputeMessageSize already includes the submessage's length prefix along with its body, so
      // only the one tag byte is added here.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(NewOrder);
    }
    if (modifyOrder_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ModifyOrder);
    }
    if (cancelOrder_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(CancelOrder);
    }
    if (cancelAllOrders_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(CancelAllOrders);
    }
    if (liquidateAll_ != null) {
      // Two tag bytes, because field 20's tag of 162 takes two varint bytes.
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(LiquidateAll);
    }
    if (goFlat_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(GoFlat);
    }
    if (suspendOrder_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SuspendOrder);
    }
    if (activateOrder_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ActivateOrder);
    }
    if (activateAllOrders_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(ActivateAllOrders);
    }
    if (modifyUserAttributes_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ModifyUserAttributes);
    }
    if (newCompoundOrder_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(NewCompoundOrder);
    }
    if (syntheticLiquidate_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SyntheticLiquidate);
    }
    if (syntheticScratch_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SyntheticScratch);
    }
    if (goMarket_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(GoMarket);
    }
    if (approveOrder_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(ApproveOrder);
    }
    if (fillCareOrder_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(FillCareOrder);
    }
    if (HasOnBehalfOfUser) {
      // ComputeStringSize counts the length prefix plus the UTF-8 byte count, which can exceed the
      // character count for non-ASCII text.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(OnBehalfOfUser);
    }
    if (HasClientRegulatoryAlgorithmId) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ClientRegulatoryAlgorithmId);
    }
    if (HasMifidAlgorithmId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(MifidAlgorithmId);
    }
    if (HasMifidAlgorithmIdType) {
      // For example, a value of 300 costs two tag bytes plus a two-byte varint, 4 bytes in all.
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MifidAlgorithmIdType);
    }
    if (HasOverrideExecutionWithinFirmWithNore) {
      // Two tag bytes plus one value byte, whatever the value; an explicit false still costs 3
      // bytes.
      size += 2 + 1;
    }
    if (HasMifidInvestmentDecisionId) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(MifidInvestmentDecisionId);
    }
    if (HasMifidInvestmentDecisionIdType) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MifidInvestmentDecisionIdType);
    }
    if (HasMifidExecutionDecisionId) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(MifidExecutionDecisionId);
    }
    if (HasMifidExecutionDecisionIdType) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MifidExecutionDecisionIdType);
    }
    if (HasIsAutomated) {
      // Like the other bool field, this is a fixed 3 bytes: a two-byte tag for field 23 and one
      // value byte.
      size += 2 + 1;
    }
    if (HasSenderLocationId) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(SenderLocationId);
    }
    if (HasSenderOperatorId) {
      size += 2 + pb::CodedOutputStream.ComputeStringSize(SenderOperatorId);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Merges field by field: present scalars and strings in other overwrite this message's values,
  /// absent ones leave them alone, and a null other changes nothing.
  /// </summary>
  public void MergeFrom(OrderRequest other) {
    if (other == null) {
      return;
    }
    if (other.HasRequestId) {
      RequestId = other.RequestId;
    }
    // Submessages merge recursively. An absent one here is first created empty so that other's
    // fields can be merged into it, and a present one keeps any fields other does not set.
    if (other.newOrder_ != null) {
      if (newOrder_ == null) {
        NewOrder = new global::Order2.NewOrder();
      }
      // Merges into this message's own instance and never adopts other's reference, so later
      // changes to other's NewOrder do not show up here.
      NewOrder.MergeFrom(other.NewOrder);
    }
    if (other.modifyOrder_ != null) {
      if (modifyOrder_ == null) {
        ModifyOrder = new global::Order2.ModifyOrder();
      }
      ModifyOrder.MergeFrom(other.ModifyOrder);
    }
    if (other.cancelOrder_ != null) {
      if (cancelOrder_ == null) {
        CancelOrder = new global::Order2.CancelOrder();
      }
      CancelOrder.MergeFrom(other.CancelOrder);
    }
    if (other.cancelAllOrders_ != null) {
      if (cancelAllOrders_ == null) {
        CancelAllOrders = new global::Order2.CancelAllOrders();
      }
      CancelAllOrders.MergeFrom(other.CancelAllOrders);
    }
    if (other.liquidateAll_ != null) {
      if (liquidateAll_ == null) {
        LiquidateAll = new global::Order2.LiquidateAll();
      }
      LiquidateAll.MergeFrom(other.LiquidateAll);
    }
    if (other.goFlat_ != null) {
      if (goFlat_ == null) {
        GoFlat = new global::Order2.GoFlat();
      }
      GoFlat.MergeFrom(other.GoFlat);
    }
    if (other.suspendOrder_ != null) {
      if (suspendOrder_ == null) {
        SuspendOrder = new global::Order2.SuspendOrder();
      }
      SuspendOrder.MergeFrom(other.SuspendOrder);
    }
    if (other.activateOrder_ != null) {
      if (activateOrder_ == null) {
        ActivateOrder = new global::Order2.ActivateOrder();
      }
      ActivateOrder.MergeFrom(other.ActivateOrder);
    }
    if (other.activateAllOrders_ != null) {
      if (activateAllOrders_ == null) {
        ActivateAllOrders = new global::Order2.ActivateAllOrders();
      }
      ActivateAllOrders.MergeFrom(other.ActivateAllOrders);
    }
    if (other.modifyUserAttributes_ != null) {
      if (modifyUserAttributes_ == null) {
        ModifyUserAttributes = new global::UserAttribute2.ModifyUserAttributes();
      }
      ModifyUserAttributes.MergeFrom(other.ModifyUserAttributes);
    }
    if (other.newCompoundOrder_ != null) {
      if (newCompoundOrder_ == null) {
        NewCompoundOrder = new global::Order2.NewCompoundOrder();
      }
      NewCompoundOrder.MergeFrom(other.NewCompoundOrder);
    }
    if (other.syntheticLiquidate_ != null) {
      if (syntheticLiquidate_ == null) {
        SyntheticLiquidate = new global::Strategy2.SyntheticLiquidate();
      }
      SyntheticLiquidate.MergeFrom(other.SyntheticLiquidate);
    }
    if (other.syntheticScratch_ != null) {
      if (syntheticScratch_ == null) {
        SyntheticScratch = new global::Strategy2.SyntheticScratch();
      }
      SyntheticScratch.MergeFrom(other.SyntheticScratch);
    }
    if (other.goMarket_ != null) {
      if (goMarket_ == null) {
        GoMarket = new global::Strategy2.GoMarket();
      }
      GoMarket.MergeFrom(other.GoMarket);
    }
    if (other.approveOrder_ != null) {
      if (approveOrder_ == null) {
        ApproveOrder = new global::Order2.ApproveOrder();
      }
      ApproveOrder.MergeFrom(other.ApproveOrder);
    }
    if (other.fillCareOrder_ != null) {
      if (fillCareOrder_ == null) {
        FillCareOrder = new global::Order2.FillCareOrder();
      }
      FillCareOrder.MergeFrom(other.FillCareOrder);
    }
    if (other.HasOnBehalfOfUser) {
      // The setter copies the reference and sets presence; since other's value is already
      // non-null, CheckNotNull cannot throw here.
      OnBehalfOfUser = other.OnBehalfOfUser;
    }
    if (other.HasClientRegulatoryAlgorithmId) {
      ClientRegulatoryAlgorithmId = other.ClientRegulatoryAlgorithmId;
    }
    if (other.HasMifidAlgorithmId) {
      MifidAlgorithmId = other.MifidAlgorithmId;
    }
    if (other.HasMifidAlgorithmIdType) {
      MifidAlgorithmIdType = other.MifidAlgorithmIdType;
    }
    if (other.HasOverrideExecutionWithinFirmWithNore) {
      OverrideExecutionWithinFirmWithNore = other.OverrideExecutionWithinFirmWithNore;
    }
    if (other.HasMifidInvestmentDecisionId) {
      MifidInvestmentDecisionId = other.MifidInvestmentDecisionId;
    }
    if (other.HasMifidInvestmentDecisionIdType) {
      MifidInvestmentDecisionIdType = other.MifidInvestmentDecisionIdType;
    }
    if (other.HasMifidExecutionDecisionId) {
      MifidExecutionDecisionId = other.MifidExecutionDecisionId;
    }
    if (other.HasMifidExecutionDecisionIdType) {
      MifidExecutionDecisionIdType = other.MifidExecutionDecisionIdType;
    }
    if (other.HasIsAutomated) {
      IsAutomated = other.IsAutomated;
    }
    if (other.HasSenderLocationId) {
      SenderLocationId = other.SenderLocationId;
    }
    if (other.HasSenderOperatorId) {
      SenderOperatorId = other.SenderOperatorId;
    }
    // Unknown fields from both messages are combined, so records this type cannot interpret
    // survive the merge.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Parses from the stream into this existing message, so it merges: fields the input does not
  /// contain keep their current values.
  /// </summary>
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 ends a group; returning hands control back to the reader of the enclosing group.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Any tag not listed below, including a known field number that arrives with a different
          // wire type, is stored here rather than dropped, and InternalWriteTo writes it back out.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // If the same scalar tag appears more than once, each read overwrites the previous one,
          // so the last value wins.
          RequestId = input.ReadUInt32();
          break;
        }
        case 18: {
          // If a submessage tag appears twice, the second payload is merged into the instance
          // created for the first rather than replacing it.
          if (newOrder_ == null) {
            NewOrder = new global::Order2.NewOrder();
          }
          input.ReadMessage(NewOrder);
          break;
        }
        case 26: {
          if (modifyOrder_ == null) {
            ModifyOrder = new global::Order2.ModifyOrder();
          }
          input.ReadMessage(ModifyOrder);
          break;
        }
        case 34: {
          if (cancelOrder_ == null) {
            CancelOrder = new global::Order2.CancelOrder();
          }
          input.ReadMessage(CancelOrder);
          break;
        }
        case 42: {
          if (activateOrder_ == null) {
            ActivateOrder = new global::Order2.ActivateOrder();
          }
          input.ReadMessage(ActivateOrder);
          break;
        }
        case 50: {
          if (modifyUserAttributes_ == null) {
            ModifyUserAttributes = new global::UserAttribute2.ModifyUserAttributes();
          }
          input.ReadMessage(ModifyUserAttributes);
          break;
        }
        case 58: {
          // ReadString decodes UTF-8, and the setter marks the field present even when the decoded
          // string is empty.
          OnBehalfOfUser = input.ReadString();
          break;
        }
        case 66: {
          if (newCompoundOrder_ == null) {
            NewCompoundOrder = new global::Order2.NewCompoundOrder();
          }
          input.ReadMessage(NewCompoundOrder);
          break;
        }
        case 72: {
          ClientRegulatoryAlgorithmId = input.ReadUInt32();
          break;
        }
        case 82: {
          if (suspendOrder_ == null) {
            SuspendOrder = new global::Order2.SuspendOrder();
          }
          input.ReadMessage(SuspendOrder);
          break;
        }
        case 90: {
          if (syntheticLiquidate_ == null) {
            SyntheticLiquidate = new global::Strategy2.SyntheticLiquidate();
          }
          input.ReadMessage(SyntheticLiquidate);
          break;
        }
        case 98: {
          if (syntheticScratch_ == null) {
            SyntheticScratch = new global::Strategy2.SyntheticScratch();
          }
          input.ReadMessage(SyntheticScratch);
          break;
        }
        case 106: {
          if (goMarket_ == null) {
            GoMarket = new global::Strategy2.GoMarket();
          }
          input.ReadMessage(GoMarket);
          break;
        }
        case 114: {
          if (cancelAllOrders_ == null) {
            CancelAllOrders = new global::Order2.CancelAllOrders();
          }
          input.ReadMessage(CancelAllOrders);
          break;
        }
        case 122: {
          MifidAlgorithmId = input.ReadString();
          break;
        }
        // 128 is the single tag value that ReadTag decodes from the two bytes 128, 1 that
        // InternalWriteTo writes for field 16; every case from here on is a two-byte tag on the
        // wire.
        case 128: {
          MifidAlgorithmIdType = input.ReadUInt32();
          break;
        }
        case 136: {
          OverrideExecutionWithinFirmWithNore = input.ReadBool();
          break;
        }
        case 146: {
          MifidInvestmentDecisionId = input.ReadString();
          break;
        }
        case 152: {
          MifidInvestmentDecisionIdType = input.ReadUInt32();
          break;
        }
        case 162: {
          if (liquidateAll_ == null) {
            LiquidateAll = new global::Order2.LiquidateAll();
          }
          input.ReadMessage(LiquidateAll);
          break;
        }
        case 170: {
          if (goFlat_ == null) {
            GoFlat = new global::Order2.GoFlat();
          }
          input.ReadMessage(GoFlat);
          break;
        }
        case 178: {
          if (approveOrder_ == null) {
            ApproveOrder = new global::Order2.ApproveOrder();
          }
          input.ReadMessage(ApproveOrder);
          break;
        }
        case 184: {
          // A varint read as a bool; the setter marks bit 32 present even when the value is false.
          IsAutomated = input.ReadBool();
          break;
        }
        case 194: {
          MifidExecutionDecisionId = input.ReadString();
          break;
        }
        case 200: {
          MifidExecutionDecisionIdType = input.ReadUInt32();
          break;
        }
        case 210: {
          SenderLocationId = input.ReadString();
          break;
        }
        case 218: {
          SenderOperatorId = input.ReadString();
          break;
        }
        case 226: {
          if (fillCareOrder_ == null) {
            FillCareOrder = new global::Order2.FillCareOrder();
          }
          input.ReadMessage(FillCareOrder);
          break;
        }
        // The last known tag (field 29); any higher field number falls to the default case and
        // lands in _unknownFields.
        case 234: {
          if (activateAllOrders_ == null) {
            ActivateAllOrders = new global::Order2.ActivateAllOrders();
          }
          input.ReadMessage(ActivateAllOrders);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
