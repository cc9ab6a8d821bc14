/*
 * Defines the RuleEventHistoryRequest protocol buffer message: an optional from and to Timestamp
 * and a repeated list of rule tag strings. Parsing reads tags in InternalMergeFrom, writing goes
 * through InternalWriteTo, and CalculateSize must match what InternalWriteTo writes. Unrecognised
 * tags are kept in _unknownFields and written back after the known fields. Clone, Equals,
 * GetHashCode and MergeFrom cover both timestamps, the tag list and the unknown set.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Rules1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class RuleEventHistoryRequest : pb::IMessage<RuleEventHistoryRequest>, pb::IBufferMessage {
  private static readonly pb::MessageParser<RuleEventHistoryRequest> _parser = new pb::MessageParser<RuleEventHistoryRequest>(() => new RuleEventHistoryRequest());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<RuleEventHistoryRequest> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 25 must match this message's position in the Rules1Reflection file descriptor.
    get { return global::Rules1.Rules1Reflection.Descriptor.MessageTypes[25]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public RuleEventHistoryRequest() {
    OnConstruction();
  }

  partial void OnConstruction();

  public RuleEventHistoryRequest(RuleEventHistoryRequest other) : this() {
    // Timestamps are cloned, so changing the copy's range leaves the source unchanged; a null
    // stays null.
    fromUtcTimestamp_ = other.fromUtcTimestamp_ != null ? other.fromUtcTimestamp_.Clone() : null;
    toUtcTimestamp_ = other.toUtcTimestamp_ != null ? other.toUtcTimestamp_.Clone() : null;
    ruleTags_ = other.ruleTags_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public RuleEventHistoryRequest Clone() {
    return new RuleEventHistoryRequest(this);
  }

  /// <summary>Field number for the "from_utc_timestamp" field.</summary>
  public const int FromUtcTimestampFieldNumber = 1;
  /// <summary>
  /// Null means no start bound was sent; the field is then left out when writing.
  /// </summary>
  private global::Google.Protobuf.WellKnownTypes.Timestamp fromUtcTimestamp_;
  public global::Google.Protobuf.WellKnownTypes.Timestamp FromUtcTimestamp {
    get { return fromUtcTimestamp_; }
    set {
      fromUtcTimestamp_ = value;
    }
  }

  /// <summary>Field number for the "to_utc_timestamp" field.</summary>
  public const int ToUtcTimestampFieldNumber = 2;
  private global::Google.Protobuf.WellKnownTypes.Timestamp toUtcTimestamp_;
  public global::Google.Protobuf.WellKnownTypes.Timestamp ToUtcTimestamp {
    get { return toUtcTimestamp_; }
    set {
      toUtcTimestamp_ = value;
    }
  }

  /// <summary>Field number for the "rule_tags" field.</summary>
  public const int RuleTagsFieldNumber = 3;
  /// <summary>
  /// Tag 26 is (3 &lt;&lt; 3) | 2, and each tag string is its own length-delimited entry.
  /// </summary>
  private static readonly pb::FieldCodec<string> _repeated_ruleTags_codec
      = pb::FieldCodec.ForString(26);
  /// <summary>
  /// The list is readonly and has no setter; callers add or remove tags in place.
  /// </summary>
  private readonly pbc::RepeatedField<string> ruleTags_ = new pbc::RepeatedField<string>();
  public pbc::RepeatedField<string> RuleTags {
    get { return ruleTags_; }
  }

  public override bool Equals(object other) {
    return Equals(other as RuleEventHistoryRequest);
  }

  public bool Equals(RuleEventHistoryRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Timestamps compare by value through their own Equals, and a null equals only another null.
    if (!object.Equals(FromUtcTimestamp, other.FromUtcTimestamp)) return false;
    if (!object.Equals(ToUtcTimestamp, other.ToUtcTimestamp)) return false;
    if(!ruleTags_.Equals(other.ruleTags_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    // Only present timestamps add to the XOR, so an empty request hashes to 1 XOR the hash of its
    // empty tag list.
    int hash = 1;
    if (fromUtcTimestamp_ != null) hash ^= FromUtcTimestamp.GetHashCode();
    if (toUtcTimestamp_ != null) hash ^= ToUtcTimestamp.GetHashCode();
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
    // A present from timestamp is written as tag 10, (1 << 3) | 2, followed by the length-prefixed
    // Timestamp.
    if (fromUtcTimestamp_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(FromUtcTimestamp);
    }
    if (toUtcTimestamp_ != null) {
      output.WriteRawTag(18);
      output.WriteMessage(ToUtcTimestamp);
    }
    // An empty tag list writes no bytes.
    ruleTags_.WriteTo(ref output, _repeated_ruleTags_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (fromUtcTimestamp_ != null) {
      // One tag byte plus the Timestamp's length prefix and body; this must stay in step with
      // InternalWriteTo.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(FromUtcTimestamp);
    }
    if (toUtcTimestamp_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ToUtcTimestamp);
    }
    size += ruleTags_.CalculateSize(_repeated_ruleTags_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(RuleEventHistoryRequest other) {
    if (other == null) {
      return;
    }
    // A set timestamp in other merges field by field into this one, creating an empty target first
    // if needed, rather than replacing it.
    if (other.fromUtcTimestamp_ != null) {
      if (fromUtcTimestamp_ == null) {
        FromUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      FromUtcTimestamp.MergeFrom(other.FromUtcTimestamp);
    }
    if (other.toUtcTimestamp_ != null) {
      if (toUtcTimestamp_ == null) {
        ToUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      ToUtcTimestamp.MergeFrom(other.ToUtcTimestamp);
    }
    // Tags from other are appended after the existing ones, without removing duplicates.
    ruleTags_.Add(other.ruleTags_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // The loop ends when ReadTag returns 0 at end of input.
    while ((tag = input.ReadTag()) != 0) {
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unlisted tags are preserved, not rejected.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // A repeated occurrence merges into the timestamp already read.
          if (fromUtcTimestamp_ == null) {
            FromUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(FromUtcTimestamp);
          break;
        }
        case 18: {
          if (toUtcTimestamp_ == null) {
            ToUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(ToUtcTimestamp);
          break;
        }
        case 26: {
          // Each occurrence of tag 26 appends one string.
          ruleTags_.AddEntriesFrom(ref input, _repeated_ruleTags_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
