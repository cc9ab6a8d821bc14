/*
 * RuleResult is the protobuf reply envelope and mirrors RuleRequest's layout. It carries a request
 * id (field 1), a numeric result code (field 2), optional details text (field 3), and optional
 * result messages for each operation kind and for event subscription status. As in the request,
 * every present field is written, parsed and merged on its own, and nothing limits a reply to one
 * result message. The id uses null for absent, the code uses bit 0 of _hasBits0, and sub-messages
 * use null. The nested Types.ResultCode enum names codes, but the ResultCode property is a plain
 * uint, so any number round-trips.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Rules1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class RuleResult : pb::IMessage<RuleResult>, pb::IBufferMessage {
  /// <summary>
  /// Shared parser; its factory creates a fresh empty RuleResult for each ParseFrom call.
  /// </summary>
  private static readonly pb::MessageParser<RuleResult> _parser = new pb::MessageParser<RuleResult>(() => new RuleResult());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 0 (mask 1) is the presence flag for ResultCode.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<RuleResult> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 1 among the Rules1 file descriptor's message types; RuleRequest is index 0.
    get { return global::Rules1.Rules1Reflection.Descriptor.MessageTypes[1]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public RuleResult() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Each non-null sub-message, including Details, is copied through its own Clone. The id string
  /// and the code are copied directly, together with the presence bits.
  /// </summary>
  public RuleResult(RuleResult other) : this() {
    _hasBits0 = other._hasBits0;
    requestId_ = other.requestId_;
    resultCode_ = other.resultCode_;
    details_ = other.details_ != null ? other.details_.Clone() : null;
    setRuleResult_ = other.setRuleResult_ != null ? other.setRuleResult_.Clone() : null;
    modifyRuleResult_ = other.modifyRuleResult_ != null ? other.modifyRuleResult_.Clone() : null;
    deleteRuleResult_ = other.deleteRuleResult_ != null ? other.deleteRuleResult_.Clone() : null;
    ruleListResult_ = other.ruleListResult_ != null ? other.ruleListResult_.Clone() : null;
    ruleEventHistoryResult_ = other.ruleEventHistoryResult_ != null ? other.ruleEventHistoryResult_.Clone() : null;
    ruleEventSubscriptionStatus_ = other.ruleEventSubscriptionStatus_ != null ? other.ruleEventSubscriptionStatus_.Clone() : null;
    createOrModifyDestinationGroupResult_ = other.createOrModifyDestinationGroupResult_ != null ? other.createOrModifyDestinationGroupResult_.Clone() : null;
    destinationGroupListResult_ = other.destinationGroupListResult_ != null ? other.destinationGroupListResult_.Clone() : null;
    updateDestinationExpirationTimeResult_ = other.updateDestinationExpirationTimeResult_ != null ? other.updateDestinationExpirationTimeResult_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  /// <summary>
  /// Returns a separate instance whose sub-messages are distinct clones, so editing the copy leaves
  /// this one unchanged.
  /// </summary>
  public RuleResult Clone() {
    return new RuleResult(this);
  }

  /// <summary>Field number for the "request_id" field.</summary>
  public const int RequestIdFieldNumber = 1;
  /// <summary>
  /// Getter fallback, so RequestId never returns null while unset.
  /// </summary>
  private readonly static string RequestIdDefaultValue = "";

  private string requestId_;
  public string RequestId {
    get { return requestId_ ?? RequestIdDefaultValue; }
    set {
      // Null throws ArgumentNullException via CheckNotNull, so use ClearRequestId to unset. An
      // empty id counts as present and is written as tag 10 with a zero length.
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

  /// <summary>Field number for the "result_code" field.</summary>
  public const int ResultCodeFieldNumber = 2;
  /// <summary>
  /// Read while bit 0 is clear. Since 0 matches the enum's Success value, an unset code and an
  /// explicit 0 read the same.
  /// </summary>
  private readonly static uint ResultCodeDefaultValue = 0;

  private uint resultCode_;
  public uint ResultCode {
    // A code set to 101 and then cleared with ClearResultCode reads 0, though resultCode_ still
    // holds 101.
    get { if ((_hasBits0 & 1) != 0) { return resultCode_; } else { return ResultCodeDefaultValue; } }
    set {
      // Setting 0 still marks the code present, so it is written as tag 16 followed by a 0 byte.
      _hasBits0 |= 1;
      resultCode_ = value;
    }
  }
  /// <summary>Gets whether the "result_code" field is set</summary>
  public bool HasResultCode {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "result_code" field</summary>
  public void ClearResultCode() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "details" field.</summary>
  public const int DetailsFieldNumber = 3;
  /// <summary>
  /// Details is a Shared1.Text message in field 3. Null means absent, and it is handled like the
  /// other sub-messages.
  /// </summary>
  private global::Shared1.Text details_;
  public global::Shared1.Text Details {
    get { return details_; }
    set {
      details_ = value;
    }
  }

  /// <summary>Field number for the "set_rule_result" field.</summary>
  public const int SetRuleResultFieldNumber = 4;
  private global::Rules1.SetRuleResult setRuleResult_;
  public global::Rules1.SetRuleResult SetRuleResult {
    get { return setRuleResult_; }
    set {
      setRuleResult_ = value;
    }
  }

  /// <summary>Field number for the "modify_rule_result" field.</summary>
  public const int ModifyRuleResultFieldNumber = 13;
  /// <summary>
  /// Field 13, declared after set_rule_result here but written last, since writes follow field
  /// numbers.
  /// </summary>
  private global::Rules1.ModifyRuleResult modifyRuleResult_;
  public global::Rules1.ModifyRuleResult ModifyRuleResult {
    get { return modifyRuleResult_; }
    set {
      modifyRuleResult_ = value;
    }
  }

  /// <summary>Field number for the "delete_rule_result" field.</summary>
  public const int DeleteRuleResultFieldNumber = 5;
  private global::Rules1.DeleteRuleResult deleteRuleResult_;
  public global::Rules1.DeleteRuleResult DeleteRuleResult {
    get { return deleteRuleResult_; }
    set {
      deleteRuleResult_ = value;
    }
  }

  /// <summary>Field number for the "rule_list_result" field.</summary>
  public const int RuleListResultFieldNumber = 6;
  /// <summary>
  /// Field 6 holds the rule list reply; RuleListResult's own IsSnapshot flag travels inside it.
  /// </summary>
  private global::Rules1.RuleListResult ruleListResult_;
  public global::Rules1.RuleListResult RuleListResult {
    get { return ruleListResult_; }
    set {
      ruleListResult_ = value;
    }
  }

  /// <summary>Field number for the "rule_event_history_result" field.</summary>
  public const int RuleEventHistoryResultFieldNumber = 7;
  private global::Rules1.RuleEventHistoryResult ruleEventHistoryResult_;
  public global::Rules1.RuleEventHistoryResult RuleEventHistoryResult {
    get { return ruleEventHistoryResult_; }
    set {
      ruleEventHistoryResult_ = value;
    }
  }

  /// <summary>Field number for the "rule_event_subscription_status" field.</summary>
  public const int RuleEventSubscriptionStatusFieldNumber = 11;
  private global::Rules1.RuleEventSubscriptionStatus ruleEventSubscriptionStatus_;
  public global::Rules1.RuleEventSubscriptionStatus RuleEventSubscriptionStatus {
    get { return ruleEventSubscriptionStatus_; }
    set {
      ruleEventSubscriptionStatus_ = value;
    }
  }

  /// <summary>Field number for the "create_or_modify_destination_group_result" field.</summary>
  public const int CreateOrModifyDestinationGroupResultFieldNumber = 8;
  private global::Rules1.CreateOrModifyDestinationGroupResult createOrModifyDestinationGroupResult_;
  public global::Rules1.CreateOrModifyDestinationGroupResult CreateOrModifyDestinationGroupResult {
    get { return createOrModifyDestinationGroupResult_; }
    set {
      createOrModifyDestinationGroupResult_ = value;
    }
  }

  /// <summary>Field number for the "destination_group_list_result" field.</summary>
  public const int DestinationGroupListResultFieldNumber = 10;
  private global::Rules1.DestinationGroupListResult destinationGroupListResult_;
  public global::Rules1.DestinationGroupListResult DestinationGroupListResult {
    get { return destinationGroupListResult_; }
    set {
      destinationGroupListResult_ = value;
    }
  }

  /// <summary>Field number for the "update_destination_expiration_time_result" field.</summary>
  public const int UpdateDestinationExpirationTimeResultFieldNumber = 12;
  /// <summary>
  /// Field 12; as with every sub-message field here, null means absent.
  /// </summary>
  private global::Rules1.UpdateDestinationExpirationTimeResult updateDestinationExpirationTimeResult_;
  public global::Rules1.UpdateDestinationExpirationTimeResult UpdateDestinationExpirationTimeResult {
    get { return updateDestinationExpirationTimeResult_; }
    set {
      updateDestinationExpirationTimeResult_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as RuleResult);
  }

  public bool Equals(RuleResult other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Equality goes through the getters, so unset and default values compare equal. An unset code
    // matches an explicit 0, and an unset id matches an empty string.
    if (RequestId != other.RequestId) return false;
    if (ResultCode != other.ResultCode) return false;
    // object.Equals returns true for two nulls and otherwise compares content through the
    // sub-message's Equals.
    if (!object.Equals(Details, other.Details)) return false;
    if (!object.Equals(SetRuleResult, other.SetRuleResult)) return false;
    if (!object.Equals(ModifyRuleResult, other.ModifyRuleResult)) return false;
    if (!object.Equals(DeleteRuleResult, other.DeleteRuleResult)) return false;
    if (!object.Equals(RuleListResult, other.RuleListResult)) return false;
    if (!object.Equals(RuleEventHistoryResult, other.RuleEventHistoryResult)) return false;
    if (!object.Equals(RuleEventSubscriptionStatus, other.RuleEventSubscriptionStatus)) return false;
    if (!object.Equals(CreateOrModifyDestinationGroupResult, other.CreateOrModifyDestinationGroupResult)) return false;
    if (!object.Equals(DestinationGroupListResult, other.DestinationGroupListResult)) return false;
    if (!object.Equals(UpdateDestinationExpirationTimeResult, other.UpdateDestinationExpirationTimeResult)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Only present fields contribute, XORed into a running value that starts at 1.
    if (HasRequestId) hash ^= RequestId.GetHashCode();
    // uint.GetHashCode returns the value itself, so code 101 XORs in 101.
    if (HasResultCode) hash ^= ResultCode.GetHashCode();
    if (details_ != null) hash ^= Details.GetHashCode();
    if (setRuleResult_ != null) hash ^= SetRuleResult.GetHashCode();
    if (modifyRuleResult_ != null) hash ^= ModifyRuleResult.GetHashCode();
    if (deleteRuleResult_ != null) hash ^= DeleteRuleResult.GetHashCode();
    if (ruleListResult_ != null) hash ^= RuleListResult.GetHashCode();
    if (ruleEventHistoryResult_ != null) hash ^= RuleEventHistoryResult.GetHashCode();
    if (ruleEventSubscriptionStatus_ != null) hash ^= RuleEventSubscriptionStatus.GetHashCode();
    if (createOrModifyDestinationGroupResult_ != null) hash ^= CreateOrModifyDestinationGroupResult.GetHashCode();
    if (destinationGroupListResult_ != null) hash ^= DestinationGroupListResult.GetHashCode();
    if (updateDestinationExpirationTimeResult_ != null) hash ^= UpdateDestinationExpirationTimeResult.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  /// <summary>
  /// Produces JSON text via JsonFormatter; this is also what the debugger shows through the
  /// DebuggerDisplay attribute.
  /// </summary>
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Delegates to WriteRawMessage, which calls the InternalWriteTo below with a buffer-based
  /// context.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  /// <summary>
  /// Writes in ascending field number order (1, 2, 3, 4, 5, 6, 7, 8, 10, 11, 12, 13), then unknown
  /// fields. Each tag is (field &lt;&lt; 3) | wire type.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasRequestId) {
      output.WriteRawTag(10);
      output.WriteString(RequestId);
    }
    if (HasResultCode) {
      // 16 = (2 << 3) | 0: field 2 as a varint.
      output.WriteRawTag(16);
      output.WriteUInt32(ResultCode);
    }
    if (details_ != null) {
      // 26 = (3 << 3) | 2: Details as a length-delimited message.
      output.WriteRawTag(26);
      output.WriteMessage(Details);
    }
    if (setRuleResult_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(SetRuleResult);
    }
    if (deleteRuleResult_ != null) {
      output.WriteRawTag(42);
      output.WriteMessage(DeleteRuleResult);
    }
    if (ruleListResult_ != null) {
      output.WriteRawTag(50);
      output.WriteMessage(RuleListResult);
    }
    if (ruleEventHistoryResult_ != null) {
      output.WriteRawTag(58);
      output.WriteMessage(RuleEventHistoryResult);
    }
    if (createOrModifyDestinationGroupResult_ != null) {
      output.WriteRawTag(66);
      output.WriteMessage(CreateOrModifyDestinationGroupResult);
    }
    if (destinationGroupListResult_ != null) {
      // 82 = (10 << 3) | 2 for destination_group_list_result.
      output.WriteRawTag(82);
      output.WriteMessage(DestinationGroupListResult);
    }
    if (ruleEventSubscriptionStatus_ != null) {
      output.WriteRawTag(90);
      output.WriteMessage(RuleEventSubscriptionStatus);
    }
    if (updateDestinationExpirationTimeResult_ != null) {
      output.WriteRawTag(98);
      output.WriteMessage(UpdateDestinationExpirationTimeResult);
    }
    if (modifyRuleResult_ != null) {
      // 106 = (13 << 3) | 2 is the highest field number, so ModifyRuleResult is the last known
      // field written.
      output.WriteRawTag(106);
      output.WriteMessage(ModifyRuleResult);
    }
    if (_unknownFields != null) {
      // Unknown fields go after all known fields.
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Has to produce exactly the byte count InternalWriteTo emits, since length prefixes are
  /// computed from it. All tags here are below 128, so each costs one byte.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (HasRequestId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(RequestId);
    }
    if (HasResultCode) {
      // ComputeUInt32Size gives the varint length: 101 fits in 7 bits and takes 1 byte, while 200
      // needs 2.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ResultCode);
    }
    if (details_ != null) {
      // The message size includes its own length prefix: a Details body of 5 bytes gives 1 + (1 +
      // 5) = 7.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Details);
    }
    if (setRuleResult_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SetRuleResult);
    }
    if (modifyRuleResult_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ModifyRuleResult);
    }
    if (deleteRuleResult_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeleteRuleResult);
    }
    if (ruleListResult_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(RuleListResult);
    }
    if (ruleEventHistoryResult_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(RuleEventHistoryResult);
    }
    if (ruleEventSubscriptionStatus_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(RuleEventSubscriptionStatus);
    }
    if (createOrModifyDestinationGroupResult_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(CreateOrModifyDestinationGroupResult);
    }
    if (destinationGroupListResult_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(DestinationGroupListResult);
    }
    if (updateDestinationExpirationTimeResult_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(UpdateDestinationExpirationTimeResult);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Present scalars from other overwrite this message's values. Each present sub-message is merged
  /// into this message's instance, which is created empty first when missing. Fields that other
  /// lacks leave this message's values alone.
  /// </summary>
  public void MergeFrom(RuleResult other) {
    // Merging null changes nothing.
    if (other == null) {
      return;
    }
    if (other.HasRequestId) {
      RequestId = other.RequestId;
    }
    if (other.HasResultCode) {
      ResultCode = other.ResultCode;
    }
    if (other.details_ != null) {
      if (details_ == null) {
        // An empty Text is created as the merge target, so other's Details instance is not
        // assigned here.
        Details = new global::Shared1.Text();
      }
      Details.MergeFrom(other.Details);
    }
    if (other.setRuleResult_ != null) {
      if (setRuleResult_ == null) {
        SetRuleResult = new global::Rules1.SetRuleResult();
      }
      SetRuleResult.MergeFrom(other.SetRuleResult);
    }
    if (other.modifyRuleResult_ != null) {
      if (modifyRuleResult_ == null) {
        ModifyRuleResult = new global::Rules1.ModifyRuleResult();
      }
      ModifyRuleResult.MergeFrom(other.ModifyRuleResult);
    }
    if (other.deleteRuleResult_ != null) {
      if (deleteRuleResult_ == null) {
        DeleteRuleResult = new global::Rules1.DeleteRuleResult();
      }
      DeleteRuleResult.MergeFrom(other.DeleteRuleResult);
    }
    if (other.ruleListResult_ != null) {
      // The same create-then-merge step applies to RuleListResult, whose merge appends
      // definitions, so merging two replies concatenates their rule lists.
      if (ruleListResult_ == null) {
        RuleListResult = new global::Rules1.RuleListResult();
      }
      RuleListResult.MergeFrom(other.RuleListResult);
    }
    if (other.ruleEventHistoryResult_ != null) {
      if (ruleEventHistoryResult_ == null) {
        RuleEventHistoryResult = new global::Rules1.RuleEventHistoryResult();
      }
      RuleEventHistoryResult.MergeFrom(other.RuleEventHistoryResult);
    }
    if (other.ruleEventSubscriptionStatus_ != null) {
      if (ruleEventSubscriptionStatus_ == null) {
        RuleEventSubscriptionStatus = new global::Rules1.RuleEventSubscriptionStatus();
      }
      RuleEventSubscriptionStatus.MergeFrom(other.RuleEventSubscriptionStatus);
    }
    if (other.createOrModifyDestinationGroupResult_ != null) {
      if (createOrModifyDestinationGroupResult_ == null) {
        CreateOrModifyDestinationGroupResult = new global::Rules1.CreateOrModifyDestinationGroupResult();
      }
      CreateOrModifyDestinationGroupResult.MergeFrom(other.CreateOrModifyDestinationGroupResult);
    }
    if (other.destinationGroupListResult_ != null) {
      if (destinationGroupListResult_ == null) {
        DestinationGroupListResult = new global::Rules1.DestinationGroupListResult();
      }
      DestinationGroupListResult.MergeFrom(other.DestinationGroupListResult);
    }
    if (other.updateDestinationExpirationTimeResult_ != null) {
      if (updateDestinationExpirationTimeResult_ == null) {
        UpdateDestinationExpirationTimeResult = new global::Rules1.UpdateDestinationExpirationTimeResult();
      }
      UpdateDestinationExpirationTimeResult.MergeFrom(other.UpdateDestinationExpirationTimeResult);
    }
    // Unknown fields from both sides are combined into one set.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// ReadRawMessage runs InternalMergeFrom on this instance, adding to its existing contents
  /// instead of clearing them.
  /// </summary>
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  /// <summary>
  /// Reads until ReadTag returns 0 at the end of input or the current length limit. A known field
  /// number arriving with a different wire type has a different tag, so it lands in the
  /// unknown-field set through default.
  /// </summary>
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 marks the end of a group; returning stops parsing this message at that tag.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // MergeFieldFrom consumes the field's payload by its wire type and keeps it under its
          // field number, so it is written back out after the known fields.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // The last id on the wire wins.
          RequestId = input.ReadString();
          break;
        }
        case 16: {
          // Stored as a raw uint with no check against the enum, so 7 or 4000 are accepted as
          // readily as 101.
          ResultCode = input.ReadUInt32();
          break;
        }
        case 26: {
          // Reuses an existing Details, so two tag-26 records merge into one Text instead of the
          // second replacing the first.
          if (details_ == null) {
            Details = new global::Shared1.Text();
          }
          input.ReadMessage(Details);
          break;
        }
        case 34: {
          if (setRuleResult_ == null) {
            SetRuleResult = new global::Rules1.SetRuleResult();
          }
          input.ReadMessage(SetRuleResult);
          break;
        }
        case 42: {
          if (deleteRuleResult_ == null) {
            DeleteRuleResult = new global::Rules1.DeleteRuleResult();
          }
          input.ReadMessage(DeleteRuleResult);
          break;
        }
        case 50: {
          // Reuses an existing RuleListResult, so a second tag-50 record appends its definitions
          // to the first's list.
          if (ruleListResult_ == null) {
            RuleListResult = new global::Rules1.RuleListResult();
          }
          input.ReadMessage(RuleListResult);
          break;
        }
        case 58: {
          if (ruleEventHistoryResult_ == null) {
            RuleEventHistoryResult = new global::Rules1.RuleEventHistoryResult();
          }
          input.ReadMessage(RuleEventHistoryResult);
          break;
        }
        case 66: {
          if (createOrModifyDestinationGroupResult_ == null) {
            CreateOrModifyDestinationGroupResult = new global::Rules1.CreateOrModifyDestinationGroupResult();
          }
          input.ReadMessage(CreateOrModifyDestinationGroupResult);
          break;
        }
        case 82: {
          if (destinationGroupListResult_ == null) {
            DestinationGroupListResult = new global::Rules1.DestinationGroupListResult();
          }
          input.ReadMessage(DestinationGroupListResult);
          break;
        }
        case 90: {
          if (ruleEventSubscriptionStatus_ == null) {
            RuleEventSubscriptionStatus = new global::Rules1.RuleEventSubscriptionStatus();
          }
          input.ReadMessage(RuleEventSubscriptionStatus);
          break;
        }
        case 98: {
          if (updateDestinationExpirationTimeResult_ == null) {
            UpdateDestinationExpirationTimeResult = new global::Rules1.UpdateDestinationExpirationTimeResult();
          }
          input.ReadMessage(UpdateDestinationExpirationTimeResult);
          break;
        }
        case 106: {
          // Field 13 is declared near the top, but its case comes last because the cases follow
          // tag order, and 106 is the highest tag.
          if (modifyRuleResult_ == null) {
            ModifyRuleResult = new global::Rules1.ModifyRuleResult();
          }
          input.ReadMessage(ModifyRuleResult);
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the RuleResult message type.</summary>
  public static partial class Types {
    /// <summary>
    /// Named result codes. The ResultCode property stores a uint, so converting between the two
    /// takes an explicit cast; for example, (uint)RuleResult.Types.ResultCode.Failure is 101.
    /// </summary>
    public enum ResultCode {
      /// <summary>
      /// OriginalName keeps the schema's constant name, which JSON formatting and reflection use in
      /// place of the C# member name.
      /// </summary>
      [pbr::OriginalName("RESULT_CODE_SUCCESS")] Success = 0,
      [pbr::OriginalName("RESULT_CODE_SUBSCRIBED")] Subscribed = 1,
      [pbr::OriginalName("RESULT_CODE_DROPPED")] Dropped = 2,
      [pbr::OriginalName("RESULT_CODE_UPDATE")] Update = 3,
      [pbr::OriginalName("RESULT_CODE_DISCONNECTED")] Disconnected = 4,
      /// <summary>
      /// Values jump from 4 to 101, so a range check such as code &lt;= 4 covers every named code
      /// except Failure.
      /// </summary>
      [pbr::OriginalName("RESULT_CODE_FAILURE")] Failure = 101,
    }

  }
  #endregion

}

}

#endregion Designer generated code
