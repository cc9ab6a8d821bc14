/*
 * Defines a protobuf message that carries a list of signed 32-bit account ids in repeated field 1.
 * InternalMergeFrom fills the list from input, InternalWriteTo emits it together with any
 * preserved unknown fields, and CalculateSize must report the byte count of that same output.
 * Equality and hashing use the id list and the unknown-field set. Duplicate and negative ids are
 * kept exactly as given.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TradeRouting2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class BrokerageTradingFeatureEntitlementRequest : pb::IMessage<BrokerageTradingFeatureEntitlementRequest>, pb::IBufferMessage {
  private static readonly pb::MessageParser<BrokerageTradingFeatureEntitlementRequest> _parser = new pb::MessageParser<BrokerageTradingFeatureEntitlementRequest>(() => new BrokerageTradingFeatureEntitlementRequest());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<BrokerageTradingFeatureEntitlementRequest> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::TradeRouting2.TradeRouting2Reflection.Descriptor.MessageTypes[22]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public BrokerageTradingFeatureEntitlementRequest() {
    OnConstruction();
  }

  partial void OnConstruction();

  public BrokerageTradingFeatureEntitlementRequest(BrokerageTradingFeatureEntitlementRequest other) : this() {
    // The list is duplicated through Clone, so adding ids to the copy does not change the source.
    accountIds_ = other.accountIds_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public BrokerageTradingFeatureEntitlementRequest Clone() {
    return new BrokerageTradingFeatureEntitlementRequest(this);
  }

  /// <summary>Field number for the "account_ids" field.</summary>
  public const int AccountIdsFieldNumber = 1;
  /// <summary>
  /// The codec uses sint32 zigzag encoding, so small negative ids stay short: -1 encodes as 1 and 1
  /// encodes as 2, one byte each.
  /// </summary>
  private static readonly pb::FieldCodec<int> _repeated_accountIds_codec
      = pb::FieldCodec.ForSInt32(8);
  private readonly pbc::RepeatedField<int> accountIds_ = new pbc::RepeatedField<int>();
  public pbc::RepeatedField<int> AccountIds {
    get { return accountIds_; }
  }

  public override bool Equals(object other) {
    return Equals(other as BrokerageTradingFeatureEntitlementRequest);
  }

  public bool Equals(BrokerageTradingFeatureEntitlementRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Order counts: ids [1, 2] and [2, 1] are not equal.
    if(!accountIds_.Equals(other.accountIds_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    hash ^= accountIds_.GetHashCode();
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
    // The codec's tag is 8 (varint), so each id is written under its own tag rather than in one
    // packed block.
    accountIds_.WriteTo(ref output, _repeated_accountIds_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    // An empty list adds 0 bytes, which matches the nothing that InternalWriteTo writes for it.
    size += accountIds_.CalculateSize(_repeated_accountIds_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(BrokerageTradingFeatureEntitlementRequest other) {
    if (other == null) {
      return;
    }
    // Ids are appended, not merged as a set, so an id present in both messages appears twice.
    accountIds_.Add(other.accountIds_);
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
        // Both the one-value-per-tag form (8) and the packed form (10, field 1 length-delimited)
        // are accepted, so input from either kind of writer parses into the same list.
        case 10:
        case 8: {
          accountIds_.AddEntriesFrom(ref input, _repeated_accountIds_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
