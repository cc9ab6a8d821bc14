/*
 * Identifies a rule by a string id and an unsigned 64-bit revision, and converts the pair to and
 * from protocol buffer wire format. The id tracks presence by a non-null backing string and the
 * revision by bit 0 of _hasBits0, so a revision explicitly set to 0 can be told apart from one
 * never set. Writing, sizing, hashing and merging skip absent fields, while Equals compares getter
 * values, through which an absent field reads as its default. Unrecognised fields are kept in
 * _unknownFields and emitted again on write.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Rules1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class DeleteRuleRequest : pb::IMessage<DeleteRuleRequest>, pb::IBufferMessage {
  private static readonly pb::MessageParser<DeleteRuleRequest> _parser = new pb::MessageParser<DeleteRuleRequest>(() => new DeleteRuleRequest());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 0 marks RuleRevision as assigned, because a ulong has no null to signal absence.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<DeleteRuleRequest> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Rules1.Rules1Reflection.Descriptor.MessageTypes[21]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public DeleteRuleRequest() {
    OnConstruction();
  }

  partial void OnConstruction();

  public DeleteRuleRequest(DeleteRuleRequest other) : this() {
    // Copying the bits keeps presence, so a cloned revision of 0 is still written out.
    _hasBits0 = other._hasBits0;
    ruleId_ = other.ruleId_;
    ruleRevision_ = other.ruleRevision_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public DeleteRuleRequest Clone() {
    return new DeleteRuleRequest(this);
  }

  /// <summary>Field number for the "rule_id" field.</summary>
  public const int RuleIdFieldNumber = 1;
  private readonly static string RuleIdDefaultValue = "";

  private string ruleId_;
  public string RuleId {
    get { return ruleId_ ?? RuleIdDefaultValue; }
    set {
      // Null throws here; ClearRuleId is how the id is made absent.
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

  /// <summary>Field number for the "rule_revision" field.</summary>
  public const int RuleRevisionFieldNumber = 2;
  private readonly static ulong RuleRevisionDefaultValue = 0UL;

  private ulong ruleRevision_;
  public ulong RuleRevision {
    // The getter reads 0 whenever the bit is clear, whatever ruleRevision_ still holds after
    // ClearRuleRevision.
    get { if ((_hasBits0 & 1) != 0) { return ruleRevision_; } else { return RuleRevisionDefaultValue; } }
    set {
      _hasBits0 |= 1;
      ruleRevision_ = value;
    }
  }
  /// <summary>Gets whether the "rule_revision" field is set</summary>
  public bool HasRuleRevision {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "rule_revision" field</summary>
  public void ClearRuleRevision() {
    _hasBits0 &= ~1;
  }

  public override bool Equals(object other) {
    return Equals(other as DeleteRuleRequest);
  }

  public bool Equals(DeleteRuleRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (RuleId != other.RuleId) return false;
    // Getter values are compared, so an absent revision and a revision set to 0 both read as 0 in
    // this comparison.
    if (RuleRevision != other.RuleRevision) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasRuleId) hash ^= RuleId.GetHashCode();
    if (HasRuleRevision) hash ^= RuleRevision.GetHashCode();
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
    if (HasRuleId) {
      output.WriteRawTag(10);
      output.WriteString(RuleId);
    }
    if (HasRuleRevision) {
      // Tag 16 is field 2 with wire type 0, a varint, so smaller revisions take fewer bytes.
      output.WriteRawTag(16);
      output.WriteUInt64(RuleRevision);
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
    if (HasRuleRevision) {
      // The varint grows with the value: 0 to 127 take 1 byte, 300 takes 2 and the largest ulong
      // takes 10, each plus 1 tag byte. A revision set to 0 therefore costs 2 bytes.
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(RuleRevision);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(DeleteRuleRequest other) {
    if (other == null) {
      return;
    }
    if (other.HasRuleId) {
      RuleId = other.RuleId;
    }
    // Only a revision that other actually set overwrites this one; an absent one leaves the
    // current value and bit untouched.
    if (other.HasRuleRevision) {
      RuleRevision = other.RuleRevision;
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
        case 10: {
          RuleId = input.ReadString();
          break;
        }
        case 16: {
          // Each occurrence of field 2 overwrites the previous one, so the last revision read
          // wins.
          RuleRevision = input.ReadUInt64();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
