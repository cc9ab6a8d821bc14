/*
 * Models one condition rule as a protobuf message with two optional uint fields, TriggeringType
 * and SuppressionPeriod, and four optional nested messages: the expression, the notification title
 * and body, and the account rule parameters. The uints share _hasBits0, with bit 1 for
 * TriggeringType and bit 2 for SuppressionPeriod, while each nested message counts as present when
 * its reference is non-null. Copying, equality, hashing, sizing, writing, merging and the tag
 * switch in InternalMergeFrom all walk the fields in number order 1 to 6. Unrecognized tags are
 * kept as unknown fields and written after the known ones.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Rules1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class ConditionRule : pb::IMessage<ConditionRule>, pb::IBufferMessage {
  /// <summary>
  /// Shared parser that creates a fresh instance for each parse.
  /// </summary>
  private static readonly pb::MessageParser<ConditionRule> _parser = new pb::MessageParser<ConditionRule>(() => new ConditionRule());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit value 1 marks TriggeringType as set and bit value 2 marks SuppressionPeriod. For example,
  /// setting only SuppressionPeriod leaves _hasBits0 at 2, and setting both gives 3.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<ConditionRule> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Returns the descriptor at position 6 in the reflection descriptor's message list.
    get { return global::Rules1.Rules1Reflection.Descriptor.MessageTypes[6]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public ConditionRule() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Presence bits and uint values are copied directly. Each nested message is cloned separately so
  /// the copy shares none of them, and null references stay null.
  /// </summary>
  public ConditionRule(ConditionRule other) : this() {
    _hasBits0 = other._hasBits0;
    triggeringType_ = other.triggeringType_;
    expression_ = other.expression_ != null ? other.expression_.Clone() : null;
    notificationTitle_ = other.notificationTitle_ != null ? other.notificationTitle_.Clone() : null;
    notificationBody_ = other.notificationBody_ != null ? other.notificationBody_.Clone() : null;
    suppressionPeriod_ = other.suppressionPeriod_;
    accountRuleParameters_ = other.accountRuleParameters_ != null ? other.accountRuleParameters_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public ConditionRule Clone() {
    return new ConditionRule(this);
  }

  /// <summary>Field number for the "triggering_type" field.</summary>
  public const int TriggeringTypeFieldNumber = 1;
  private readonly static uint TriggeringTypeDefaultValue = 0;

  private uint triggeringType_;
  public uint TriggeringType {
    // Unset reads as 0, which is OneTime in the nested enum, so an unset field and an explicit
    // OneTime look the same here; HasTriggeringType tells them apart.
    get { if ((_hasBits0 & 1) != 0) { return triggeringType_; } else { return TriggeringTypeDefaultValue; } }
    set {
      _hasBits0 |= 1;
      triggeringType_ = value;
    }
  }
  /// <summary>Gets whether the "triggering_type" field is set</summary>
  public bool HasTriggeringType {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "triggering_type" field</summary>
  public void ClearTriggeringType() {
    // Clearing bit 1 with &= ~1 leaves bit 2 for SuppressionPeriod intact.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "expression" field.</summary>
  public const int ExpressionFieldNumber = 2;
  private global::Rules1.Expression expression_;
  public global::Rules1.Expression Expression {
    get { return expression_; }
    set {
      // No null check: assigning null removes the expression, since a null reference is how
      // absence is stored. The two TemplateText fields and AccountRuleParameters follow the same
      // rule.
      expression_ = value;
    }
  }

  /// <summary>Field number for the "notification_title" field.</summary>
  public const int NotificationTitleFieldNumber = 3;
  private global::Rules1.TemplateText notificationTitle_;
  public global::Rules1.TemplateText NotificationTitle {
    get { return notificationTitle_; }
    set {
      notificationTitle_ = value;
    }
  }

  /// <summary>Field number for the "notification_body" field.</summary>
  public const int NotificationBodyFieldNumber = 4;
  private global::Rules1.TemplateText notificationBody_;
  public global::Rules1.TemplateText NotificationBody {
    get { return notificationBody_; }
    set {
      notificationBody_ = value;
    }
  }

  /// <summary>Field number for the "suppression_period" field.</summary>
  public const int SuppressionPeriodFieldNumber = 5;
  private readonly static uint SuppressionPeriodDefaultValue = 0;

  private uint suppressionPeriod_;
  public uint SuppressionPeriod {
    // Uses mask 2, so this field's presence is independent of TriggeringType's bit.
    get { if ((_hasBits0 & 2) != 0) { return suppressionPeriod_; } else { return SuppressionPeriodDefaultValue; } }
    set {
      _hasBits0 |= 2;
      suppressionPeriod_ = value;
    }
  }
  /// <summary>Gets whether the "suppression_period" field is set</summary>
  public bool HasSuppressionPeriod {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "suppression_period" field</summary>
  public void ClearSuppressionPeriod() {
    // Clears bit 2 only: a _hasBits0 of 3 becomes 1.
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "account_rule_parameters" field.</summary>
  public const int AccountRuleParametersFieldNumber = 6;
  private global::Rules1.AccountRuleParameters accountRuleParameters_;
  public global::Rules1.AccountRuleParameters AccountRuleParameters {
    get { return accountRuleParameters_; }
    set {
      accountRuleParameters_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as ConditionRule);
  }

  public bool Equals(ConditionRule other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Uint fields are compared through their getters, so unset and 0 are equal. Nested messages go
    // through object.Equals, which treats two nulls as equal and one null as unequal.
    if (TriggeringType != other.TriggeringType) return false;
    if (!object.Equals(Expression, other.Expression)) return false;
    if (!object.Equals(NotificationTitle, other.NotificationTitle)) return false;
    if (!object.Equals(NotificationBody, other.NotificationBody)) return false;
    if (SuppressionPeriod != other.SuppressionPeriod) return false;
    if (!object.Equals(AccountRuleParameters, other.AccountRuleParameters)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Adding the hash only when set still matches Equals, since 0u.GetHashCode() is 0.
    if (HasTriggeringType) hash ^= TriggeringType.GetHashCode();
    if (expression_ != null) hash ^= Expression.GetHashCode();
    if (notificationTitle_ != null) hash ^= NotificationTitle.GetHashCode();
    if (notificationBody_ != null) hash ^= NotificationBody.GetHashCode();
    if (HasSuppressionPeriod) hash ^= SuppressionPeriod.GetHashCode();
    if (accountRuleParameters_ != null) hash ^= AccountRuleParameters.GetHashCode();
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
    if (HasTriggeringType) {
      // Tag 8 is field 1 as a varint: (1 << 3) | 0.
      output.WriteRawTag(8);
      output.WriteUInt32(TriggeringType);
    }
    if (expression_ != null) {
      // Tag 18 is field 2 as length-delimited, (2 << 3) | 2; WriteMessage writes the body's length
      // before the body.
      output.WriteRawTag(18);
      output.WriteMessage(Expression);
    }
    if (notificationTitle_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(NotificationTitle);
    }
    if (notificationBody_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(NotificationBody);
    }
    if (HasSuppressionPeriod) {
      // Tag 40 is field 5 as a varint: (5 << 3) | 0.
      output.WriteRawTag(40);
      output.WriteUInt32(SuppressionPeriod);
    }
    if (accountRuleParameters_ != null) {
      // Tag 50 is field 6 as length-delimited: (6 << 3) | 2.
      output.WriteRawTag(50);
      output.WriteMessage(AccountRuleParameters);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasTriggeringType) {
      // Every field here has a one-byte tag, because all six tags are below 128 and so fit in a
      // single varint byte.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TriggeringType);
    }
    if (expression_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Expression);
    }
    if (notificationTitle_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(NotificationTitle);
    }
    if (notificationBody_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(NotificationBody);
    }
    if (HasSuppressionPeriod) {
      // For example, a SuppressionPeriod of 3600 needs two varint bytes, so it adds 3 bytes with
      // its tag.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(SuppressionPeriod);
    }
    if (accountRuleParameters_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(AccountRuleParameters);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(ConditionRule other) {
    if (other == null) {
      return;
    }
    // Only values set in the source are copied. An explicit 0 in the source overrides a nonzero
    // value here, but an unset one does not.
    if (other.HasTriggeringType) {
      TriggeringType = other.TriggeringType;
    }
    if (other.expression_ != null) {
      // An empty Expression is created first, so the source's expression merges into it field by
      // field instead of replacing an existing one.
      if (expression_ == null) {
        Expression = new global::Rules1.Expression();
      }
      Expression.MergeFrom(other.Expression);
    }
    if (other.notificationTitle_ != null) {
      if (notificationTitle_ == null) {
        NotificationTitle = new global::Rules1.TemplateText();
      }
      NotificationTitle.MergeFrom(other.NotificationTitle);
    }
    if (other.notificationBody_ != null) {
      if (notificationBody_ == null) {
        NotificationBody = new global::Rules1.TemplateText();
      }
      NotificationBody.MergeFrom(other.NotificationBody);
    }
    if (other.HasSuppressionPeriod) {
      SuppressionPeriod = other.SuppressionPeriod;
    }
    if (other.accountRuleParameters_ != null) {
      if (accountRuleParameters_ == null) {
        AccountRuleParameters = new global::Rules1.AccountRuleParameters();
      }
      // Merges rather than replaces, so flags already set here and not set in the source survive.
      AccountRuleParameters.MergeFrom(other.AccountRuleParameters);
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
        case 8: {
          // The last tag 8 read wins, and the setter marks the field present.
          TriggeringType = input.ReadUInt32();
          break;
        }
        case 18: {
          // A repeated tag 18 merges into the existing Expression, so fields from both occurrences
          // combine.
          if (expression_ == null) {
            Expression = new global::Rules1.Expression();
          }
          input.ReadMessage(Expression);
          break;
        }
        case 26: {
          if (notificationTitle_ == null) {
            NotificationTitle = new global::Rules1.TemplateText();
          }
          input.ReadMessage(NotificationTitle);
          break;
        }
        case 34: {
          if (notificationBody_ == null) {
            NotificationBody = new global::Rules1.TemplateText();
          }
          input.ReadMessage(NotificationBody);
          break;
        }
        case 40: {
          // The last tag 40 wins and sets bit 2 through the setter.
          SuppressionPeriod = input.ReadUInt32();
          break;
        }
        case 50: {
          if (accountRuleParameters_ == null) {
            AccountRuleParameters = new global::Rules1.AccountRuleParameters();
          }
          input.ReadMessage(AccountRuleParameters);
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the ConditionRule message type.</summary>
  public static partial class Types {
    /// <summary>
    /// Only 0 and 1 are named. Because the field is a plain uint, any other number read from the
    /// wire is kept as is and matches no member.
    /// </summary>
    public enum TriggeringType {
      [pbr::OriginalName("TRIGGERING_TYPE_ONE_TIME")] OneTime = 0,
      [pbr::OriginalName("TRIGGERING_TYPE_AUTO")] Auto = 1,
    }

  }
  #endregion

}

}

#endregion Designer generated code
