/*
 * Defines a protobuf message that carries a list of trading feature entitlement entries, stored as
 * repeated field 1. Data arrives through InternalMergeFrom, which appends each entry it reads, and
 * leaves through InternalWriteTo, which writes every entry and then any unknown fields kept from
 * parsing. CalculateSize, Equals and GetHashCode read the same two fields, the entry list and the
 * unknown-field set. Nothing here checks entry contents, so an empty list is legal and encodes to
 * zero bytes.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TradeRouting2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class BrokerageTradingFeatureEntitlementReport : pb::IMessage<BrokerageTradingFeatureEntitlementReport>, pb::IBufferMessage {
  /// <summary>
  /// The parser's factory builds a fresh, empty report for each parse, so parsed data never shares
  /// state with another instance.
  /// </summary>
  private static readonly pb::MessageParser<BrokerageTradingFeatureEntitlementReport> _parser = new pb::MessageParser<BrokerageTradingFeatureEntitlementReport>(() => new BrokerageTradingFeatureEntitlementReport());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<BrokerageTradingFeatureEntitlementReport> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // The index selects this message's descriptor by its position in the reflection file's message
    // list, so it must stay in step with that list.
    get { return global::TradeRouting2.TradeRouting2Reflection.Descriptor.MessageTypes[23]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public BrokerageTradingFeatureEntitlementReport() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// The unknown fields are cloned as well, so the copy re-encodes any data this build did not
  /// recognise.
  /// </summary>
  public BrokerageTradingFeatureEntitlementReport(BrokerageTradingFeatureEntitlementReport other) : this() {
    tradingFeatureEntitlements_ = other.tradingFeatureEntitlements_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public BrokerageTradingFeatureEntitlementReport Clone() {
    return new BrokerageTradingFeatureEntitlementReport(this);
  }

  /// <summary>Field number for the "trading_feature_entitlements" field.</summary>
  public const int TradingFeatureEntitlementsFieldNumber = 1;
  /// <summary>
  /// Tag 10 is field 1 with wire type 2 (length-delimited), which is how each embedded entry
  /// message is framed.
  /// </summary>
  private static readonly pb::FieldCodec<global::TradeRouting2.TradingFeatureEntitlementEntry> _repeated_tradingFeatureEntitlements_codec
      = pb::FieldCodec.ForMessage(10, global::TradeRouting2.TradingFeatureEntitlementEntry.Parser);
  private readonly pbc::RepeatedField<global::TradeRouting2.TradingFeatureEntitlementEntry> tradingFeatureEntitlements_ = new pbc::RepeatedField<global::TradeRouting2.TradingFeatureEntitlementEntry>();
  public pbc::RepeatedField<global::TradeRouting2.TradingFeatureEntitlementEntry> TradingFeatureEntitlements {
    get { return tradingFeatureEntitlements_; }
  }

  public override bool Equals(object other) {
    return Equals(other as BrokerageTradingFeatureEntitlementReport);
  }

  public bool Equals(BrokerageTradingFeatureEntitlementReport other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // The lists must match element by element and in the same order, so the same entries in a
    // different order are not equal.
    if(!tradingFeatureEntitlements_.Equals(other.tradingFeatureEntitlements_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // XOR with the list's hash; an empty list and no unknown fields still give a stable value
    // built on the seed 1.
    hash ^= tradingFeatureEntitlements_.GetHashCode();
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
    // Entries are written in list order, each under tag 10, and unknown fields always follow the
    // known ones.
    tradingFeatureEntitlements_.WriteTo(ref output, _repeated_tradingFeatureEntitlements_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    // Must count exactly what InternalWriteTo emits, because callers use this size to frame the
    // message.
    size += tradingFeatureEntitlements_.CalculateSize(_repeated_tradingFeatureEntitlements_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(BrokerageTradingFeatureEntitlementReport other) {
    if (other == null) {
      return;
    }
    // Merging appends the other report's entries after the existing ones rather than replacing
    // them, so merging the same report twice duplicates its entries.
    tradingFeatureEntitlements_.Add(other.tradingFeatureEntitlements_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
    // loop.
    while ((tag = input.ReadTag()) != 0) {
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unrecognised tags are kept rather than dropped, so a parse followed by a write
          // round-trips fields this code does not know.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // Each tag-10 occurrence adds entries, so repeated occurrences of field 1 accumulate in
          // arrival order.
          tradingFeatureEntitlements_.AddEntriesFrom(ref input, _repeated_tradingFeatureEntitlements_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
