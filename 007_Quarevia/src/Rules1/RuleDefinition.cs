/*
 * Defines one rule and its protobuf encoding. A rule has an id, tags, actions, an optional
 * order-event trigger and an optional condition trigger. It also has enabled and deleted flags,
 * named attributes and an optional expiration timestamp. Presence is tracked by _hasBits0 for the
 * two flags and by null checks for the id and the submessages, so the Has properties and the
 * writer can tell an explicit default from an unset field. On merge, lists are appended, set
 * scalars overwrite, and submessages merge recursively. Writing follows field-number order, not
 * the order in which properties are declared.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Rules1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class RuleDefinition : pb::IMessage<RuleDefinition>, pb::IBufferMessage {
  private static readonly pb::MessageParser<RuleDefinition> _parser = new pb::MessageParser<RuleDefinition>(() => new RuleDefinition());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 1 marks enabled as set and bit 2 marks deleted. The copy constructor copies the whole
  /// word, so presence carries over to clones.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<RuleDefinition> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Rules1.Rules1Reflection.Descriptor.MessageTypes[2]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public RuleDefinition() {
    OnConstruction();
  }

  partial void OnConstruction();

  public RuleDefinition(RuleDefinition other) : this() {
    _hasBits0 = other._hasBits0;
    ruleId_ = other.ruleId_;
    ruleTags_ = other.ruleTags_.Clone();
    actions_ = other.actions_.Clone();
    // Submessages and the timestamp are cloned, and the lists go through RepeatedField.Clone, so
    // the copy shares no mutable state with the source.
    orderEventRule_ = other.orderEventRule_ != null ? other.orderEventRule_.Clone() : null;
    conditionRule_ = other.conditionRule_ != null ? other.conditionRule_.Clone() : null;
    enabled_ = other.enabled_;
    attributes_ = other.attributes_.Clone();
    deleted_ = other.deleted_;
    expirationTime_ = other.expirationTime_ != null ? other.expirationTime_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public RuleDefinition Clone() {
    return new RuleDefinition(this);
  }

  /// <summary>Field number for the "rule_id" field.</summary>
  public const int RuleIdFieldNumber = 1;
  private readonly static string RuleIdDefaultValue = "";

  /// <summary>
  /// Null means unset. HasRuleId and the writer test this field rather than the getter, so an id
  /// explicitly set to the default value is still written.
  /// </summary>
  private string ruleId_;
  public string RuleId {
    get { return ruleId_ ?? RuleIdDefaultValue; }
    set {
      ruleId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "rule_id" field is set</summary>
  public bool HasRuleId {
    get { return ruleId_ != null; }
  }
  /// <summary>Clears the value of the "rule_id" field</summary>
  public void ClearRuleId() {
    ruleId_ = null;
  }

  /// <summary>Field number for the "rule_tags" field.</summary>
  public const int RuleTagsFieldNumber = 2;
  private static readonly pb::FieldCodec<string> _repeated_ruleTags_codec
      = pb::FieldCodec.ForString(18);
  private readonly pbc::RepeatedField<string> ruleTags_ = new pbc::RepeatedField<string>();
  public pbc::RepeatedField<string> RuleTags {
    get { return ruleTags_; }
  }

  /// <summary>Field number for the "actions" field.</summary>
  public const int ActionsFieldNumber = 4;
  private static readonly pb::FieldCodec<global::Rules1.Action> _repeated_actions_codec
      = pb::FieldCodec.ForMessage(34, global::Rules1.Action.Parser);
  private readonly pbc::RepeatedField<global::Rules1.Action> actions_ = new pbc::RepeatedField<global::Rules1.Action>();
  public pbc::RepeatedField<global::Rules1.Action> Actions {
    get { return actions_; }
  }

  /// <summary>Field number for the "order_event_rule" field.</summary>
  public const int OrderEventRuleFieldNumber = 5;
  private global::Rules1.OrderEventRule orderEventRule_;
  public global::Rules1.OrderEventRule OrderEventRule {
    get { return orderEventRule_; }
    set {
      orderEventRule_ = value;
    }
  }

  /// <summary>Field number for the "condition_rule" field.</summary>
  public const int ConditionRuleFieldNumber = 7;
  private global::Rules1.ConditionRule conditionRule_;
  public global::Rules1.ConditionRule ConditionRule {
    get { return conditionRule_; }
    set {
      conditionRule_ = value;
    }
  }

  /// <summary>Field number for the "enabled" field.</summary>
  public const int EnabledFieldNumber = 6;
  /// <summary>
  /// An unset enabled flag reads as true. A new RuleDefinition reports Enabled true and HasEnabled
  /// false, and ClearEnabled turns an explicit false back into true.
  /// </summary>
  private readonly static bool EnabledDefaultValue = true;

  private bool enabled_;
  public bool Enabled {
    // Bit 1 of _hasBits0 decides whether enabled_ or the default is returned. Clearing leaves
    // enabled_ untouched, but it stays unreachable until the next set.
    get { if ((_hasBits0 & 1) != 0) { return enabled_; } else { return EnabledDefaultValue; } }
    set {
      _hasBits0 |= 1;
      enabled_ = value;
    }
  }
  /// <summary>Gets whether the "enabled" field is set</summary>
  public bool HasEnabled {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "enabled" field</summary>
  public void ClearEnabled() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "attributes" field.</summary>
  public const int AttributesFieldNumber = 8;
  private static readonly pb::FieldCodec<global::Shared1.NamedValue> _repeated_attributes_codec
      = pb::FieldCodec.ForMessage(66, global::Shared1.NamedValue.Parser);
  private readonly pbc::RepeatedField<global::Shared1.NamedValue> attributes_ = new pbc::RepeatedField<global::Shared1.NamedValue>();
  public pbc::RepeatedField<global::Shared1.NamedValue> Attributes {
    get { return attributes_; }
  }

  /// <summary>Field number for the "deleted" field.</summary>
  public const int DeletedFieldNumber = 9;
  private readonly static bool DeletedDefaultValue = false;

  private bool deleted_;
  public bool Deleted {
    // Uses bit 2, independent of enabled's bit 1, so setting or clearing one flag never affects
    // the other.
    get { if ((_hasBits0 & 2) != 0) { return deleted_; } else { return DeletedDefaultValue; } }
    set {
      _hasBits0 |= 2;
      deleted_ = value;
    }
  }
  /// <summary>Gets whether the "deleted" field is set</summary>
  public bool HasDeleted {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "deleted" field</summary>
  public void ClearDeleted() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "expiration_time" field.</summary>
  public const int ExpirationTimeFieldNumber = 10;
  /// <summary>
  /// Null means no expiration time is stored, and the writer, the sizer and the hash then skip it.
  /// </summary>
  private global::Google.Protobuf.WellKnownTypes.Timestamp expirationTime_;
  public global::Google.Protobuf.WellKnownTypes.Timestamp ExpirationTime {
    get { return expirationTime_; }
    set {
      expirationTime_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as RuleDefinition);
  }

  public bool Equals(RuleDefinition other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares values through the getters and compares lists element by element in order.
    // Submessages and the timestamp are compared with object.Equals, where null only equals null.
    if (RuleId != other.RuleId) return false;
    if(!ruleTags_.Equals(other.ruleTags_)) return false;
    if(!actions_.Equals(other.actions_)) return false;
    if (!object.Equals(OrderEventRule, other.OrderEventRule)) return false;
    if (!object.Equals(ConditionRule, other.ConditionRule)) return false;
    if (Enabled != other.Enabled) return false;
    if(!attributes_.Equals(other.attributes_)) return false;
    if (Deleted != other.Deleted) return false;
    if (!object.Equals(ExpirationTime, other.ExpirationTime)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Starts at 1 and XORs in each present scalar, each non-null submessage and every list hash.
    // Unknown fields count too.
    if (HasRuleId) hash ^= RuleId.GetHashCode();
    hash ^= ruleTags_.GetHashCode();
    hash ^= actions_.GetHashCode();
    if (orderEventRule_ != null) hash ^= OrderEventRule.GetHashCode();
    if (conditionRule_ != null) hash ^= ConditionRule.GetHashCode();
    if (HasEnabled) hash ^= Enabled.GetHashCode();
    hash ^= attributes_.GetHashCode();
    if (HasDeleted) hash ^= Deleted.GetHashCode();
    if (expirationTime_ != null) hash ^= ExpirationTime.GetHashCode();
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
  /// Writes in field-number order. That is why enabled (field 6, tag 48) comes before
  /// condition_rule (field 7, tag 58), even though the properties are declared the other way round.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasRuleId) {
      output.WriteRawTag(10);
      output.WriteString(RuleId);
    }
    ruleTags_.WriteTo(ref output, _repeated_ruleTags_codec);
    actions_.WriteTo(ref output, _repeated_actions_codec);
    if (orderEventRule_ != null) {
      output.WriteRawTag(42);
      output.WriteMessage(OrderEventRule);
    }
    if (HasEnabled) {
      output.WriteRawTag(48);
      output.WriteBool(Enabled);
    }
    if (conditionRule_ != null) {
      output.WriteRawTag(58);
      output.WriteMessage(ConditionRule);
    }
    attributes_.WriteTo(ref output, _repeated_attributes_codec);
    if (HasDeleted) {
      // Tag 72 is field 9 with the varint wire type, and WriteBool emits a single byte holding 0
      // or 1.
      output.WriteRawTag(72);
      output.WriteBool(Deleted);
    }
    if (expirationTime_ != null) {
      output.WriteRawTag(82);
      output.WriteMessage(ExpirationTime);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasRuleId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(RuleId);
    }
    size += ruleTags_.CalculateSize(_repeated_ruleTags_codec);
    size += actions_.CalculateSize(_repeated_actions_codec);
    if (orderEventRule_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(OrderEventRule);
    }
    if (conditionRule_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ConditionRule);
    }
    if (HasEnabled) {
      // One tag byte plus one byte for the bool varint. The deleted flag below is sized the same
      // way.
      size += 1 + 1;
    }
    size += attributes_.CalculateSize(_repeated_attributes_codec);
    if (HasDeleted) {
      size += 1 + 1;
    }
    if (expirationTime_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ExpirationTime);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(RuleDefinition other) {
    if (other == null) {
      return;
    }
    if (other.HasRuleId) {
      RuleId = other.RuleId;
    }
    // Lists concatenate: tags [a] merged with [b] give [a, b], and duplicates are kept.
    ruleTags_.Add(other.ruleTags_);
    actions_.Add(other.actions_);
    // Submessages merge recursively: if ours is null an empty one is created first, then other's
    // set fields overwrite or append into it.
    if (other.orderEventRule_ != null) {
      if (orderEventRule_ == null) {
        OrderEventRule = new global::Rules1.OrderEventRule();
      }
      OrderEventRule.MergeFrom(other.OrderEventRule);
    }
    if (other.conditionRule_ != null) {
      if (conditionRule_ == null) {
        ConditionRule = new global::Rules1.ConditionRule();
      }
      ConditionRule.MergeFrom(other.ConditionRule);
    }
    // Only an explicitly set flag is copied, so an unset Enabled in other cannot reset ours to the
    // default.
    if (other.HasEnabled) {
      Enabled = other.Enabled;
    }
    attributes_.Add(other.attributes_);
    if (other.HasDeleted) {
      Deleted = other.Deleted;
    }
    // The timestamp merges like any submessage and is created empty first when ours is absent.
    if (other.expirationTime_ != null) {
      if (expirationTime_ == null) {
        ExpirationTime = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      ExpirationTime.MergeFrom(other.ExpirationTime);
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
          // Unknown tags are stored and written back after the known fields. This includes a known
          // field number sent with another wire type.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          RuleId = input.ReadString();
          break;
        }
        case 18: {
          // A string list has only the length-delimited form, so one tag serves, and each
          // occurrence appends one tag.
          ruleTags_.AddEntriesFrom(ref input, _repeated_ruleTags_codec);
          break;
        }
        case 34: {
          actions_.AddEntriesFrom(ref input, _repeated_actions_codec);
          break;
        }
        // Repeated occurrences of field 5 merge into the same OrderEventRule rather than replacing
        // it. The condition rule and the timestamp below behave the same way.
        case 42: {
          if (orderEventRule_ == null) {
            OrderEventRule = new global::Rules1.OrderEventRule();
          }
          input.ReadMessage(OrderEventRule);
          break;
        }
        case 48: {
          // Tag 48 is field 6 as a varint. Going through the setter sets bit 1, so HasEnabled
          // becomes true even when the value read equals the default.
          Enabled = input.ReadBool();
          break;
        }
        case 58: {
          if (conditionRule_ == null) {
            ConditionRule = new global::Rules1.ConditionRule();
          }
          input.ReadMessage(ConditionRule);
          break;
        }
        case 66: {
          attributes_.AddEntriesFrom(ref input, _repeated_attributes_codec);
          break;
        }
        case 72: {
          Deleted = input.ReadBool();
          break;
        }
        case 82: {
          if (expirationTime_ == null) {
            ExpirationTime = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(ExpirationTime);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
