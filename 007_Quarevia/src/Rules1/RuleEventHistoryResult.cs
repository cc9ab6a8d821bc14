/*
 * Defines the RuleEventHistoryResult protocol buffer message: a repeated list of RuleEvent
 * messages and a Complete flag with explicit presence. Presence of Complete is tracked in bit 0 of
 * _hasBits0, which the getter, HasComplete, ClearComplete, the writer and the size count all
 * consult. Parsing and writing go through InternalMergeFrom and InternalWriteTo, and CalculateSize
 * must agree with InternalWriteTo. Unrecognised tags are kept in _unknownFields for round trips.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Rules1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class RuleEventHistoryResult : pb::IMessage<RuleEventHistoryResult>, pb::IBufferMessage {
  private static readonly pb::MessageParser<RuleEventHistoryResult> _parser = new pb::MessageParser<RuleEventHistoryResult>(() => new RuleEventHistoryResult());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 0 (value 1) records whether Complete was set, because a bool has no null to mark absence.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<RuleEventHistoryResult> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Rules1.Rules1Reflection.Descriptor.MessageTypes[26]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public RuleEventHistoryResult() {
    OnConstruction();
  }

  partial void OnConstruction();

  public RuleEventHistoryResult(RuleEventHistoryResult other) : this() {
    // The presence bits are copied along with the value, so an unset flag stays unset in the
    // clone.
    _hasBits0 = other._hasBits0;
    // The list clone also clones each RuleEvent element.
    ruleEvents_ = other.ruleEvents_.Clone();
    complete_ = other.complete_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public RuleEventHistoryResult Clone() {
    return new RuleEventHistoryResult(this);
  }

  /// <summary>Field number for the "rule_events" field.</summary>
  public const int RuleEventsFieldNumber = 1;
  private static readonly pb::FieldCodec<global::Rules1.RuleEvent> _repeated_ruleEvents_codec
      = pb::FieldCodec.ForMessage(10, global::Rules1.RuleEvent.Parser);
  private readonly pbc::RepeatedField<global::Rules1.RuleEvent> ruleEvents_ = new pbc::RepeatedField<global::Rules1.RuleEvent>();
  public pbc::RepeatedField<global::Rules1.RuleEvent> RuleEvents {
    get { return ruleEvents_; }
  }

  /// <summary>Field number for the "complete" field.</summary>
  public const int CompleteFieldNumber = 2;
  private readonly static bool CompleteDefaultValue = false;

  private bool complete_;
  public bool Complete {
    // When bit 0 is clear, the getter returns false no matter what complete_ holds.
    get { if ((_hasBits0 & 1) != 0) { return complete_; } else { return CompleteDefaultValue; } }
    set {
      _hasBits0 |= 1;
      complete_ = value;
    }
  }
  /// <summary>Gets whether the "complete" field is set</summary>
  public bool HasComplete {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "complete" field</summary>
  public void ClearComplete() {
    // Clears only the presence bit; complete_ keeps its old value, but the getter now hides it.
    _hasBits0 &= ~1;
  }

  public override bool Equals(object other) {
    return Equals(other as RuleEventHistoryResult);
  }

  public bool Equals(RuleEventHistoryResult other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if(!ruleEvents_.Equals(other.ruleEvents_)) return false;
    // The comparison goes through the getter, so an unset flag equals an explicit false here.
    if (Complete != other.Complete) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    hash ^= ruleEvents_.GetHashCode();
    if (HasComplete) hash ^= Complete.GetHashCode();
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
    // Each event is written as tag 10, (1 << 3) | 2, followed by its length-prefixed bytes.
    ruleEvents_.WriteTo(ref output, _repeated_ruleEvents_codec);
    if (HasComplete) {
      // Tag 16 is (2 << 3) | 0, field 2 with the varint wire type.
      output.WriteRawTag(16);
      output.WriteBool(Complete);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    size += ruleEvents_.CalculateSize(_repeated_ruleEvents_codec);
    if (HasComplete) {
      // One tag byte plus one varint byte, since a bool is encoded as 0 or 1.
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(RuleEventHistoryResult other) {
    if (other == null) {
      return;
    }
    // Events from other are appended, not matched by rule id.
    ruleEvents_.Add(other.ruleEvents_);
    // The flag is copied only if other set it, so an unset flag in other never clears this one.
    if (other.HasComplete) {
      Complete = other.Complete;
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
          ruleEvents_.AddEntriesFrom(ref input, _repeated_ruleEvents_codec);
          break;
        }
        case 16: {
          // The setter also sets the presence bit, so a parsed false still counts as present.
          Complete = input.ReadBool();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
