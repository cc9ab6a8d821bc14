/*
 * Defines the RuleEventSubscriptionStatus protocol buffer message, which carries a single repeated
 * list of RuleEvent messages. InternalMergeFrom parses each tag 10 into a new RuleEvent through
 * that type's Parser and appends it. InternalWriteTo writes each event as a length-prefixed
 * sub-message, and CalculateSize must agree with it. Unrecognised tags are kept in _unknownFields
 * for round trips.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Rules1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class RuleEventSubscriptionStatus : pb::IMessage<RuleEventSubscriptionStatus>, pb::IBufferMessage {
  private static readonly pb::MessageParser<RuleEventSubscriptionStatus> _parser = new pb::MessageParser<RuleEventSubscriptionStatus>(() => new RuleEventSubscriptionStatus());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<RuleEventSubscriptionStatus> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 28 must match this message's position in the Rules1Reflection file descriptor.
    get { return global::Rules1.Rules1Reflection.Descriptor.MessageTypes[28]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public RuleEventSubscriptionStatus() {
    OnConstruction();
  }

  partial void OnConstruction();

  public RuleEventSubscriptionStatus(RuleEventSubscriptionStatus other) : this() {
    // Cloning the list also clones each RuleEvent, so the copy shares no events with the source.
    ruleEvents_ = other.ruleEvents_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public RuleEventSubscriptionStatus Clone() {
    return new RuleEventSubscriptionStatus(this);
  }

  /// <summary>Field number for the "rule_events" field.</summary>
  public const int RuleEventsFieldNumber = 1;
  /// <summary>
  /// Uses tag 10, (1 &lt;&lt; 3) | 2, and RuleEvent.Parser to build each element while parsing.
  /// </summary>
  private static readonly pb::FieldCodec<global::Rules1.RuleEvent> _repeated_ruleEvents_codec
      = pb::FieldCodec.ForMessage(10, global::Rules1.RuleEvent.Parser);
  /// <summary>
  /// The list is readonly and has no setter, so callers change it in place.
  /// </summary>
  private readonly pbc::RepeatedField<global::Rules1.RuleEvent> ruleEvents_ = new pbc::RepeatedField<global::Rules1.RuleEvent>();
  public pbc::RepeatedField<global::Rules1.RuleEvent> RuleEvents {
    get { return ruleEvents_; }
  }

  public override bool Equals(object other) {
    return Equals(other as RuleEventSubscriptionStatus);
  }

  public bool Equals(RuleEventSubscriptionStatus other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Events compare one by one in order, using RuleEvent.Equals.
    if(!ruleEvents_.Equals(other.ruleEvents_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    hash ^= ruleEvents_.GetHashCode();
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
    // Each event is written as tag 10 and a length prefix, followed by its own fields.
    ruleEvents_.WriteTo(ref output, _repeated_ruleEvents_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    // Each element adds a tag byte, a length prefix and the size of the event.
    size += ruleEvents_.CalculateSize(_repeated_ruleEvents_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(RuleEventSubscriptionStatus other) {
    if (other == null) {
      return;
    }
    // Events from other are appended after the existing ones.
    ruleEvents_.Add(other.ruleEvents_);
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
          // Each occurrence of tag 10 parses one RuleEvent and appends it.
          ruleEvents_.AddEntriesFrom(ref input, _repeated_ruleEvents_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
