/*
 * Protocol Buffers message holding a deleted flag, an archive identifier string, a nested
 * HedgeBalanceDetails message and a Timestamp. The bool's presence uses bit 0 of _hasBits0. The
 * string and the two message fields count as present when they are non-null. Parsing, merging and
 * copying handle the two nested messages alike: create one on first need, then merge into it, so
 * repeated or partial input accumulates instead of replacing. InternalWriteTo and CalculateSize
 * walk fields 1 to 4 in the same order with the same presence checks, which keeps the precomputed
 * size equal to the bytes written.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Otc1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class ArchivedHedgeBalanceDetails : pb::IMessage<ArchivedHedgeBalanceDetails>, pb::IBufferMessage {
  private static readonly pb::MessageParser<ArchivedHedgeBalanceDetails> _parser = new pb::MessageParser<ArchivedHedgeBalanceDetails>(() => new ArchivedHedgeBalanceDetails());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Only bit 0 is used, for the deleted flag.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<ArchivedHedgeBalanceDetails> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Otc1.Otc1Reflection.Descriptor.MessageTypes[24]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public ArchivedHedgeBalanceDetails() {
    OnConstruction();
  }

  partial void OnConstruction();

  public ArchivedHedgeBalanceDetails(ArchivedHedgeBalanceDetails other) : this() {
    _hasBits0 = other._hasBits0;
    deleted_ = other.deleted_;
    archiveId_ = other.archiveId_;
    // Both nested messages are deep-cloned. The bool is copied by value, and the immutable string
    // is shared.
    hedgeBalanceDetails_ = other.hedgeBalanceDetails_ != null ? other.hedgeBalanceDetails_.Clone() : null;
    archiveUtcTimestamp_ = other.archiveUtcTimestamp_ != null ? other.archiveUtcTimestamp_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public ArchivedHedgeBalanceDetails Clone() {
    return new ArchivedHedgeBalanceDetails(this);
  }

  /// <summary>Field number for the "deleted" field.</summary>
  public const int DeletedFieldNumber = 1;
  private readonly static bool DeletedDefaultValue = false;

  private bool deleted_;
  public bool Deleted {
    // Reads false when unset. Check HasDeleted to tell an explicit false from absence.
    get { if ((_hasBits0 & 1) != 0) { return deleted_; } else { return DeletedDefaultValue; } }
    set {
      _hasBits0 |= 1;
      deleted_ = value;
    }
  }
  /// <summary>Gets whether the "deleted" field is set</summary>
  public bool HasDeleted {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "deleted" field</summary>
  public void ClearDeleted() {
    // Clears presence only; deleted_ keeps its value but is no longer written.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "archive_id" field.</summary>
  public const int ArchiveIdFieldNumber = 2;
  private readonly static string ArchiveIdDefaultValue = "";

  private string archiveId_;
  public string ArchiveId {
    get { return archiveId_ ?? ArchiveIdDefaultValue; }
    set {
      // Rejects null. An empty string set here still counts as present and is written with a zero
      // length.
      archiveId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "archive_id" field is set</summary>
  public bool HasArchiveId {
    get { return archiveId_ != null; }
  }
  /// <summary>Clears the value of the "archive_id" field</summary>
  public void ClearArchiveId() {
    // Setting the field to null is how absence is expressed, as opposed to setting "".
    archiveId_ = null;
  }

  /// <summary>Field number for the "hedge_balance_details" field.</summary>
  public const int HedgeBalanceDetailsFieldNumber = 3;
  private global::Otc1.HedgeBalanceDetails hedgeBalanceDetails_;
  public global::Otc1.HedgeBalanceDetails HedgeBalanceDetails {
    get { return hedgeBalanceDetails_; }
    set {
      // Assigning null makes this field absent. Assigning an instance shares it, with no copy
      // made.
      hedgeBalanceDetails_ = value;
    }
  }

  /// <summary>Field number for the "archive_utc_timestamp" field.</summary>
  public const int ArchiveUtcTimestampFieldNumber = 4;
  /// <summary>
  /// Well-known Timestamp type. Null means absent, and it is written and parsed like any other
  /// sub-message.
  /// </summary>
  private global::Google.Protobuf.WellKnownTypes.Timestamp archiveUtcTimestamp_;
  public global::Google.Protobuf.WellKnownTypes.Timestamp ArchiveUtcTimestamp {
    get { return archiveUtcTimestamp_; }
    set {
      archiveUtcTimestamp_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as ArchivedHedgeBalanceDetails);
  }

  public bool Equals(ArchivedHedgeBalanceDetails other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Deleted != other.Deleted) return false;
    if (ArchiveId != other.ArchiveId) return false;
    if (!object.Equals(HedgeBalanceDetails, other.HedgeBalanceDetails)) return false;
    // object.Equals delegates to the Timestamp's own Equals when both are set, and treats two
    // nulls as equal.
    if (!object.Equals(ArchiveUtcTimestamp, other.ArchiveUtcTimestamp)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // bool.GetHashCode gives 1 for true and 0 for false, so an explicit false leaves the XOR
    // unchanged.
    if (HasDeleted) hash ^= Deleted.GetHashCode();
    if (HasArchiveId) hash ^= ArchiveId.GetHashCode();
    if (hedgeBalanceDetails_ != null) hash ^= HedgeBalanceDetails.GetHashCode();
    if (archiveUtcTimestamp_ != null) hash ^= ArchiveUtcTimestamp.GetHashCode();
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
    if (HasDeleted) {
      // Tag 8 is field 1 with wire type 0, and the bool is a one-byte varint.
      output.WriteRawTag(8);
      output.WriteBool(Deleted);
    }
    if (HasArchiveId) {
      // Tag 18 is field 2 with wire type 2, length-delimited.
      output.WriteRawTag(18);
      output.WriteString(ArchiveId);
    }
    if (hedgeBalanceDetails_ != null) {
      // Tags 26 and 34 are fields 3 and 4, both length-delimited sub-messages.
      output.WriteRawTag(26);
      output.WriteMessage(HedgeBalanceDetails);
    }
    if (archiveUtcTimestamp_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(ArchiveUtcTimestamp);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasDeleted) {
      // One tag byte plus one byte for the bool varint, whatever its value.
      size += 1 + 1;
    }
    if (HasArchiveId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ArchiveId);
    }
    if (hedgeBalanceDetails_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(HedgeBalanceDetails);
    }
    if (archiveUtcTimestamp_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ArchiveUtcTimestamp);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(ArchivedHedgeBalanceDetails other) {
    if (other == null) {
      return;
    }
    // Only fields present in other are copied, so an unset Deleted there leaves ours as it was.
    if (other.HasDeleted) {
      Deleted = other.Deleted;
    }
    if (other.HasArchiveId) {
      ArchiveId = other.ArchiveId;
    }
    if (other.hedgeBalanceDetails_ != null) {
      if (hedgeBalanceDetails_ == null) {
        // Created empty first so that the MergeFrom below copies other's fields into a new
        // instance instead of sharing other's reference.
        HedgeBalanceDetails = new global::Otc1.HedgeBalanceDetails();
      }
      HedgeBalanceDetails.MergeFrom(other.HedgeBalanceDetails);
    }
    if (other.archiveUtcTimestamp_ != null) {
      if (archiveUtcTimestamp_ == null) {
        ArchiveUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      ArchiveUtcTimestamp.MergeFrom(other.ArchiveUtcTimestamp);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    // Parses to the end of the input and merges into the current state.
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
          // The last bool seen for field 1 wins.
          Deleted = input.ReadBool();
          break;
        }
        case 18: {
          ArchiveId = input.ReadString();
          break;
        }
        case 26: {
          if (hedgeBalanceDetails_ == null) {
            HedgeBalanceDetails = new global::Otc1.HedgeBalanceDetails();
          }
          input.ReadMessage(HedgeBalanceDetails);
          break;
        }
        case 34: {
          // A Timestamp split across two occurrences of tag 34 ends up as one merged value.
          if (archiveUtcTimestamp_ == null) {
            ArchiveUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(ArchiveUtcTimestamp);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
