/*
 * Carries one optional signed integer, the contributor group id, as a protobuf message that tracks
 * whether the field was set. The value is stored in contributorGroupId_, and bit 1 of _hasBits0
 * records its presence; the getter, HasContributorGroupId, ClearContributorGroupId, the writer,
 * the sizer, the merger and the hash code all read that bit. Parsing goes through Parser or
 * MergeFrom(CodedInputStream) into InternalMergeFrom, and writing goes through WriteTo into
 * InternalWriteTo. CalculateSize must agree byte for byte with what InternalWriteTo emits.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metadata2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class ContributorMetadataRequest : pb::IMessage<ContributorMetadataRequest>, pb::IBufferMessage {
  private static readonly pb::MessageParser<ContributorMetadataRequest> _parser = new pb::MessageParser<ContributorMetadataRequest>(() => new ContributorMetadataRequest());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit value 1 marks contributor_group_id as set; no other bit is used in this message.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<ContributorMetadataRequest> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Metadata2.Metadata2Reflection.Descriptor.MessageTypes[8]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public ContributorMetadataRequest() {
    OnConstruction();
  }

  partial void OnConstruction();

  public ContributorMetadataRequest(ContributorMetadataRequest other) : this() {
    // The presence bits are copied with the value, so an unset field stays unset in the clone even
    // if its backing value is non-zero.
    _hasBits0 = other._hasBits0;
    contributorGroupId_ = other.contributorGroupId_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public ContributorMetadataRequest Clone() {
    return new ContributorMetadataRequest(this);
  }

  /// <summary>Field number for the "contributor_group_id" field.</summary>
  public const int ContributorGroupIdFieldNumber = 1;
  /// <summary>
  /// Returned whenever bit 1 is clear, so a cleared field reads as 0 no matter what the backing
  /// field still holds.
  /// </summary>
  private readonly static int ContributorGroupIdDefaultValue = 0;

  private int contributorGroupId_;
  public int ContributorGroupId {
    // After ContributorGroupId = 5 and then ClearContributorGroupId(), this returns 0 while
    // contributorGroupId_ still holds 5.
    get { if ((_hasBits0 & 1) != 0) { return contributorGroupId_; } else { return ContributorGroupIdDefaultValue; } }
    set {
      _hasBits0 |= 1;
      contributorGroupId_ = value;
    }
  }
  /// <summary>Gets whether the "contributor_group_id" field is set</summary>
  public bool HasContributorGroupId {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "contributor_group_id" field</summary>
  public void ClearContributorGroupId() {
    // Only the presence bit is cleared; the stored number is left in place but hidden by the
    // getter.
    _hasBits0 &= ~1;
  }

  public override bool Equals(object other) {
    return Equals(other as ContributorMetadataRequest);
  }

  public bool Equals(ContributorMetadataRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Comparison goes through the getter, so an unset field and one explicitly set to 0 count as
    // equal here.
    if (ContributorGroupId != other.ContributorGroupId) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasContributorGroupId) hash ^= ContributorGroupId.GetHashCode();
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
    // Presence decides whether the field is written, not the value, so a field explicitly set to 0
    // is still written.
    if (HasContributorGroupId) {
      // Tag 8 is field 1 with the varint wire type, (1 << 3) | 0.
      output.WriteRawTag(8);
      // SInt32 uses zigzag encoding, so small negative numbers stay short: -1 is encoded as 1 and
      // 1 as 2, each taking one byte.
      output.WriteSInt32(ContributorGroupId);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasContributorGroupId) {
      // One byte for the tag plus the zigzag varint; for -1 that is 1 + 1 = 2 bytes.
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(ContributorGroupId);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(ContributorMetadataRequest other) {
    if (other == null) {
      return;
    }
    if (other.HasContributorGroupId) {
      // Copies only when the other message has the field set, so an unset field there leaves this
      // message's value untouched.
      ContributorGroupId = other.ContributorGroupId;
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
          // Assigns through the setter, so reading the field also sets bit 1; if tag 8 appears
          // twice, the later value wins.
          ContributorGroupId = input.ReadSInt32();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
