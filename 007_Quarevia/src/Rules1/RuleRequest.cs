/*
 * RuleRequest is the protobuf envelope for a rule operation. It has an optional request id string
 * (field 1), an optional subscribe flag (field 10), and nine optional sub-request messages
 * covering setting, modifying, deleting and listing rules, event history, event subscription and
 * destination groups. Nothing in this class limits a request to one sub-request; each non-null one
 * is written, parsed and merged independently. The id uses null as its not-set marker and the flag
 * uses bit 0 of _hasBits0. Sub-messages are created on demand during parsing and merging, and a
 * second occurrence of the same field merges into the existing instance.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Rules1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class RuleRequest : pb::IMessage<RuleRequest>, pb::IBufferMessage {
  /// <summary>
  /// Shared parser whose factory returns a fresh empty RuleRequest for each parse, as in
  /// RuleRequest.Parser.ParseFrom(bytes).
  /// </summary>
  private static readonly pb::MessageParser<RuleRequest> _parser = new pb::MessageParser<RuleRequest>(() => new RuleRequest());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 0 (mask 1) marks Subscribe as present. RequestId needs no bit, because null in requestId_
  /// already means absent.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<RuleRequest> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 0 into the Rules1 file descriptor's message types; it must match this message's
    // position there.
    get { return global::Rules1.Rules1Reflection.Descriptor.MessageTypes[0]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public RuleRequest() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copy constructor for Clone. Scalars and the id string are copied as they are, and each
  /// non-null sub-message is duplicated through its own Clone. Nulls stay null, so absent fields
  /// stay absent.
  /// </summary>
  public RuleRequest(RuleRequest other) : this() {
    _hasBits0 = other._hasBits0;
    requestId_ = other.requestId_;
    subscribe_ = other.subscribe_;
    setRuleRequest_ = other.setRuleRequest_ != null ? other.setRuleRequest_.Clone() : null;
    modifyRuleRequest_ = other.modifyRuleRequest_ != null ? other.modifyRuleRequest_.Clone() : null;
    deleteRuleRequest_ = other.deleteRuleRequest_ != null ? other.deleteRuleRequest_.Clone() : null;
    ruleListRequest_ = other.ruleListRequest_ != null ? other.ruleListRequest_.Clone() : null;
    ruleEventHistoryRequest_ = other.ruleEventHistoryRequest_ != null ? other.ruleEventHistoryRequest_.Clone() : null;
    ruleEventSubscription_ = other.ruleEventSubscription_ != null ? other.ruleEventSubscription_.Clone() : null;
    createOrModifyDestinationGroupRequest_ = other.createOrModifyDestinationGroupRequest_ != null ? other.createOrModifyDestinationGroupRequest_.Clone() : null;
    destinationGroupListRequest_ = other.destinationGroupListRequest_ != null ? other.destinationGroupListRequest_.Clone() : null;
    updateDestinationExpirationTimeRequest_ = other.updateDestinationExpirationTimeRequest_ != null ? other.updateDestinationExpirationTimeRequest_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  /// <summary>
  /// Returns a separate instance whose sub-messages are their own clones, so editing the copy's
  /// sub-requests leaves this one unchanged.
  /// </summary>
  public RuleRequest Clone() {
    return new RuleRequest(this);
  }

  /// <summary>Field number for the "request_id" field.</summary>
  public const int RequestIdFieldNumber = 1;
  /// <summary>
  /// Returned by the getter while no id is set, so readers never see null.
  /// </summary>
  private readonly static string RequestIdDefaultValue = "";

  private string requestId_;
  public string RequestId {
    get { return requestId_ ?? RequestIdDefaultValue; }
    set {
      // CheckNotNull throws ArgumentNullException for null, so ClearRequestId is the way to mark
      // the id absent. An empty string counts as present and is written.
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

  /// <summary>Field number for the "subscribe" field.</summary>
  public const int SubscribeFieldNumber = 10;
  private readonly static bool SubscribeDefaultValue = false;

  private bool subscribe_;
  public bool Subscribe {
    // Reads false until set. After ClearSubscribe the old value stays in subscribe_, but the
    // cleared bit hides it.
    get { if ((_hasBits0 & 1) != 0) { return subscribe_; } else { return SubscribeDefaultValue; } }
    set {
      // Setting false still marks the field present, so HasSubscribe becomes true and tag 80 plus
      // the value are written.
      _hasBits0 |= 1;
      subscribe_ = value;
    }
  }
  /// <summary>Gets whether the "subscribe" field is set</summary>
  public bool HasSubscribe {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "subscribe" field</summary>
  public void ClearSubscribe() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "set_rule_request" field.</summary>
  public const int SetRuleRequestFieldNumber = 2;
  /// <summary>
  /// Sub-message fields use null for absent, and assigning null removes the field from output. They
  /// have no Has or Clear members.
  /// </summary>
  private global::Rules1.SetRuleRequest setRuleRequest_;
  public global::Rules1.SetRuleRequest SetRuleRequest {
    get { return setRuleRequest_; }
    set {
      setRuleRequest_ = value;
    }
  }

  /// <summary>Field number for the "modify_rule_request" field.</summary>
  public const int ModifyRuleRequestFieldNumber = 12;
  /// <summary>
  /// This is field 12, though it is declared second among the sub-messages. It is written last
  /// because writes follow field numbers.
  /// </summary>
  private global::Rules1.ModifyRuleRequest modifyRuleRequest_;
  public global::Rules1.ModifyRuleRequest ModifyRuleRequest {
    get { return modifyRuleRequest_; }
    set {
      modifyRuleRequest_ = value;
    }
  }

  /// <summary>Field number for the "delete_rule_request" field.</summary>
  public const int DeleteRuleRequestFieldNumber = 3;
  private global::Rules1.DeleteRuleRequest deleteRuleRequest_;
  public global::Rules1.DeleteRuleRequest DeleteRuleRequest {
    get { return deleteRuleRequest_; }
    set {
      deleteRuleRequest_ = value;
    }
  }

  /// <summary>Field number for the "rule_list_request" field.</summary>
  public const int RuleListRequestFieldNumber = 4;
  private global::Rules1.RuleListRequest ruleListRequest_;
  public global::Rules1.RuleListRequest RuleListRequest {
    get { return ruleListRequest_; }
    set {
      ruleListRequest_ = value;
    }
  }

  /// <summary>Field number for the "rule_event_history_request" field.</summary>
  public const int RuleEventHistoryRequestFieldNumber = 5;
  private global::Rules1.RuleEventHistoryRequest ruleEventHistoryRequest_;
  public global::Rules1.RuleEventHistoryRequest RuleEventHistoryRequest {
    get { return ruleEventHistoryRequest_; }
    set {
      ruleEventHistoryRequest_ = value;
    }
  }

  /// <summary>Field number for the "rule_event_subscription" field.</summary>
  public const int RuleEventSubscriptionFieldNumber = 9;
  private global::Rules1.RuleEventSubscription ruleEventSubscription_;
  public global::Rules1.RuleEventSubscription RuleEventSubscription {
    get { return ruleEventSubscription_; }
    set {
      ruleEventSubscription_ = value;
    }
  }

  /// <summary>Field number for the "create_or_modify_destination_group_request" field.</summary>
  public const int CreateOrModifyDestinationGroupRequestFieldNumber = 6;
  private global::Rules1.CreateOrModifyDestinationGroupRequest createOrModifyDestinationGroupRequest_;
  public global::Rules1.CreateOrModifyDestinationGroupRequest CreateOrModifyDestinationGroupRequest {
    get { return createOrModifyDestinationGroupRequest_; }
    set {
      createOrModifyDestinationGroupRequest_ = value;
    }
  }

  /// <summary>Field number for the "destination_group_list_request" field.</summary>
  public const int DestinationGroupListRequestFieldNumber = 8;
  private global::Rules1.DestinationGroupListRequest destinationGroupListRequest_;
  public global::Rules1.DestinationGroupListRequest DestinationGroupListRequest {
    get { return destinationGroupListRequest_; }
    set {
      destinationGroupListRequest_ = value;
    }
  }

  /// <summary>Field number for the "update_destination_expiration_time_request" field.</summary>
  public const int UpdateDestinationExpirationTimeRequestFieldNumber = 11;
  private global::Rules1.UpdateDestinationExpirationTimeRequest updateDestinationExpirationTimeRequest_;
  public global::Rules1.UpdateDestinationExpirationTimeRequest UpdateDestinationExpirationTimeRequest {
    get { return updateDestinationExpirationTimeRequest_; }
    set {
      updateDestinationExpirationTimeRequest_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as RuleRequest);
  }

  public bool Equals(RuleRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Comparisons use the getters, so an unset id equals an empty one and an unset flag equals
    // false. Presence alone does not make two requests differ.
    if (RequestId != other.RequestId) return false;
    if (Subscribe != other.Subscribe) return false;
    // object.Equals treats two nulls as equal and otherwise calls the sub-message's own Equals, so
    // the comparison is by content.
    if (!object.Equals(SetRuleRequest, other.SetRuleRequest)) return false;
    if (!object.Equals(ModifyRuleRequest, other.ModifyRuleRequest)) return false;
    if (!object.Equals(DeleteRuleRequest, other.DeleteRuleRequest)) return false;
    if (!object.Equals(RuleListRequest, other.RuleListRequest)) return false;
    if (!object.Equals(RuleEventHistoryRequest, other.RuleEventHistoryRequest)) return false;
    if (!object.Equals(RuleEventSubscription, other.RuleEventSubscription)) return false;
    if (!object.Equals(CreateOrModifyDestinationGroupRequest, other.CreateOrModifyDestinationGroupRequest)) return false;
    if (!object.Equals(DestinationGroupListRequest, other.DestinationGroupListRequest)) return false;
    if (!object.Equals(UpdateDestinationExpirationTimeRequest, other.UpdateDestinationExpirationTimeRequest)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Only present fields feed the hash, each XORed into a running value that starts at 1.
    if (HasRequestId) hash ^= RequestId.GetHashCode();
    if (HasSubscribe) hash ^= Subscribe.GetHashCode();
    if (setRuleRequest_ != null) hash ^= SetRuleRequest.GetHashCode();
    if (modifyRuleRequest_ != null) hash ^= ModifyRuleRequest.GetHashCode();
    if (deleteRuleRequest_ != null) hash ^= DeleteRuleRequest.GetHashCode();
    if (ruleListRequest_ != null) hash ^= RuleListRequest.GetHashCode();
    if (ruleEventHistoryRequest_ != null) hash ^= RuleEventHistoryRequest.GetHashCode();
    if (ruleEventSubscription_ != null) hash ^= RuleEventSubscription.GetHashCode();
    if (createOrModifyDestinationGroupRequest_ != null) hash ^= CreateOrModifyDestinationGroupRequest.GetHashCode();
    if (destinationGroupListRequest_ != null) hash ^= DestinationGroupListRequest.GetHashCode();
    if (updateDestinationExpirationTimeRequest_ != null) hash ^= UpdateDestinationExpirationTimeRequest.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  /// <summary>
  /// JsonFormatter.ToDiagnosticString renders the message as JSON text. This is also what the
  /// DebuggerDisplay attribute shows.
  /// </summary>
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Delegates to WriteRawMessage, which reaches the buffer-based InternalWriteTo below.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  /// <summary>
  /// Fields go out in ascending field number order (1, 2, 3, 4, 5, 6, 8, 9, 10, 11, 12), not
  /// declaration order. Each tag is (field &lt;&lt; 3) | wire type; for example, field 12 as a
  /// message is (12 &lt;&lt; 3) | 2 = 98.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasRequestId) {
      // 10 = (1 << 3) | 2: field 1 as a length-delimited string.
      output.WriteRawTag(10);
      output.WriteString(RequestId);
    }
    if (setRuleRequest_ != null) {
      output.WriteRawTag(18);
      output.WriteMessage(SetRuleRequest);
    }
    if (deleteRuleRequest_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(DeleteRuleRequest);
    }
    if (ruleListRequest_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(RuleListRequest);
    }
    if (ruleEventHistoryRequest_ != null) {
      output.WriteRawTag(42);
      output.WriteMessage(RuleEventHistoryRequest);
    }
    if (createOrModifyDestinationGroupRequest_ != null) {
      output.WriteRawTag(50);
      output.WriteMessage(CreateOrModifyDestinationGroupRequest);
    }
    if (destinationGroupListRequest_ != null) {
      // 66 = (8 << 3) | 2 for field 8.
      output.WriteRawTag(66);
      output.WriteMessage(DestinationGroupListRequest);
    }
    if (ruleEventSubscription_ != null) {
      output.WriteRawTag(74);
      output.WriteMessage(RuleEventSubscription);
    }
    if (HasSubscribe) {
      // 80 = (10 << 3) | 0: field 10 as a varint. The bool value takes one more byte.
      output.WriteRawTag(80);
      output.WriteBool(Subscribe);
    }
    if (updateDestinationExpirationTimeRequest_ != null) {
      output.WriteRawTag(90);
      output.WriteMessage(UpdateDestinationExpirationTimeRequest);
    }
    if (modifyRuleRequest_ != null) {
      output.WriteRawTag(98);
      output.WriteMessage(ModifyRuleRequest);
    }
    // Unknown fields go last, after all known fields.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Must agree byte for byte with InternalWriteTo, since length prefixes for nested messages are
  /// computed from this result. Every tag here is below 128 and so costs one byte. A message field
  /// adds its length prefix plus its body through ComputeMessageSize.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (HasRequestId) {
      // ComputeStringSize counts the length prefix plus the UTF-8 bytes: an id of "abc" gives 1 +
      // (1 + 3) = 5 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(RequestId);
    }
    if (HasSubscribe) {
      // Tag 80 fits in one byte, and a bool varint is one more byte.
      size += 1 + 1;
    }
    if (setRuleRequest_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SetRuleRequest);
    }
    if (modifyRuleRequest_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ModifyRuleRequest);
    }
    if (deleteRuleRequest_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeleteRuleRequest);
    }
    if (ruleListRequest_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(RuleListRequest);
    }
    if (ruleEventHistoryRequest_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(RuleEventHistoryRequest);
    }
    if (ruleEventSubscription_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(RuleEventSubscription);
    }
    if (createOrModifyDestinationGroupRequest_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(CreateOrModifyDestinationGroupRequest);
    }
    if (destinationGroupListRequest_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(DestinationGroupListRequest);
    }
    if (updateDestinationExpirationTimeRequest_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(UpdateDestinationExpirationTimeRequest);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Scalars from other overwrite this message's values only when present there; absent ones keep
  /// this message's value. Sub-messages merge field by field into this message's own instances,
  /// each created empty first if missing.
  /// </summary>
  public void MergeFrom(RuleRequest other) {
    // Merging null is a no-op.
    if (other == null) {
      return;
    }
    if (other.HasRequestId) {
      RequestId = other.RequestId;
    }
    if (other.HasSubscribe) {
      Subscribe = other.Subscribe;
    }
    if (other.setRuleRequest_ != null) {
      // Creating an empty instance first gives MergeFrom a target, so other's SetRuleRequest
      // object is not assigned here directly.
      if (setRuleRequest_ == null) {
        SetRuleRequest = new global::Rules1.SetRuleRequest();
      }
      SetRuleRequest.MergeFrom(other.SetRuleRequest);
    }
    if (other.modifyRuleRequest_ != null) {
      if (modifyRuleRequest_ == null) {
        ModifyRuleRequest = new global::Rules1.ModifyRuleRequest();
      }
      ModifyRuleRequest.MergeFrom(other.ModifyRuleRequest);
    }
    if (other.deleteRuleRequest_ != null) {
      if (deleteRuleRequest_ == null) {
        DeleteRuleRequest = new global::Rules1.DeleteRuleRequest();
      }
      DeleteRuleRequest.MergeFrom(other.DeleteRuleRequest);
    }
    if (other.ruleListRequest_ != null) {
      if (ruleListRequest_ == null) {
        RuleListRequest = new global::Rules1.RuleListRequest();
      }
      RuleListRequest.MergeFrom(other.RuleListRequest);
    }
    if (other.ruleEventHistoryRequest_ != null) {
      if (ruleEventHistoryRequest_ == null) {
        RuleEventHistoryRequest = new global::Rules1.RuleEventHistoryRequest();
      }
      RuleEventHistoryRequest.MergeFrom(other.RuleEventHistoryRequest);
    }
    if (other.ruleEventSubscription_ != null) {
      if (ruleEventSubscription_ == null) {
        RuleEventSubscription = new global::Rules1.RuleEventSubscription();
      }
      RuleEventSubscription.MergeFrom(other.RuleEventSubscription);
    }
    if (other.createOrModifyDestinationGroupRequest_ != null) {
      if (createOrModifyDestinationGroupRequest_ == null) {
        CreateOrModifyDestinationGroupRequest = new global::Rules1.CreateOrModifyDestinationGroupRequest();
      }
      CreateOrModifyDestinationGroupRequest.MergeFrom(other.CreateOrModifyDestinationGroupRequest);
    }
    if (other.destinationGroupListRequest_ != null) {
      if (destinationGroupListRequest_ == null) {
        DestinationGroupListRequest = new global::Rules1.DestinationGroupListRequest();
      }
      DestinationGroupListRequest.MergeFrom(other.DestinationGroupListRequest);
    }
    if (other.updateDestinationExpirationTimeRequest_ != null) {
      if (updateDestinationExpirationTimeRequest_ == null) {
        UpdateDestinationExpirationTimeRequest = new global::Rules1.UpdateDestinationExpirationTimeRequest();
      }
      UpdateDestinationExpirationTimeRequest.MergeFrom(other.UpdateDestinationExpirationTimeRequest);
    }
    // UnknownFieldSet.MergeFrom combines both sets, so unknown data from either side survives.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Entry point for stream parsing. ReadRawMessage runs InternalMergeFrom on this instance, which
  /// adds to whatever it already holds rather than clearing it first.
  /// </summary>
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  /// <summary>
  /// Loops until ReadTag returns 0 at the end of the input or the current length limit. Each known
  /// tag maps to one field. Anything else, including a known field number sent with an unexpected
  /// wire type, is kept in the unknown-field set.
  /// </summary>
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 ends a group. Returning stops this message at that tag and leaves it as the last
    // tag read.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // MergeFieldFrom reads this field's payload according to its wire type and stores it
          // under its field number.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // A repeated id on the wire overwrites the earlier one, so the last value wins.
          RequestId = input.ReadString();
          break;
        }
        case 18: {
          // Reuses an instance already present, so a second tag-18 record merges into the first
          // rather than replacing it.
          if (setRuleRequest_ == null) {
            SetRuleRequest = new global::Rules1.SetRuleRequest();
          }
          input.ReadMessage(SetRuleRequest);
          break;
        }
        case 26: {
          if (deleteRuleRequest_ == null) {
            DeleteRuleRequest = new global::Rules1.DeleteRuleRequest();
          }
          input.ReadMessage(DeleteRuleRequest);
          break;
        }
        case 34: {
          // Tag 34 = (4 << 3) | 2 reads a RuleListRequest, whose own parsing sends all its
          // contents to unknown fields.
          if (ruleListRequest_ == null) {
            RuleListRequest = new global::Rules1.RuleListRequest();
          }
          input.ReadMessage(RuleListRequest);
          break;
        }
        case 42: {
          if (ruleEventHistoryRequest_ == null) {
            RuleEventHistoryRequest = new global::Rules1.RuleEventHistoryRequest();
          }
          input.ReadMessage(RuleEventHistoryRequest);
          break;
        }
        case 50: {
          if (createOrModifyDestinationGroupRequest_ == null) {
            CreateOrModifyDestinationGroupRequest = new global::Rules1.CreateOrModifyDestinationGroupRequest();
          }
          input.ReadMessage(CreateOrModifyDestinationGroupRequest);
          break;
        }
        case 66: {
          if (destinationGroupListRequest_ == null) {
            DestinationGroupListRequest = new global::Rules1.DestinationGroupListRequest();
          }
          input.ReadMessage(DestinationGroupListRequest);
          break;
        }
        case 74: {
          if (ruleEventSubscription_ == null) {
            RuleEventSubscription = new global::Rules1.RuleEventSubscription();
          }
          input.ReadMessage(RuleEventSubscription);
          break;
        }
        case 80: {
          // Tag 80 is field 10 as a varint; assigning through the setter also sets the presence
          // bit.
          Subscribe = input.ReadBool();
          break;
        }
        case 90: {
          if (updateDestinationExpirationTimeRequest_ == null) {
            UpdateDestinationExpirationTimeRequest = new global::Rules1.UpdateDestinationExpirationTimeRequest();
          }
          input.ReadMessage(UpdateDestinationExpirationTimeRequest);
          break;
        }
        case 98: {
          // 98 = (12 << 3) | 2 is field 12, which sorts last on output.
          if (modifyRuleRequest_ == null) {
            ModifyRuleRequest = new global::Rules1.ModifyRuleRequest();
          }
          input.ReadMessage(ModifyRuleRequest);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
