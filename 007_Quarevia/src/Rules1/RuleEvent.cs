/*
 * Defines the RuleEvent protocol buffer message: Shared1.Text sub-messages for title, body and
 * error details, a rule id string with explicit presence, a UTC Timestamp, and repeated
 * notification properties and rule tags. Parser and MergeFrom(CodedInputStream) pass control to
 * InternalMergeFrom, which reads one tag at a time. WriteTo passes control to InternalWriteTo, and
 * CalculateSize must count exactly the bytes that InternalWriteTo emits. Fields this type does not
 * recognise are kept in _unknownFields, so they survive a parse-and-write round trip. Clone,
 * Equals and GetHashCode take every declared field and the unknown set into account.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Rules1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class RuleEvent : pb::IMessage<RuleEvent>, pb::IBufferMessage {
  /// <summary>
  /// This parser is shared by all callers; its factory creates an empty RuleEvent, and parsing then
  /// fills it.
  /// </summary>
  private static readonly pb::MessageParser<RuleEvent> _parser = new pb::MessageParser<RuleEvent>(() => new RuleEvent());
  /// <summary>
  /// Holds input fields whose tags no case in InternalMergeFrom handles; it stays null until the
  /// first such field arrives and is written after the known fields.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<RuleEvent> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // The descriptor is looked up by position in the Rules1Reflection file descriptor, so index 15
    // must match this message's place there.
    get { return global::Rules1.Rules1Reflection.Descriptor.MessageTypes[15]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public RuleEvent() {
    // A hook that another part of the partial class can implement; both constructors run it,
    // because the copy constructor chains to this().
    OnConstruction();
  }

  partial void OnConstruction();

  public RuleEvent(RuleEvent other) : this() {
    // Sub-messages are cloned so the copy shares no mutable state with the source; a null stays
    // null, so an absent field stays absent.
    title_ = other.title_ != null ? other.title_.Clone() : null;
    body_ = other.body_ != null ? other.body_.Clone() : null;
    // Copying the field rather than the property keeps an unset id unset instead of turning it
    // into the empty default.
    ruleId_ = other.ruleId_;
    notificationProperties_ = other.notificationProperties_.Clone();
    whenUtcTimestamp_ = other.whenUtcTimestamp_ != null ? other.whenUtcTimestamp_.Clone() : null;
    errorDetails_ = other.errorDetails_ != null ? other.errorDetails_.Clone() : null;
    ruleTags_ = other.ruleTags_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public RuleEvent Clone() {
    return new RuleEvent(this);
  }

  /// <summary>Field number for the "title" field.</summary>
  public const int TitleFieldNumber = 1;
  /// <summary>
  /// Null means the field is absent; InternalWriteTo and CalculateSize then skip it entirely.
  /// </summary>
  private global::Shared1.Text title_;
  public global::Shared1.Text Title {
    get { return title_; }
    set {
      title_ = value;
    }
  }

  /// <summary>Field number for the "body" field.</summary>
  public const int BodyFieldNumber = 2;
  private global::Shared1.Text body_;
  public global::Shared1.Text Body {
    get { return body_; }
    set {
      body_ = value;
    }
  }

  /// <summary>Field number for the "rule_id" field.</summary>
  public const int RuleIdFieldNumber = 3;
  private readonly static string RuleIdDefaultValue = "";

  private string ruleId_;
  public string RuleId {
    // An unset id reads as an empty string, so HasRuleId is the only way to tell an absent id from
    // an explicit empty one.
    get { return ruleId_ ?? RuleIdDefaultValue; }
    set {
      // Null is rejected here, so ClearRuleId is the only way back to the unset state.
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

  /// <summary>Field number for the "notification_properties" field.</summary>
  public const int NotificationPropertiesFieldNumber = 4;
  /// <summary>
  /// Tag 34 is (4 &lt;&lt; 3) | 2, field 4 with the length-delimited wire type; the codec writes it
  /// before each element.
  /// </summary>
  private static readonly pb::FieldCodec<global::Shared1.NotificationProperty> _repeated_notificationProperties_codec
      = pb::FieldCodec.ForMessage(34, global::Shared1.NotificationProperty.Parser);
  /// <summary>
  /// The list is readonly and has no setter, so callers change its contents in place instead of
  /// replacing it.
  /// </summary>
  private readonly pbc::RepeatedField<global::Shared1.NotificationProperty> notificationProperties_ = new pbc::RepeatedField<global::Shared1.NotificationProperty>();
  public pbc::RepeatedField<global::Shared1.NotificationProperty> NotificationProperties {
    get { return notificationProperties_; }
  }

  /// <summary>Field number for the "when_utc_timestamp" field.</summary>
  public const int WhenUtcTimestampFieldNumber = 5;
  private global::Google.Protobuf.WellKnownTypes.Timestamp whenUtcTimestamp_;
  public global::Google.Protobuf.WellKnownTypes.Timestamp WhenUtcTimestamp {
    get { return whenUtcTimestamp_; }
    set {
      whenUtcTimestamp_ = value;
    }
  }

  /// <summary>Field number for the "error_details" field.</summary>
  public const int ErrorDetailsFieldNumber = 6;
  private global::Shared1.Text errorDetails_;
  public global::Shared1.Text ErrorDetails {
    get { return errorDetails_; }
    set {
      errorDetails_ = value;
    }
  }

  /// <summary>Field number for the "rule_tags" field.</summary>
  public const int RuleTagsFieldNumber = 7;
  /// <summary>
  /// Tag 58 is (7 &lt;&lt; 3) | 2, and each string gets its own tag.
  /// </summary>
  private static readonly pb::FieldCodec<string> _repeated_ruleTags_codec
      = pb::FieldCodec.ForString(58);
  private readonly pbc::RepeatedField<string> ruleTags_ = new pbc::RepeatedField<string>();
  public pbc::RepeatedField<string> RuleTags {
    get { return ruleTags_; }
  }

  public override bool Equals(object other) {
    return Equals(other as RuleEvent);
  }

  public bool Equals(RuleEvent other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(Title, other.Title)) return false;
    if (!object.Equals(Body, other.Body)) return false;
    // The comparison goes through the property, so an unset id and an explicitly empty id count as
    // equal here.
    if (RuleId != other.RuleId) return false;
    // RepeatedField equality compares elements one by one, in order.
    if(!notificationProperties_.Equals(other.notificationProperties_)) return false;
    if (!object.Equals(WhenUtcTimestamp, other.WhenUtcTimestamp)) return false;
    if (!object.Equals(ErrorDetails, other.ErrorDetails)) return false;
    if(!ruleTags_.Equals(other.ruleTags_)) return false;
    // This is the static object.Equals, so two null unknown sets count as equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    // The hash starts at 1 and XORs in the hash of each present field; absent sub-messages add
    // nothing.
    int hash = 1;
    if (title_ != null) hash ^= Title.GetHashCode();
    if (body_ != null) hash ^= Body.GetHashCode();
    if (HasRuleId) hash ^= RuleId.GetHashCode();
    hash ^= notificationProperties_.GetHashCode();
    if (whenUtcTimestamp_ != null) hash ^= WhenUtcTimestamp.GetHashCode();
    if (errorDetails_ != null) hash ^= ErrorDetails.GetHashCode();
    hash ^= ruleTags_.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    // Produces JSON text for diagnostics, which the DebuggerDisplay attribute also shows.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Fields are written in field-number order; a present title is tag byte 10, that is (1 << 3) |
    // 2, followed by its length-prefixed bytes.
    if (title_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(Title);
    }
    if (body_ != null) {
      output.WriteRawTag(18);
      output.WriteMessage(Body);
    }
    if (HasRuleId) {
      output.WriteRawTag(26);
      output.WriteString(RuleId);
    }
    // Writes nothing when the list is empty.
    notificationProperties_.WriteTo(ref output, _repeated_notificationProperties_codec);
    if (whenUtcTimestamp_ != null) {
      output.WriteRawTag(42);
      output.WriteMessage(WhenUtcTimestamp);
    }
    if (errorDetails_ != null) {
      output.WriteRawTag(50);
      output.WriteMessage(ErrorDetails);
    }
    ruleTags_.WriteTo(ref output, _repeated_ruleTags_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (title_ != null) {
      // The 1 is the tag byte, since every tag here is below 128 and fits in a single varint byte;
      // ComputeMessageSize adds the length prefix and the body.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Title);
    }
    if (body_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Body);
    }
    if (HasRuleId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(RuleId);
    }
    size += notificationProperties_.CalculateSize(_repeated_notificationProperties_codec);
    if (whenUtcTimestamp_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(WhenUtcTimestamp);
    }
    if (errorDetails_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ErrorDetails);
    }
    size += ruleTags_.CalculateSize(_repeated_ruleTags_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// A set sub-message in other merges into this one recursively, a set rule id overwrites, and
  /// repeated fields append; a null other changes nothing.
  /// </summary>
  public void MergeFrom(RuleEvent other) {
    if (other == null) {
      return;
    }
    if (other.title_ != null) {
      // An empty target is created first so the nested merge has something to merge into.
      if (title_ == null) {
        Title = new global::Shared1.Text();
      }
      Title.MergeFrom(other.Title);
    }
    if (other.body_ != null) {
      if (body_ == null) {
        Body = new global::Shared1.Text();
      }
      Body.MergeFrom(other.Body);
    }
    if (other.HasRuleId) {
      RuleId = other.RuleId;
    }
    // Entries are appended, so merging the same source twice duplicates them.
    notificationProperties_.Add(other.notificationProperties_);
    if (other.whenUtcTimestamp_ != null) {
      if (whenUtcTimestamp_ == null) {
        WhenUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      WhenUtcTimestamp.MergeFrom(other.WhenUtcTimestamp);
    }
    if (other.errorDetails_ != null) {
      if (errorDetails_ == null) {
        ErrorDetails = new global::Shared1.Text();
      }
      ErrorDetails.MergeFrom(other.ErrorDetails);
    }
    ruleTags_.Add(other.ruleTags_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at end of input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
    // The wire type is the low three bits of the tag, and 4 marks the end of a group.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Any tag not listed, including a known field number with an unexpected wire type, is
          // stored as an unknown field rather than causing a failure.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // If the field occurs again in the input, it merges into the existing sub-message
          // instead of replacing it, just as MergeFrom(RuleEvent) does.
          if (title_ == null) {
            Title = new global::Shared1.Text();
          }
          input.ReadMessage(Title);
          break;
        }
        case 18: {
          if (body_ == null) {
            Body = new global::Shared1.Text();
          }
          input.ReadMessage(Body);
          break;
        }
        case 26: {
          // When the id occurs more than once, the last occurrence wins.
          RuleId = input.ReadString();
          break;
        }
        case 34: {
          // Each occurrence of tag 34 parses one NotificationProperty and appends it.
          notificationProperties_.AddEntriesFrom(ref input, _repeated_notificationProperties_codec);
          break;
        }
        case 42: {
          if (whenUtcTimestamp_ == null) {
            WhenUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(WhenUtcTimestamp);
          break;
        }
        case 50: {
          if (errorDetails_ == null) {
            ErrorDetails = new global::Shared1.Text();
          }
          input.ReadMessage(ErrorDetails);
          break;
        }
        case 58: {
          ruleTags_.AddEntriesFrom(ref input, _repeated_ruleTags_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
