/*
 * Models the OtcRequest protobuf message: a request id plus twelve optional nested messages, each
 * at a fixed field number. Parsing through Parser or MergeFrom(CodedInputStream) goes to
 * InternalMergeFrom, and writing through WriteTo goes to InternalWriteTo, with CalculateSize
 * predicting the same byte count that writer produces. Every field's presence is null versus
 * non-null, so no presence bits are kept. Nothing here makes the nested fields exclusive: any
 * number of them may be set at once, and each is written, compared and merged on its own. Tags the
 * parser does not handle are kept in _unknownFields and written back after the known fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Otc1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class OtcRequest : pb::IMessage<OtcRequest>, pb::IBufferMessage {
  /// <summary>
  /// Shared parser; its factory gives every parse a fresh, empty OtcRequest.
  /// </summary>
  private static readonly pb::MessageParser<OtcRequest> _parser = new pb::MessageParser<OtcRequest>(() => new OtcRequest());
  /// <summary>
  /// Stays null until a field with an unhandled tag is read or merged in; InternalWriteTo emits it
  /// after the known fields.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<OtcRequest> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 0 in the file's message list; it must track the order of messages in that file, just
    // as OtcReport relies on index 1.
    get { return global::Otc1.Otc1Reflection.Descriptor.MessageTypes[0]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public OtcRequest() {
    OnConstruction();
  }

  /// <summary>
  /// Partial hook; the constructor's call does nothing unless another part of the class implements
  /// it.
  /// </summary>
  partial void OnConstruction();

  /// <summary>
  /// Shares the request id string, which cannot change in place, and replaces each non-null nested
  /// message with the result of its own Clone, so the two objects hold separate nested instances.
  /// </summary>
  public OtcRequest(OtcRequest other) : this() {
    requestId_ = other.requestId_;
    otcInstancesSubscription_ = other.otcInstancesSubscription_ != null ? other.otcInstancesSubscription_.Clone() : null;
    hedgeBooksSubscription_ = other.hedgeBooksSubscription_ != null ? other.hedgeBooksSubscription_.Clone() : null;
    hedgeBookDetailsSubscription_ = other.hedgeBookDetailsSubscription_ != null ? other.hedgeBookDetailsSubscription_.Clone() : null;
    offsetHedgeBalanceRequest_ = other.offsetHedgeBalanceRequest_ != null ? other.offsetHedgeBalanceRequest_.Clone() : null;
    changeOtcStateRequest_ = other.changeOtcStateRequest_ != null ? other.changeOtcStateRequest_.Clone() : null;
    fillCashOrderRequest_ = other.fillCashOrderRequest_ != null ? other.fillCashOrderRequest_.Clone() : null;
    archiveHedgeBalanceDetailsRequest_ = other.archiveHedgeBalanceDetailsRequest_ != null ? other.archiveHedgeBalanceDetailsRequest_.Clone() : null;
    balanceItemsLinksRequest_ = other.balanceItemsLinksRequest_ != null ? other.balanceItemsLinksRequest_.Clone() : null;
    tailManagementConfigurationSubscription_ = other.tailManagementConfigurationSubscription_ != null ? other.tailManagementConfigurationSubscription_.Clone() : null;
    tailManagementConfigurationSubscription2_ = other.tailManagementConfigurationSubscription2_ != null ? other.tailManagementConfigurationSubscription2_.Clone() : null;
    updateTailManagementConfiguration_ = other.updateTailManagementConfiguration_ != null ? other.updateTailManagementConfiguration_.Clone() : null;
    requestTailManagementConfigurationMetadata_ = other.requestTailManagementConfigurationMetadata_ != null ? other.requestTailManagementConfigurationMetadata_.Clone() : null;
    // Unknown fields are copied too, so a clone keeps data with unrecognised tags.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public OtcRequest Clone() {
    return new OtcRequest(this);
  }

  /// <summary>Field number for the "request_id" field.</summary>
  public const int RequestIdFieldNumber = 1;
  /// <summary>
  /// Returned by RequestId while the field is unset, so callers get an empty string instead of
  /// null; HasRequestId still reports the field as absent.
  /// </summary>
  private readonly static string RequestIdDefaultValue = "";

  private string requestId_;
  public string RequestId {
    get { return requestId_ ?? RequestIdDefaultValue; }
    set {
      // Null throws through CheckNotNull; ClearRequestId is the way to unset the field.
      requestId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "request_id" field is set</summary>
  public bool HasRequestId {
    get { return requestId_ != null; }
  }
  /// <summary>Clears the value of the "request_id" field</summary>
  public void ClearRequestId() {
    requestId_ = null;
  }

  /// <summary>Field number for the "otc_instances_subscription" field.</summary>
  public const int OtcInstancesSubscriptionFieldNumber = 2;
  /// <summary>
  /// Null means absent: assigning null clears the field, which is then neither written, hashed nor
  /// counted in the size.
  /// </summary>
  private global::Otc1.OtcInstancesSubscription otcInstancesSubscription_;
  public global::Otc1.OtcInstancesSubscription OtcInstancesSubscription {
    get { return otcInstancesSubscription_; }
    set {
      otcInstancesSubscription_ = value;
    }
  }

  /// <summary>Field number for the "hedge_books_subscription" field.</summary>
  public const int HedgeBooksSubscriptionFieldNumber = 3;
  private global::Otc1.HedgeBooksSubscription hedgeBooksSubscription_;
  public global::Otc1.HedgeBooksSubscription HedgeBooksSubscription {
    get { return hedgeBooksSubscription_; }
    set {
      hedgeBooksSubscription_ = value;
    }
  }

  /// <summary>Field number for the "hedge_book_details_subscription" field.</summary>
  public const int HedgeBookDetailsSubscriptionFieldNumber = 4;
  private global::Otc1.HedgeBookDetailsSubscription hedgeBookDetailsSubscription_;
  public global::Otc1.HedgeBookDetailsSubscription HedgeBookDetailsSubscription {
    get { return hedgeBookDetailsSubscription_; }
    set {
      hedgeBookDetailsSubscription_ = value;
    }
  }

  /// <summary>Field number for the "offset_hedge_balance_request" field.</summary>
  public const int OffsetHedgeBalanceRequestFieldNumber = 5;
  private global::Otc1.OffsetHedgeBalanceRequest offsetHedgeBalanceRequest_;
  public global::Otc1.OffsetHedgeBalanceRequest OffsetHedgeBalanceRequest {
    get { return offsetHedgeBalanceRequest_; }
    set {
      offsetHedgeBalanceRequest_ = value;
    }
  }

  /// <summary>Field number for the "change_otc_state_request" field.</summary>
  public const int ChangeOtcStateRequestFieldNumber = 6;
  private global::Otc1.ChangeOtcStateRequest changeOtcStateRequest_;
  public global::Otc1.ChangeOtcStateRequest ChangeOtcStateRequest {
    get { return changeOtcStateRequest_; }
    set {
      changeOtcStateRequest_ = value;
    }
  }

  /// <summary>Field number for the "fill_cash_order_request" field.</summary>
  public const int FillCashOrderRequestFieldNumber = 7;
  private global::Otc1.FillCashOrderRequest fillCashOrderRequest_;
  public global::Otc1.FillCashOrderRequest FillCashOrderRequest {
    get { return fillCashOrderRequest_; }
    set {
      fillCashOrderRequest_ = value;
    }
  }

  /// <summary>Field number for the "archive_hedge_balance_details_request" field.</summary>
  public const int ArchiveHedgeBalanceDetailsRequestFieldNumber = 8;
  private global::Otc1.ArchiveHedgeBalanceDetailsRequest archiveHedgeBalanceDetailsRequest_;
  public global::Otc1.ArchiveHedgeBalanceDetailsRequest ArchiveHedgeBalanceDetailsRequest {
    get { return archiveHedgeBalanceDetailsRequest_; }
    set {
      archiveHedgeBalanceDetailsRequest_ = value;
    }
  }

  /// <summary>Field number for the "balance_items_links_request" field.</summary>
  public const int BalanceItemsLinksRequestFieldNumber = 9;
  private global::Otc1.BalanceItemsLinksRequest balanceItemsLinksRequest_;
  public global::Otc1.BalanceItemsLinksRequest BalanceItemsLinksRequest {
    get { return balanceItemsLinksRequest_; }
    set {
      balanceItemsLinksRequest_ = value;
    }
  }

  /// <summary>Field number for the "tail_management_configuration_subscription" field.</summary>
  public const int TailManagementConfigurationSubscriptionFieldNumber = 10;
  private global::Otc1.TailManagementConfigurationSubscription tailManagementConfigurationSubscription_;
  [global::System.ObsoleteAttribute]
  public global::Otc1.TailManagementConfigurationSubscription TailManagementConfigurationSubscription {
    get { return tailManagementConfigurationSubscription_; }
    set {
      tailManagementConfigurationSubscription_ = value;
    }
  }

  /// <summary>Field number for the "tail_management_configuration_subscription_2" field.</summary>
  public const int TailManagementConfigurationSubscription2FieldNumber = 14;
  /// <summary>
  /// Field 14's tag, (14&lt;&lt;3)|2 = 114, still fits in one byte, so every tag in this message is
  /// a single byte.
  /// </summary>
  private global::Otc1.TailManagementConfigurationSubscription2 tailManagementConfigurationSubscription2_;
  public global::Otc1.TailManagementConfigurationSubscription2 TailManagementConfigurationSubscription2 {
    get { return tailManagementConfigurationSubscription2_; }
    set {
      tailManagementConfigurationSubscription2_ = value;
    }
  }

  /// <summary>Field number for the "update_tail_management_configuration" field.</summary>
  public const int UpdateTailManagementConfigurationFieldNumber = 11;
  private global::Otc1.UpdateTailManagementConfiguration updateTailManagementConfiguration_;
  public global::Otc1.UpdateTailManagementConfiguration UpdateTailManagementConfiguration {
    get { return updateTailManagementConfiguration_; }
    set {
      updateTailManagementConfiguration_ = value;
    }
  }

  /// <summary>Field number for the "request_tail_management_configuration_metadata" field.</summary>
  public const int RequestTailManagementConfigurationMetadataFieldNumber = 12;
  private global::Otc1.RequestTailManagementConfigurationMetadata requestTailManagementConfigurationMetadata_;
  public global::Otc1.RequestTailManagementConfigurationMetadata RequestTailManagementConfigurationMetadata {
    get { return requestTailManagementConfigurationMetadata_; }
    set {
      requestTailManagementConfigurationMetadata_ = value;
    }
  }

  /// <summary>
  /// The typed overload does the work; anything that is not an OtcRequest becomes null through the
  /// as cast and compares unequal.
  /// </summary>
  public override bool Equals(object other) {
    return Equals(other as OtcRequest);
  }

  /// <summary>
  /// Compares fields in declaration order and returns at the first mismatch; nested messages go
  /// through object.Equals, so null matches only null, and the unknown fields must also be equal.
  /// </summary>
  public bool Equals(OtcRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (RequestId != other.RequestId) return false;
    if (!object.Equals(OtcInstancesSubscription, other.OtcInstancesSubscription)) return false;
    if (!object.Equals(HedgeBooksSubscription, other.HedgeBooksSubscription)) return false;
    if (!object.Equals(HedgeBookDetailsSubscription, other.HedgeBookDetailsSubscription)) return false;
    if (!object.Equals(OffsetHedgeBalanceRequest, other.OffsetHedgeBalanceRequest)) return false;
    if (!object.Equals(ChangeOtcStateRequest, other.ChangeOtcStateRequest)) return false;
    if (!object.Equals(FillCashOrderRequest, other.FillCashOrderRequest)) return false;
    if (!object.Equals(ArchiveHedgeBalanceDetailsRequest, other.ArchiveHedgeBalanceDetailsRequest)) return false;
    if (!object.Equals(BalanceItemsLinksRequest, other.BalanceItemsLinksRequest)) return false;
    if (!object.Equals(TailManagementConfigurationSubscription, other.TailManagementConfigurationSubscription)) return false;
    if (!object.Equals(TailManagementConfigurationSubscription2, other.TailManagementConfigurationSubscription2)) return false;
    if (!object.Equals(UpdateTailManagementConfiguration, other.UpdateTailManagementConfiguration)) return false;
    if (!object.Equals(RequestTailManagementConfigurationMetadata, other.RequestTailManagementConfigurationMetadata)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// XORs the hashes of the present fields and the unknown fields over a seed of 1; absent fields
  /// leave the value untouched.
  /// </summary>
  public override int GetHashCode() {
    int hash = 1;
    if (HasRequestId) hash ^= RequestId.GetHashCode();
    if (otcInstancesSubscription_ != null) hash ^= OtcInstancesSubscription.GetHashCode();
    if (hedgeBooksSubscription_ != null) hash ^= HedgeBooksSubscription.GetHashCode();
    if (hedgeBookDetailsSubscription_ != null) hash ^= HedgeBookDetailsSubscription.GetHashCode();
    if (offsetHedgeBalanceRequest_ != null) hash ^= OffsetHedgeBalanceRequest.GetHashCode();
    if (changeOtcStateRequest_ != null) hash ^= ChangeOtcStateRequest.GetHashCode();
    if (fillCashOrderRequest_ != null) hash ^= FillCashOrderRequest.GetHashCode();
    if (archiveHedgeBalanceDetailsRequest_ != null) hash ^= ArchiveHedgeBalanceDetailsRequest.GetHashCode();
    if (balanceItemsLinksRequest_ != null) hash ^= BalanceItemsLinksRequest.GetHashCode();
    if (tailManagementConfigurationSubscription_ != null) hash ^= TailManagementConfigurationSubscription.GetHashCode();
    if (tailManagementConfigurationSubscription2_ != null) hash ^= TailManagementConfigurationSubscription2.GetHashCode();
    if (updateTailManagementConfiguration_ != null) hash ^= UpdateTailManagementConfiguration.GetHashCode();
    if (requestTailManagementConfigurationMetadata_ != null) hash ^= RequestTailManagementConfigurationMetadata.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  /// <summary>
  /// Diagnostic JSON from the protobuf JsonFormatter, which is also what the DebuggerDisplay
  /// attribute shows.
  /// </summary>
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Routes through WriteRawMessage, which calls InternalWriteTo.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  /// <summary>
  /// Writes the present fields in ascending field-number order, each as one tag byte followed by
  /// the value, and appends unknown fields last. Field 14 comes after field 12 even though it is
  /// declared earlier in the class, because the order follows the number, not the source.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasRequestId) {
      // (1<<3)|2 = 10: field 1 with wire type 2, the length-delimited type shared by strings and
      // nested messages.
      output.WriteRawTag(10);
      output.WriteString(RequestId);
    }
    if (otcInstancesSubscription_ != null) {
      // Nested tags follow the same rule, so field 2 is 18 and each higher field number adds 8.
      output.WriteRawTag(18);
      output.WriteMessage(OtcInstancesSubscription);
    }
    if (hedgeBooksSubscription_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(HedgeBooksSubscription);
    }
    if (hedgeBookDetailsSubscription_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(HedgeBookDetailsSubscription);
    }
    if (offsetHedgeBalanceRequest_ != null) {
      output.WriteRawTag(42);
      output.WriteMessage(OffsetHedgeBalanceRequest);
    }
    if (changeOtcStateRequest_ != null) {
      output.WriteRawTag(50);
      output.WriteMessage(ChangeOtcStateRequest);
    }
    if (fillCashOrderRequest_ != null) {
      output.WriteRawTag(58);
      output.WriteMessage(FillCashOrderRequest);
    }
    if (archiveHedgeBalanceDetailsRequest_ != null) {
      output.WriteRawTag(66);
      output.WriteMessage(ArchiveHedgeBalanceDetailsRequest);
    }
    if (balanceItemsLinksRequest_ != null) {
      output.WriteRawTag(74);
      output.WriteMessage(BalanceItemsLinksRequest);
    }
    if (tailManagementConfigurationSubscription_ != null) {
      output.WriteRawTag(82);
      output.WriteMessage(TailManagementConfigurationSubscription);
    }
    if (updateTailManagementConfiguration_ != null) {
      output.WriteRawTag(90);
      output.WriteMessage(UpdateTailManagementConfiguration);
    }
    if (requestTailManagementConfigurationMetadata_ != null) {
      output.WriteRawTag(98);
      output.WriteMessage(RequestTailManagementConfigurationMetadata);
    }
    if (tailManagementConfigurationSubscription2_ != null) {
      // Field 14 encodes as (14<<3)|2 = 114.
      output.WriteRawTag(114);
      output.WriteMessage(TailManagementConfigurationSubscription2);
    }
    if (_unknownFields != null) {
      // Unknown fields go out unchanged after the known ones.
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Must match InternalWriteTo byte for byte. Every tag here is one byte, and ComputeStringSize
  /// and ComputeMessageSize both include the length prefix. Example: an empty nested message costs
  /// 1 tag byte plus a length byte of 0, so 2 bytes.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (HasRequestId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(RequestId);
    }
    if (otcInstancesSubscription_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(OtcInstancesSubscription);
    }
    if (hedgeBooksSubscription_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(HedgeBooksSubscription);
    }
    if (hedgeBookDetailsSubscription_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(HedgeBookDetailsSubscription);
    }
    if (offsetHedgeBalanceRequest_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(OffsetHedgeBalanceRequest);
    }
    if (changeOtcStateRequest_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ChangeOtcStateRequest);
    }
    if (fillCashOrderRequest_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(FillCashOrderRequest);
    }
    if (archiveHedgeBalanceDetailsRequest_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ArchiveHedgeBalanceDetailsRequest);
    }
    if (balanceItemsLinksRequest_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(BalanceItemsLinksRequest);
    }
    if (tailManagementConfigurationSubscription_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(TailManagementConfigurationSubscription);
    }
    if (tailManagementConfigurationSubscription2_ != null) {
      // One tag byte is correct for field 14 because 114 is below 128, the limit of a one-byte
      // varint.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(TailManagementConfigurationSubscription2);
    }
    if (updateTailManagementConfiguration_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(UpdateTailManagementConfiguration);
    }
    if (requestTailManagementConfigurationMetadata_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(RequestTailManagementConfigurationMetadata);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// A null argument is ignored, and a request id that is set in other overwrites ours. Each nested
  /// message present in other is merged recursively into ours, which is first created empty if
  /// absent. Fields absent in other leave ours untouched.
  /// </summary>
  public void MergeFrom(OtcRequest other) {
    if (other == null) {
      return;
    }
    if (other.HasRequestId) {
      RequestId = other.RequestId;
    }
    if (other.otcInstancesSubscription_ != null) {
      if (otcInstancesSubscription_ == null) {
        OtcInstancesSubscription = new global::Otc1.OtcInstancesSubscription();
      }
      OtcInstancesSubscription.MergeFrom(other.OtcInstancesSubscription);
    }
    if (other.hedgeBooksSubscription_ != null) {
      if (hedgeBooksSubscription_ == null) {
        HedgeBooksSubscription = new global::Otc1.HedgeBooksSubscription();
      }
      HedgeBooksSubscription.MergeFrom(other.HedgeBooksSubscription);
    }
    if (other.hedgeBookDetailsSubscription_ != null) {
      if (hedgeBookDetailsSubscription_ == null) {
        HedgeBookDetailsSubscription = new global::Otc1.HedgeBookDetailsSubscription();
      }
      HedgeBookDetailsSubscription.MergeFrom(other.HedgeBookDetailsSubscription);
    }
    if (other.offsetHedgeBalanceRequest_ != null) {
      if (offsetHedgeBalanceRequest_ == null) {
        OffsetHedgeBalanceRequest = new global::Otc1.OffsetHedgeBalanceRequest();
      }
      OffsetHedgeBalanceRequest.MergeFrom(other.OffsetHedgeBalanceRequest);
    }
    if (other.changeOtcStateRequest_ != null) {
      if (changeOtcStateRequest_ == null) {
        ChangeOtcStateRequest = new global::Otc1.ChangeOtcStateRequest();
      }
      ChangeOtcStateRequest.MergeFrom(other.ChangeOtcStateRequest);
    }
    if (other.fillCashOrderRequest_ != null) {
      if (fillCashOrderRequest_ == null) {
        FillCashOrderRequest = new global::Otc1.FillCashOrderRequest();
      }
      FillCashOrderRequest.MergeFrom(other.FillCashOrderRequest);
    }
    if (other.archiveHedgeBalanceDetailsRequest_ != null) {
      if (archiveHedgeBalanceDetailsRequest_ == null) {
        ArchiveHedgeBalanceDetailsRequest = new global::Otc1.ArchiveHedgeBalanceDetailsRequest();
      }
      ArchiveHedgeBalanceDetailsRequest.MergeFrom(other.ArchiveHedgeBalanceDetailsRequest);
    }
    if (other.balanceItemsLinksRequest_ != null) {
      if (balanceItemsLinksRequest_ == null) {
        BalanceItemsLinksRequest = new global::Otc1.BalanceItemsLinksRequest();
      }
      BalanceItemsLinksRequest.MergeFrom(other.BalanceItemsLinksRequest);
    }
    if (other.tailManagementConfigurationSubscription_ != null) {
      if (tailManagementConfigurationSubscription_ == null) {
        TailManagementConfigurationSubscription = new global::Otc1.TailManagementConfigurationSubscription();
      }
      TailManagementConfigurationSubscription.MergeFrom(other.TailManagementConfigurationSubscription);
    }
    if (other.tailManagementConfigurationSubscription2_ != null) {
      if (tailManagementConfigurationSubscription2_ == null) {
        TailManagementConfigurationSubscription2 = new global::Otc1.TailManagementConfigurationSubscription2();
      }
      TailManagementConfigurationSubscription2.MergeFrom(other.TailManagementConfigurationSubscription2);
    }
    if (other.updateTailManagementConfiguration_ != null) {
      if (updateTailManagementConfiguration_ == null) {
        UpdateTailManagementConfiguration = new global::Otc1.UpdateTailManagementConfiguration();
      }
      UpdateTailManagementConfiguration.MergeFrom(other.UpdateTailManagementConfiguration);
    }
    if (other.requestTailManagementConfigurationMetadata_ != null) {
      if (requestTailManagementConfigurationMetadata_ == null) {
        RequestTailManagementConfigurationMetadata = new global::Otc1.RequestTailManagementConfigurationMetadata();
      }
      RequestTailManagementConfigurationMetadata.MergeFrom(other.RequestTailManagementConfigurationMetadata);
    }
    // Unknown fields from both messages are combined into ours.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Reads through ReadRawMessage into InternalMergeFrom, merging into the current values rather
  /// than replacing the message.
  /// </summary>
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  /// <summary>
  /// Loops until ReadTag yields 0 at the end of input and switches on the full tag. A known field
  /// number that arrives with an unexpected wire type therefore lands in default and is kept as
  /// unknown.
  /// </summary>
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 marks an end-group tag; parsing stops here and leaves the check of that tag to
    // the caller.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unrecognised tags are stored so they can be written back later instead of being lost.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // If request_id appears twice in the input, the later value replaces the earlier one.
          RequestId = input.ReadString();
          break;
        }
        case 18: {
          // A second occurrence of this field merges into the instance created by the first rather
          // than replacing it; the same holds for every nested case below.
          if (otcInstancesSubscription_ == null) {
            OtcInstancesSubscription = new global::Otc1.OtcInstancesSubscription();
          }
          input.ReadMessage(OtcInstancesSubscription);
          break;
        }
        case 26: {
          if (hedgeBooksSubscription_ == null) {
            HedgeBooksSubscription = new global::Otc1.HedgeBooksSubscription();
          }
          input.ReadMessage(HedgeBooksSubscription);
          break;
        }
        case 34: {
          if (hedgeBookDetailsSubscription_ == null) {
            HedgeBookDetailsSubscription = new global::Otc1.HedgeBookDetailsSubscription();
          }
          input.ReadMessage(HedgeBookDetailsSubscription);
          break;
        }
        case 42: {
          if (offsetHedgeBalanceRequest_ == null) {
            OffsetHedgeBalanceRequest = new global::Otc1.OffsetHedgeBalanceRequest();
          }
          input.ReadMessage(OffsetHedgeBalanceRequest);
          break;
        }
        case 50: {
          if (changeOtcStateRequest_ == null) {
            ChangeOtcStateRequest = new global::Otc1.ChangeOtcStateRequest();
          }
          input.ReadMessage(ChangeOtcStateRequest);
          break;
        }
        case 58: {
          if (fillCashOrderRequest_ == null) {
            FillCashOrderRequest = new global::Otc1.FillCashOrderRequest();
          }
          input.ReadMessage(FillCashOrderRequest);
          break;
        }
        case 66: {
          if (archiveHedgeBalanceDetailsRequest_ == null) {
            ArchiveHedgeBalanceDetailsRequest = new global::Otc1.ArchiveHedgeBalanceDetailsRequest();
          }
          input.ReadMessage(ArchiveHedgeBalanceDetailsRequest);
          break;
        }
        case 74: {
          if (balanceItemsLinksRequest_ == null) {
            BalanceItemsLinksRequest = new global::Otc1.BalanceItemsLinksRequest();
          }
          input.ReadMessage(BalanceItemsLinksRequest);
          break;
        }
        case 82: {
          if (tailManagementConfigurationSubscription_ == null) {
            TailManagementConfigurationSubscription = new global::Otc1.TailManagementConfigurationSubscription();
          }
          input.ReadMessage(TailManagementConfigurationSubscription);
          break;
        }
        case 90: {
          if (updateTailManagementConfiguration_ == null) {
            UpdateTailManagementConfiguration = new global::Otc1.UpdateTailManagementConfiguration();
          }
          input.ReadMessage(UpdateTailManagementConfiguration);
          break;
        }
        case 98: {
          if (requestTailManagementConfigurationMetadata_ == null) {
            RequestTailManagementConfigurationMetadata = new global::Otc1.RequestTailManagementConfigurationMetadata();
          }
          input.ReadMessage(RequestTailManagementConfigurationMetadata);
          break;
        }
        case 114: {
          // Tag 114 is field 14; it is accepted wherever it appears in the input, though the
          // writer always puts it after field 12.
          if (tailManagementConfigurationSubscription2_ == null) {
            TailManagementConfigurationSubscription2 = new global::Otc1.TailManagementConfigurationSubscription2();
          }
          input.ReadMessage(TailManagementConfigurationSubscription2);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
