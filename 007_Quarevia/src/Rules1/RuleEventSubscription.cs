/*
 * Defines the RuleEventSubscription protocol buffer message, which carries a single repeated list
 * of rule tag strings. InternalMergeFrom appends one string for each tag 10 it reads, and
 * InternalWriteTo writes each string under that tag. CalculateSize must match what InternalWriteTo
 * writes. Unrecognised tags are kept in _unknownFields and written after the list.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Rules1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class RuleEventSubscription : pb::IMessage<RuleEventSubscription>, pb::IBufferMessage {
  private static readonly pb::MessageParser<RuleEventSubscription> _parser = new pb::MessageParser<RuleEventSubscription>(() => new RuleEventSubscription());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<RuleEventSubscription> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Rules1.Rules1Reflection.Descriptor.MessageTypes[27]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public RuleEventSubscription() {
    OnConstruction();
  }

  partial void OnConstruction();

  public RuleEventSubscription(RuleEventSubscription other) : this() {
    // The tag list is cloned, so the copy can be changed on its own.
    ruleTags_ = other.ruleTags_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public RuleEventSubscription Clone() {
    return new RuleEventSubscription(this);
  }

  /// <summary>Field number for the "rule_tags" field.</summary>
  public const int RuleTagsFieldNumber = 1;
  /// <summary>
  /// Tag 10 is (1 &lt;&lt; 3) | 2; each string is written as its own length-delimited entry.
  /// </summary>
  private static readonly pb::FieldCodec<string> _repeated_ruleTags_codec
      = pb::FieldCodec.ForString(10);
  /// <summary>
  /// The list is readonly and has no setter, so callers change the contents in place.
  /// </summary>
  private readonly pbc::RepeatedField<string> ruleTags_ = new pbc::RepeatedField<string>();
  public pbc::RepeatedField<string> RuleTags {
    get { return ruleTags_; }
  }

  public override bool Equals(object other) {
    return Equals(other as RuleEventSubscription);
  }

  public bool Equals(RuleEventSubscription other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Two subscriptions are equal only if their tags match in the same order and their unknown
    // sets are equal.
    if(!ruleTags_.Equals(other.ruleTags_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // With an empty list and no unknown fields, the hash is 1 XOR the hash of the empty list.
    hash ^= ruleTags_.GetHashCode();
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
    // An empty list writes no bytes, so a default subscription encodes to zero bytes unless
    // unknown fields are present.
    ruleTags_.WriteTo(ref output, _repeated_ruleTags_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    // For each string, this counts the tag byte, the length prefix and the UTF-8 bytes.
    size += ruleTags_.CalculateSize(_repeated_ruleTags_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(RuleEventSubscription other) {
    if (other == null) {
      return;
    }
    // Tags are appended, and duplicates are kept.
    ruleTags_.Add(other.ruleTags_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at end of input.
    while ((tag = input.ReadTag()) != 0) {
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Tags other than 10 are kept as unknown fields instead of being dropped.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // Each occurrence of tag 10 appends one string.
          ruleTags_.AddEntriesFrom(ref input, _repeated_ruleTags_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
