/*
 * Defines four protocol buffer message types. SetRuleRequest carries one nested RuleDefinition.
 * ModifyRuleRequest carries a rule id, a repeated list of Action messages and an optional unsigned
 * revision number. SetRuleResult and ModifyRuleResult declare no fields and keep only unknown
 * fields. In every type, MergeFrom(CodedInputStream) passes to ReadRawMessage, which drives
 * InternalMergeFrom over the incoming tags, and WriteTo passes to WriteRawMessage, which calls
 * InternalWriteTo; CalculateSize must count exactly the bytes InternalWriteTo emits. Fields a type
 * does not recognise are kept in _unknownFields, so they survive a read-then-write round trip and
 * take part in Equals and GetHashCode.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Rules1 {

#region Messages
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class SetRuleRequest : pb::IMessage<SetRuleRequest>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared, thread-static-free parser whose factory lambda builds a new empty SetRuleRequest, so
  /// each parse starts from a blank message instead of merging into an old one.
  /// </summary>
  private static readonly pb::MessageParser<SetRuleRequest> _parser = new pb::MessageParser<SetRuleRequest>(() => new SetRuleRequest());
  /// <summary>
  /// Holds wire fields whose tags this type does not handle; it stays null until the first such
  /// field arrives, which is why the hash, write and size paths test it for null before use.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<SetRuleRequest> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Looks the descriptor up by position 17 in the file's message list, so this index must match
    // the order of message types in Rules1Reflection.Descriptor; the other types here use 18, 19
    // and 20 the same way.
    get { return global::Rules1.Rules1Reflection.Descriptor.MessageTypes[17]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public SetRuleRequest() {
    // OnConstruction is a partial method; when no other part of the class gives it a body, C#
    // drops the call, so it costs nothing unless a hook is added.
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public SetRuleRequest(SetRuleRequest other) : this() {
    // Deep copy: the nested message is cloned rather than shared, so later edits to the copy's
    // RuleDefinition leave the source untouched, and a null source field stays null.
    ruleDefinition_ = other.ruleDefinition_ != null ? other.ruleDefinition_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public SetRuleRequest Clone() {
    return new SetRuleRequest(this);
  }

  /// <summary>Field number for the "rule_definition" field.</summary>
  public const int RuleDefinitionFieldNumber = 1;
  /// <summary>
  /// A null value means rule_definition is absent; message-typed fields track presence by null
  /// rather than by a has-bit.
  /// </summary>
  private global::Rules1.RuleDefinition ruleDefinition_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::Rules1.RuleDefinition RuleDefinition {
    get { return ruleDefinition_; }
    set {
      // The setter accepts null, which clears the field; unlike RuleId in ModifyRuleRequest, there
      // is no null check here.
      ruleDefinition_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as SetRuleRequest);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(SetRuleRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals treats two nulls as equal and one null as unequal, then defers to
    // RuleDefinition's own Equals for a field-by-field comparison.
    if (!object.Equals(RuleDefinition, other.RuleDefinition)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    // Absent fields add nothing to the XOR, so a SetRuleRequest with no definition and no unknown
    // fields hashes to 1.
    int hash = 1;
    if (ruleDefinition_ != null) hash ^= RuleDefinition.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (ruleDefinition_ != null) {
      // Tag 10 is field 1 with wire type 2 (length-delimited): (1 << 3) | 2 = 10. WriteMessage
      // then writes the nested length followed by its bytes.
      output.WriteRawTag(10);
      output.WriteMessage(RuleDefinition);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (ruleDefinition_ != null) {
      // The 1 counts the single-byte tag 10; ComputeMessageSize adds the varint length prefix to
      // the nested message's own size. This sum must stay in step with what InternalWriteTo
      // writes.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(RuleDefinition);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(SetRuleRequest other) {
    // Merging from null is a no-op rather than an error.
    if (other == null) {
      return;
    }
    if (other.ruleDefinition_ != null) {
      // A nested message is merged field by field into the existing one instead of replacing it; a
      // fresh instance is created only when this side has none yet.
      if (ruleDefinition_ == null) {
        RuleDefinition = new global::Rules1.RuleDefinition();
      }
      RuleDefinition.MergeFrom(other.RuleDefinition);
    }
    // Unknown fields from the other message are combined with this one's, so nothing either side
    // preserved is lost.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
    // The low three bits of a tag hold the wire type, and 4 is end-group; reaching one means this
    // message was read as a group and its end has come.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Any tag not matched exactly lands here and is preserved. For example, tag 8 (field 1
          // sent as a varint) does not match case 10, so it is stored as unknown instead of being
          // read as the definition.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // The existing instance is reused, so if field 1 appears twice in the stream, both
          // occurrences merge into one RuleDefinition, as protobuf requires for message fields.
          if (ruleDefinition_ == null) {
            RuleDefinition = new global::Rules1.RuleDefinition();
          }
          input.ReadMessage(RuleDefinition);
          break;
        }
      }
    }
  }

}

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class SetRuleResult : pb::IMessage<SetRuleResult>
    , pb::IBufferMessage
{
  private static readonly pb::MessageParser<SetRuleResult> _parser = new pb::MessageParser<SetRuleResult>(() => new SetRuleResult());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<SetRuleResult> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Position 18 in the file's message list; it must match the declaration order in
    // Rules1Reflection.
    get { return global::Rules1.Rules1Reflection.Descriptor.MessageTypes[18]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public SetRuleResult() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public SetRuleResult(SetRuleResult other) : this() {
    // Unknown fields are the only state this type holds, so copying them is the whole copy.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public SetRuleResult Clone() {
    return new SetRuleResult(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as SetRuleResult);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(SetRuleResult other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // With no declared fields, two results are equal exactly when their unknown fields match, so
    // two empty results compare equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    // An empty result hashes to 1, matching the equality rule above.
    int hash = 1;
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Only preserved unknown fields are written, so a freshly built result serializes to zero
    // bytes.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    // Returns 0 for a result with no unknown fields, in line with the empty output of
    // InternalWriteTo.
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(SetRuleResult other) {
    if (other == null) {
      return;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Every tag goes to the unknown set because this type declares no fields of its own.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
      }
    }
  }

}

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class ModifyRuleRequest : pb::IMessage<ModifyRuleRequest>
    , pb::IBufferMessage
{
  private static readonly pb::MessageParser<ModifyRuleRequest> _parser = new pb::MessageParser<ModifyRuleRequest>(() => new ModifyRuleRequest());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 0 records whether rule_revision was set, since a ulong cannot be null; no other bit is
  /// used by the code shown.
  /// </summary>
  private int _hasBits0;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<ModifyRuleRequest> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::Rules1.Rules1Reflection.Descriptor.MessageTypes[19]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ModifyRuleRequest() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ModifyRuleRequest(ModifyRuleRequest other) : this() {
    // The has-bits are copied along with the values; without this line, the copy would report
    // RuleRevision as unset even when the source had it set.
    _hasBits0 = other._hasBits0;
    ruleId_ = other.ruleId_;
    // The copy gets its own RepeatedField, so adding or removing actions on one message does not
    // affect the other.
    actions_ = other.actions_.Clone();
    ruleRevision_ = other.ruleRevision_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ModifyRuleRequest Clone() {
    return new ModifyRuleRequest(this);
  }

  /// <summary>Field number for the "rule_id" field.</summary>
  public const int RuleIdFieldNumber = 1;
  private static readonly string RuleIdDefaultValue = "";

  private string ruleId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public string RuleId {
    // An unset RuleId reads as RuleIdDefaultValue rather than null, so callers need HasRuleId to
    // tell "never set" from "set to the default".
    get { return ruleId_ ?? RuleIdDefaultValue; }
    set {
      // CheckNotNull throws ArgumentNullException for null; to make the field absent, call
      // ClearRuleId instead of assigning null.
      ruleId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the rule_id field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool HasRuleId {
    // Presence of a string field is tracked by ruleId_ being non-null, not by a bit in _hasBits0.
    get { return ruleId_ != null; }
  }
  /// <summary>Clears the value of the rule_id field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void ClearRuleId() {
    // Back to absent: HasRuleId turns false, RuleId returns the default again, and the field is no
    // longer written.
    ruleId_ = null;
  }

  /// <summary>Field number for the "actions" field.</summary>
  public const int ActionsFieldNumber = 2;
  /// <summary>
  /// The codec is built with tag 18 = (2 &lt;&lt; 3) | 2, field 2 as length-delimited, which is the
  /// same tag InternalMergeFrom matches; each Action is written as its own tagged entry.
  /// </summary>
  private static readonly pb::FieldCodec<global::Rules1.Action> _repeated_actions_codec
      = pb::FieldCodec.ForMessage(18, global::Rules1.Action.Parser);
  /// <summary>
  /// The list is readonly and has no setter, so it is never null; callers change its contents
  /// through Add, Remove or Clear on the Actions property.
  /// </summary>
  private readonly pbc::RepeatedField<global::Rules1.Action> actions_ = new pbc::RepeatedField<global::Rules1.Action>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pbc::RepeatedField<global::Rules1.Action> Actions {
    get { return actions_; }
  }

  /// <summary>Field number for the "rule_revision" field.</summary>
  public const int RuleRevisionFieldNumber = 3;
  private static readonly ulong RuleRevisionDefaultValue = 0UL;

  private ulong ruleRevision_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ulong RuleRevision {
    // When bit 0 is clear, the getter returns 0 whatever ruleRevision_ holds. For example, after
    // setting 7 and then calling ClearRuleRevision, the field still stores 7 but reads as 0.
    get { if ((_hasBits0 & 1) != 0) { return ruleRevision_; } else { return RuleRevisionDefaultValue; } }
    set {
      // Setting the field marks it present even when the value is 0, so an explicit 0 is written
      // on the wire, while an unset revision is not.
      _hasBits0 |= 1;
      ruleRevision_ = value;
    }
  }
  /// <summary>Gets whether the "rule_revision" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool HasRuleRevision {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "rule_revision" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void ClearRuleRevision() {
    // Only the bit is cleared; ruleRevision_ keeps its old number, which the getter hides.
    _hasBits0 &= ~1;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as ModifyRuleRequest);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(ModifyRuleRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // The comparison goes through the getters, so an unset RuleId equals one set to the default
    // value. In the same way, an unset revision equals one explicitly set to 0.
    if (RuleId != other.RuleId) return false;
    // The action lists are compared element by element in order, so the same actions in a
    // different order make the messages unequal.
    if(!actions_.Equals(other.actions_)) return false;
    if (RuleRevision != other.RuleRevision) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // Only present scalar fields are mixed in, while actions_ is hashed on every call and reflects
    // its elements.
    if (HasRuleId) hash ^= RuleId.GetHashCode();
    hash ^= actions_.GetHashCode();
    if (HasRuleRevision) hash ^= RuleRevision.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasRuleId) {
      // Tag 10 marks field 1 as length-delimited; WriteString writes the UTF-8 byte length
      // followed by the bytes.
      output.WriteRawTag(10);
      output.WriteString(RuleId);
    }
    // Writes each Action under tag 18 in list order; an empty list writes nothing.
    actions_.WriteTo(ref output, _repeated_actions_codec);
    if (HasRuleRevision) {
      // Tag 24 = (3 << 3) | 0 marks field 3 as a varint. Because this is gated on the has-bit, an
      // explicitly set 0 is still emitted as two bytes.
      output.WriteRawTag(24);
      output.WriteUInt64(RuleRevision);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (HasRuleId) {
      // The 1 counts the one-byte tag 10; ComputeStringSize counts the length prefix plus the
      // UTF-8 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(RuleId);
    }
    // Counts one tag byte, a length prefix and the body for each Action, matching what
    // actions_.WriteTo emits with the same codec.
    size += actions_.CalculateSize(_repeated_actions_codec);
    if (HasRuleRevision) {
      // For example, a revision of 300 needs two varint bytes (it is at least 128 and below
      // 16384), so the field takes 1 + 2 = 3 bytes.
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(RuleRevision);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(ModifyRuleRequest other) {
    if (other == null) {
      return;
    }
    if (other.HasRuleId) {
      // Scalar fields are copied only when the other message has them set, so an unset field in
      // the source never wipes a value here.
      RuleId = other.RuleId;
    }
    // Actions are appended, not replaced: merging a source holding [a] into a target holding [b]
    // leaves [b, a].
    actions_.Add(other.actions_);
    if (other.HasRuleRevision) {
      RuleRevision = other.RuleRevision;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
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
        case 10: {
          // If field 1 occurs more than once, each occurrence overwrites the previous one, so the
          // last value wins.
          RuleId = input.ReadString();
          break;
        }
        case 18: {
          // Each occurrence of tag 18 appends one Action, so entries interleaved with other fields
          // are still collected in stream order.
          actions_.AddEntriesFrom(ref input, _repeated_actions_codec);
          break;
        }
        case 24: {
          // This goes through the setter, which sets bit 0, so a revision of 0 read from the wire
          // counts as present and will be written again.
          RuleRevision = input.ReadUInt64();
          break;
        }
      }
    }
  }

}

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class ModifyRuleResult : pb::IMessage<ModifyRuleResult>
    , pb::IBufferMessage
{
  private static readonly pb::MessageParser<ModifyRuleResult> _parser = new pb::MessageParser<ModifyRuleResult>(() => new ModifyRuleResult());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<ModifyRuleResult> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Position 20 in the file's message list; it must match the declaration order in
    // Rules1Reflection.
    get { return global::Rules1.Rules1Reflection.Descriptor.MessageTypes[20]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ModifyRuleResult() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ModifyRuleResult(ModifyRuleResult other) : this() {
    // As with SetRuleResult, the unknown fields are the only state there is to copy.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ModifyRuleResult Clone() {
    return new ModifyRuleResult(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as ModifyRuleResult);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(ModifyRuleResult other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Two results are equal exactly when their preserved unknown fields match; two empty results
    // compare equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // An empty result writes nothing, so its serialized form is zero bytes long.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(ModifyRuleResult other) {
    if (other == null) {
      return;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // With no declared fields, every incoming tag is stored as unknown and written back
          // unchanged by InternalWriteTo.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
      }
    }
  }

}
#endregion

}
#endregion Designer generated code
