/*
 * RuleListResult carries a list of RuleDefinition messages (field 1) and an optional snapshot flag
 * (field 2) in protobuf form. The flag's presence is tracked in bit 0 of _hasBits0, so an unset
 * flag and one set to false read the same, but only the set one is written. Parsing appends each
 * field 1 record to the list and overwrites the flag. MergeFrom appends the other message's list
 * and copies its flag only when present there.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Rules1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class RuleListResult : pb::IMessage<RuleListResult>, pb::IBufferMessage {
  private static readonly pb::MessageParser<RuleListResult> _parser = new pb::MessageParser<RuleListResult>(() => new RuleListResult());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits for optional scalars. Bit 0 (mask 1) belongs to IsSnapshot and is copied along
  /// with the value, so a clone keeps the same presence.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<RuleListResult> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Rules1.Rules1Reflection.Descriptor.MessageTypes[24]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public RuleListResult() {
    OnConstruction();
  }

  partial void OnConstruction();

  public RuleListResult(RuleListResult other) : this() {
    _hasBits0 = other._hasBits0;
    ruleDefinitions_ = other.ruleDefinitions_.Clone();
    isSnapshot_ = other.isSnapshot_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public RuleListResult Clone() {
    return new RuleListResult(this);
  }

  /// <summary>Field number for the "rule_definitions" field.</summary>
  public const int RuleDefinitionsFieldNumber = 1;
  /// <summary>
  /// Tag 10 is field 1 with wire type 2, since (1 &lt;&lt; 3) | 2 = 10, so each element is written
  /// as its own length-delimited record.
  /// </summary>
  private static readonly pb::FieldCodec<global::Rules1.RuleDefinition> _repeated_ruleDefinitions_codec
      = pb::FieldCodec.ForMessage(10, global::Rules1.RuleDefinition.Parser);
  /// <summary>
  /// Readonly and never null. With no setter, callers change the list's contents in place through
  /// the RuleDefinitions getter.
  /// </summary>
  private readonly pbc::RepeatedField<global::Rules1.RuleDefinition> ruleDefinitions_ = new pbc::RepeatedField<global::Rules1.RuleDefinition>();
  public pbc::RepeatedField<global::Rules1.RuleDefinition> RuleDefinitions {
    get { return ruleDefinitions_; }
  }

  /// <summary>Field number for the "is_snapshot" field.</summary>
  public const int IsSnapshotFieldNumber = 2;
  private readonly static bool IsSnapshotDefaultValue = false;

  private bool isSnapshot_;
  public bool IsSnapshot {
    // Returns false while bit 0 is clear, even if isSnapshot_ still holds true from before
    // ClearIsSnapshot, which clears only the bit.
    get { if ((_hasBits0 & 1) != 0) { return isSnapshot_; } else { return IsSnapshotDefaultValue; } }
    set {
      _hasBits0 |= 1;
      isSnapshot_ = value;
    }
  }
  /// <summary>Gets whether the "is_snapshot" field is set</summary>
  public bool HasIsSnapshot {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "is_snapshot" field</summary>
  public void ClearIsSnapshot() {
    _hasBits0 &= ~1;
  }

  public override bool Equals(object other) {
    return Equals(other as RuleListResult);
  }

  public bool Equals(RuleListResult other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // RepeatedField equality compares the count and then the elements in order.
    if(!ruleDefinitions_.Equals(other.ruleDefinitions_)) return false;
    if (IsSnapshot != other.IsSnapshot) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    hash ^= ruleDefinitions_.GetHashCode();
    // Only a present flag contributes; false hashes to 0, so setting false leaves the hash as if
    // unset.
    if (HasIsSnapshot) hash ^= IsSnapshot.GetHashCode();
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
    ruleDefinitions_.WriteTo(ref output, _repeated_ruleDefinitions_codec);
    if (HasIsSnapshot) {
      // 16 = (2 << 3) | 0: field 2 written as a varint.
      output.WriteRawTag(16);
      output.WriteBool(IsSnapshot);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    size += ruleDefinitions_.CalculateSize(_repeated_ruleDefinitions_codec);
    if (HasIsSnapshot) {
      // One byte for tag 16 plus one byte for the bool varint.
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(RuleListResult other) {
    if (other == null) {
      return;
    }
    // Appends rather than replaces: merging a result holding 3 definitions into one holding 2
    // leaves 5.
    ruleDefinitions_.Add(other.ruleDefinitions_);
    if (other.HasIsSnapshot) {
      IsSnapshot = other.IsSnapshot;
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
          // AddEntriesFrom reads one element per tag-10 record, so records accumulate in wire
          // order.
          ruleDefinitions_.AddEntriesFrom(ref input, _repeated_ruleDefinitions_codec);
          break;
        }
        case 16: {
          IsSnapshot = input.ReadBool();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
