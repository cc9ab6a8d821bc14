/*
 * Protobuf message carrying an optional unsigned subscription id and a list of unsigned
 * subscription scopes. Presence of the id is tracked in bit 1 of _hasBits0, and the scope list
 * counts as absent when it is empty. Writing emits the id and then each scope with its own tag.
 * Parsing accepts the scopes in both packed and unpacked form and keeps unknown fields so they can
 * be written back out.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TradeRouting2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class TradeSnapshotCompletion : pb::IMessage<TradeSnapshotCompletion>, pb::IBufferMessage {
  private static readonly pb::MessageParser<TradeSnapshotCompletion> _parser = new pb::MessageParser<TradeSnapshotCompletion>(() => new TradeSnapshotCompletion());
  private pb::UnknownFieldSet _unknownFields;
  private int _hasBits0;
  public static pb::MessageParser<TradeSnapshotCompletion> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::TradeRouting2.TradeRouting2Reflection.Descriptor.MessageTypes[2]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public TradeSnapshotCompletion() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// The scope list is cloned, so appends to the copy do not reach the source. The presence bits
  /// and the raw id are copied as they are.
  /// </summary>
  public TradeSnapshotCompletion(TradeSnapshotCompletion other) : this() {
    _hasBits0 = other._hasBits0;
    subscriptionId_ = other.subscriptionId_;
    subscriptionScopes_ = other.subscriptionScopes_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public TradeSnapshotCompletion Clone() {
    return new TradeSnapshotCompletion(this);
  }

  /// <summary>Field number for the "subscription_id" field.</summary>
  public const int SubscriptionIdFieldNumber = 1;
  private readonly static uint SubscriptionIdDefaultValue = 0;

  private uint subscriptionId_;
  public uint SubscriptionId {
    // Returns 0 when bit 1 is off, even if subscriptionId_ still holds an older value after
    // ClearSubscriptionId.
    get { if ((_hasBits0 & 1) != 0) { return subscriptionId_; } else { return SubscriptionIdDefaultValue; } }
    set {
      _hasBits0 |= 1;
      subscriptionId_ = value;
    }
  }
  /// <summary>Gets whether the "subscription_id" field is set</summary>
  public bool HasSubscriptionId {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "subscription_id" field</summary>
  public void ClearSubscriptionId() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "subscription_scopes" field.</summary>
  public const int SubscriptionScopesFieldNumber = 2;
  /// <summary>
  /// Tag 16 is (2 &lt;&lt; 3) | 0, so scopes are written unpacked, each element with its own tag.
  /// For example, scopes [1, 300] take 1 + 1 and 1 + 2 bytes, 5 in total.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_subscriptionScopes_codec
      = pb::FieldCodec.ForUInt32(16);
  private readonly pbc::RepeatedField<uint> subscriptionScopes_ = new pbc::RepeatedField<uint>();
  public pbc::RepeatedField<uint> SubscriptionScopes {
    get { return subscriptionScopes_; }
  }

  public override bool Equals(object other) {
    return Equals(other as TradeSnapshotCompletion);
  }

  public bool Equals(TradeSnapshotCompletion other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (SubscriptionId != other.SubscriptionId) return false;
    if(!subscriptionScopes_.Equals(other.subscriptionScopes_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Hashing skips the id when it is unset and mixes in the list's hash even when the list is
    // empty.
    if (HasSubscriptionId) hash ^= SubscriptionId.GetHashCode();
    hash ^= subscriptionScopes_.GetHashCode();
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
    if (HasSubscriptionId) {
      output.WriteRawTag(8);
      // Tag 8 is field 1 as a plain varint, with no zigzag step since the value is unsigned.
      output.WriteUInt32(SubscriptionId);
    }
    subscriptionScopes_.WriteTo(ref output, _repeated_subscriptionScopes_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasSubscriptionId) {
      // SubscriptionId 300 needs a two-byte varint, so together with its tag it adds 3.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(SubscriptionId);
    }
    size += subscriptionScopes_.CalculateSize(_repeated_subscriptionScopes_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(TradeSnapshotCompletion other) {
    if (other == null) {
      return;
    }
    if (other.HasSubscriptionId) {
      SubscriptionId = other.SubscriptionId;
    }
    // Scopes are appended, so values already in this list stay and duplicates are added again.
    subscriptionScopes_.Add(other.subscriptionScopes_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 is an end-group marker, and returning here ends this message's parse.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unmatched tags are kept in _unknownFields and written back out by InternalWriteTo.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          SubscriptionId = input.ReadUInt32();
          break;
        }
        // Tag 18 is field 2 in length-delimited (packed) form and 16 is its varint (unpacked)
        // form. AddEntriesFrom reads either, so input from a packed writer still parses.
        case 18:
        case 16: {
          subscriptionScopes_.AddEntriesFrom(ref input, _repeated_subscriptionScopes_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
