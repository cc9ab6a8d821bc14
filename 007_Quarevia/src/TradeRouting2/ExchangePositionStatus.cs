/*
 * Carries a batch of position records as a protobuf message and converts it to and from the wire
 * format. The batch has a list of uint subscription ids, snapshot and completeness flags, a
 * zigzag-encoded signed account id, and a list of ExchangePosition entries, each of which nests
 * its own open positions. Presence of the three scalars is kept in _hasBits0, and the lists are
 * empty when absent. IsComplete defaults to true, unlike the other scalars, so a message that
 * never sets it reads as complete. Data comes in through MergeFrom(CodedInputStream) to
 * InternalMergeFrom and goes out through WriteTo to InternalWriteTo, with CalculateSize mirroring
 * the writer.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TradeRouting2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class ExchangePositionStatus : pb::IMessage<ExchangePositionStatus>, pb::IBufferMessage {
  private static readonly pb::MessageParser<ExchangePositionStatus> _parser = new pb::MessageParser<ExchangePositionStatus>(() => new ExchangePositionStatus());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits: 1 marks IsSnapshot, 2 marks IsComplete and 4 marks AccountId.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<ExchangePositionStatus> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::TradeRouting2.TradeRouting2Reflection.Descriptor.MessageTypes[14]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public ExchangePositionStatus() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copies the presence bits and scalars, clones the id list and clones the position list down to
  /// every nested open position, so the two messages share no mutable state.
  /// </summary>
  public ExchangePositionStatus(ExchangePositionStatus other) : this() {
    _hasBits0 = other._hasBits0;
    subscriptionIds_ = other.subscriptionIds_.Clone();
    isSnapshot_ = other.isSnapshot_;
    isComplete_ = other.isComplete_;
    accountId_ = other.accountId_;
    positions_ = other.positions_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public ExchangePositionStatus Clone() {
    return new ExchangePositionStatus(this);
  }

  /// <summary>Field number for the "subscription_ids" field.</summary>
  public const int SubscriptionIdsFieldNumber = 1;
  /// <summary>
  /// Tag 8 is field 1 with the varint wire type, so the writer emits one tag and one varint per id
  /// (unpacked). The reader accepts this form and the packed form.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_subscriptionIds_codec
      = pb::FieldCodec.ForUInt32(8);
  private readonly pbc::RepeatedField<uint> subscriptionIds_ = new pbc::RepeatedField<uint>();
  public pbc::RepeatedField<uint> SubscriptionIds {
    get { return subscriptionIds_; }
  }

  /// <summary>Field number for the "is_snapshot" field.</summary>
  public const int IsSnapshotFieldNumber = 2;
  private readonly static bool IsSnapshotDefaultValue = false;

  private bool isSnapshot_;
  public bool IsSnapshot {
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

  /// <summary>Field number for the "is_complete" field.</summary>
  public const int IsCompleteFieldNumber = 3;
  /// <summary>
  /// Unlike the other flags, an unset IsComplete reads as true; only HasIsComplete shows whether it
  /// was actually written.
  /// </summary>
  private readonly static bool IsCompleteDefaultValue = true;

  private bool isComplete_;
  public bool IsComplete {
    get { if ((_hasBits0 & 2) != 0) { return isComplete_; } else { return IsCompleteDefaultValue; } }
    set {
      _hasBits0 |= 2;
      isComplete_ = value;
    }
  }
  /// <summary>Gets whether the "is_complete" field is set</summary>
  public bool HasIsComplete {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "is_complete" field</summary>
  public void ClearIsComplete() {
    // After clearing, IsComplete reads as true again, not false.
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "account_id" field.</summary>
  public const int AccountIdFieldNumber = 4;
  private readonly static int AccountIdDefaultValue = 0;

  private int accountId_;
  public int AccountId {
    get { if ((_hasBits0 & 4) != 0) { return accountId_; } else { return AccountIdDefaultValue; } }
    set {
      _hasBits0 |= 4;
      accountId_ = value;
    }
  }
  /// <summary>Gets whether the "account_id" field is set</summary>
  public bool HasAccountId {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "account_id" field</summary>
  public void ClearAccountId() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "positions" field.</summary>
  public const int PositionsFieldNumber = 5;
  private static readonly pb::FieldCodec<global::TradeRouting2.ExchangePosition> _repeated_positions_codec
      = pb::FieldCodec.ForMessage(42, global::TradeRouting2.ExchangePosition.Parser);
  private readonly pbc::RepeatedField<global::TradeRouting2.ExchangePosition> positions_ = new pbc::RepeatedField<global::TradeRouting2.ExchangePosition>();
  public pbc::RepeatedField<global::TradeRouting2.ExchangePosition> Positions {
    get { return positions_; }
  }

  public override bool Equals(object other) {
    return Equals(other as ExchangePositionStatus);
  }

  public bool Equals(ExchangePositionStatus other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if(!subscriptionIds_.Equals(other.subscriptionIds_)) return false;
    if (IsSnapshot != other.IsSnapshot) return false;
    // The getters are compared, so an unset IsComplete equals one explicitly set to true.
    if (IsComplete != other.IsComplete) return false;
    if (AccountId != other.AccountId) return false;
    // Positions are compared element by element and in order, recursing into each
    // ExchangePosition's Equals.
    if(!positions_.Equals(other.positions_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    // The two lists always contribute; the scalars contribute only when present.
    int hash = 1;
    hash ^= subscriptionIds_.GetHashCode();
    if (HasIsSnapshot) hash ^= IsSnapshot.GetHashCode();
    if (HasIsComplete) hash ^= IsComplete.GetHashCode();
    if (HasAccountId) hash ^= AccountId.GetHashCode();
    hash ^= positions_.GetHashCode();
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
    // Ids go first, as one tag 8 plus a varint for each; an empty list writes nothing.
    subscriptionIds_.WriteTo(ref output, _repeated_subscriptionIds_codec);
    if (HasIsSnapshot) {
      output.WriteRawTag(16);
      output.WriteBool(IsSnapshot);
    }
    if (HasIsComplete) {
      // Tag 24 is field 3 as a varint. An explicit false is still written, because presence
      // decides this and not the value.
      output.WriteRawTag(24);
      output.WriteBool(IsComplete);
    }
    if (HasAccountId) {
      output.WriteRawTag(32);
      // Tag 32 is field 4, a varint with zigzag encoding, which keeps small negative ids short: -1
      // becomes 1, 1 becomes 2 and -2 becomes 3, each taking one byte.
      output.WriteSInt32(AccountId);
    }
    // Each ExchangePosition is written under tag 42 with a length prefix, recursing into its own
    // open positions.
    positions_.WriteTo(ref output, _repeated_positions_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    // For unpacked ids the size is one tag byte plus each id's varint length, so ids 1 and 300
    // cost (1 + 1) + (1 + 2) = 5 bytes.
    size += subscriptionIds_.CalculateSize(_repeated_subscriptionIds_codec);
    if (HasIsSnapshot) {
      size += 1 + 1;
    }
    if (HasIsComplete) {
      size += 1 + 1;
    }
    if (HasAccountId) {
      // ZigZag size: AccountId -1 encodes as 1, so the field costs 1 + 1 = 2 bytes, while
      // int.MinValue needs the full 5-byte varint.
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(AccountId);
    }
    size += positions_.CalculateSize(_repeated_positions_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(ExchangePositionStatus other) {
    if (other == null) {
      return;
    }
    // Ids are appended without checking, so merging can leave duplicate subscription ids.
    subscriptionIds_.Add(other.subscriptionIds_);
    if (other.HasIsSnapshot) {
      IsSnapshot = other.IsSnapshot;
    }
    // Only a set IsComplete in other is copied, so an unset one leaves this message's value,
    // including its default of true, unchanged.
    if (other.HasIsComplete) {
      IsComplete = other.IsComplete;
    }
    if (other.HasAccountId) {
      AccountId = other.AccountId;
    }
    // Positions are appended rather than matched up, so merging the same source twice duplicates
    // its entries.
    positions_.Add(other.positions_);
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
        // Tag 10 is field 1 length-delimited, which is the packed list form, and tag 8 is a single
        // unpacked id. AddEntriesFrom reads whichever arrives, so either encoding from a sender is
        // accepted.
        case 10:
        case 8: {
          subscriptionIds_.AddEntriesFrom(ref input, _repeated_subscriptionIds_codec);
          break;
        }
        case 16: {
          IsSnapshot = input.ReadBool();
          break;
        }
        case 24: {
          IsComplete = input.ReadBool();
          break;
        }
        case 32: {
          // ReadSInt32 undoes the zigzag mapping that WriteSInt32 applies.
          AccountId = input.ReadSInt32();
          break;
        }
        case 42: {
          // Each occurrence of tag 42 parses one ExchangePosition with its nested open positions
          // and appends it.
          positions_.AddEntriesFrom(ref input, _repeated_positions_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
