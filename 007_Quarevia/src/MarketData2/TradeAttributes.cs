/*
 * Defines a five-field protobuf message that describes a trade: buyer and seller integers, two
 * strings, and a UTC timestamp sub-message. Each kind of field tracks presence in its own way: the
 * two integers use bits in _hasBits0, the strings are absent when null, and the timestamp is
 * absent when null. Setters and parse cases set presence, InternalWriteTo emits only present
 * fields, CalculateSize mirrors it byte for byte, and unrecognised tags are kept in _unknownFields
 * for round-tripping.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MarketData2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class TradeAttributes : pb::IMessage<TradeAttributes>, pb::IBufferMessage {
  private static readonly pb::MessageParser<TradeAttributes> _parser = new pb::MessageParser<TradeAttributes>(() => new TradeAttributes());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Only bits 1 (Buyer) and 2 (Seller) are used. The string and timestamp fields mark presence
  /// with null instead.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<TradeAttributes> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::MarketData2.MarketData2Reflection.Descriptor.MessageTypes[4]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public TradeAttributes() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copies presence bits and values, shares the immutable strings, and clones the timestamp so the
  /// copy owns its own instance.
  /// </summary>
  public TradeAttributes(TradeAttributes other) : this() {
    _hasBits0 = other._hasBits0;
    buyer_ = other.buyer_;
    seller_ = other.seller_;
    tradeType_ = other.tradeType_;
    matchId_ = other.matchId_;
    agreementTimeUtc_ = other.agreementTimeUtc_ != null ? other.agreementTimeUtc_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public TradeAttributes Clone() {
    return new TradeAttributes(this);
  }

  /// <summary>Field number for the "buyer" field.</summary>
  public const int BuyerFieldNumber = 1;
  private readonly static int BuyerDefaultValue = 0;

  private int buyer_;
  public int Buyer {
    get { if ((_hasBits0 & 1) != 0) { return buyer_; } else { return BuyerDefaultValue; } }
    set {
      _hasBits0 |= 1;
      buyer_ = value;
    }
  }
  /// <summary>Gets whether the "buyer" field is set</summary>
  public bool HasBuyer {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "buyer" field</summary>
  public void ClearBuyer() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "seller" field.</summary>
  public const int SellerFieldNumber = 2;
  private readonly static int SellerDefaultValue = 0;

  private int seller_;
  public int Seller {
    get { if ((_hasBits0 & 2) != 0) { return seller_; } else { return SellerDefaultValue; } }
    set {
      _hasBits0 |= 2;
      seller_ = value;
    }
  }
  /// <summary>Gets whether the "seller" field is set</summary>
  public bool HasSeller {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "seller" field</summary>
  public void ClearSeller() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "trade_type" field.</summary>
  public const int TradeTypeFieldNumber = 3;
  private readonly static string TradeTypeDefaultValue = "";

  private string tradeType_;
  public string TradeType {
    // An unset string reads as the empty string, while HasTradeType still tells the two apart.
    get { return tradeType_ ?? TradeTypeDefaultValue; }
    set {
      // CheckNotNull throws on null, so null cannot be used to unset the field. ClearTradeType is
      // the only way to do that.
      tradeType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "trade_type" field is set</summary>
  public bool HasTradeType {
    get { return tradeType_ != null; }
  }
  /// <summary>Clears the value of the "trade_type" field</summary>
  public void ClearTradeType() {
    tradeType_ = null;
  }

  /// <summary>Field number for the "match_id" field.</summary>
  public const int MatchIdFieldNumber = 4;
  private readonly static string MatchIdDefaultValue = "";

  private string matchId_;
  public string MatchId {
    get { return matchId_ ?? MatchIdDefaultValue; }
    set {
      matchId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "match_id" field is set</summary>
  public bool HasMatchId {
    get { return matchId_ != null; }
  }
  /// <summary>Clears the value of the "match_id" field</summary>
  public void ClearMatchId() {
    matchId_ = null;
  }

  /// <summary>Field number for the "agreement_time_utc" field.</summary>
  public const int AgreementTimeUtcFieldNumber = 5;
  private global::Google.Protobuf.WellKnownTypes.Timestamp agreementTimeUtc_;
  public global::Google.Protobuf.WellKnownTypes.Timestamp AgreementTimeUtc {
    get { return agreementTimeUtc_; }
    set {
      agreementTimeUtc_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as TradeAttributes);
  }

  public bool Equals(TradeAttributes other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares through the getters, so an unset field equals an explicit default (0 or ""). The
    // string checks use ordinal ==.
    if (Buyer != other.Buyer) return false;
    if (Seller != other.Seller) return false;
    if (TradeType != other.TradeType) return false;
    if (MatchId != other.MatchId) return false;
    // object.Equals treats two null timestamps as equal and null versus non-null as different.
    if (!object.Equals(AgreementTimeUtc, other.AgreementTimeUtc)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Only present fields are mixed in. The integers' hashes are 0 for 0, so they add nothing when
    // explicitly set to zero.
    if (HasBuyer) hash ^= Buyer.GetHashCode();
    if (HasSeller) hash ^= Seller.GetHashCode();
    if (HasTradeType) hash ^= TradeType.GetHashCode();
    if (HasMatchId) hash ^= MatchId.GetHashCode();
    if (agreementTimeUtc_ != null) hash ^= AgreementTimeUtc.GetHashCode();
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
    if (HasBuyer) {
      output.WriteRawTag(8);
      // Uses ZigZag sint32 encoding, which maps 0, -1, 1, -2 to 0, 1, 2, 3. So -1 costs one byte
      // where a plain int32 varint would take ten.
      output.WriteSInt32(Buyer);
    }
    if (HasSeller) {
      output.WriteRawTag(16);
      output.WriteSInt32(Seller);
    }
    if (HasTradeType) {
      // Tag 26 is field 3 with length-delimited wire type (3 << 3 | 2). Tag 34 below is field 4,
      // and tag 42 is field 5.
      output.WriteRawTag(26);
      output.WriteString(TradeType);
    }
    if (HasMatchId) {
      output.WriteRawTag(34);
      output.WriteString(MatchId);
    }
    if (agreementTimeUtc_ != null) {
      output.WriteRawTag(42);
      output.WriteMessage(AgreementTimeUtc);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasBuyer) {
      // One tag byte plus the ZigZag varint length. For example, Buyer -100 maps to 199, which
      // needs 2 bytes, so this adds 3.
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(Buyer);
    }
    if (HasSeller) {
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(Seller);
    }
    if (HasTradeType) {
      // ComputeStringSize counts the UTF-8 byte length plus its varint length prefix, so a
      // 3-character ASCII string adds 1 + 1 + 3 = 5.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(TradeType);
    }
    if (HasMatchId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(MatchId);
    }
    if (agreementTimeUtc_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(AgreementTimeUtc);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(TradeAttributes other) {
    if (other == null) {
      return;
    }
    // Present fields in other overwrite this message's values, and absent ones leave them as they
    // are. The timestamp is merged into any existing instance rather than replaced.
    if (other.HasBuyer) {
      Buyer = other.Buyer;
    }
    if (other.HasSeller) {
      Seller = other.Seller;
    }
    if (other.HasTradeType) {
      TradeType = other.TradeType;
    }
    if (other.HasMatchId) {
      MatchId = other.MatchId;
    }
    if (other.agreementTimeUtc_ != null) {
      if (agreementTimeUtc_ == null) {
        AgreementTimeUtc = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      AgreementTimeUtc.MergeFrom(other.AgreementTimeUtc);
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
          // Unrecognised tags, including known field numbers with an unexpected wire type, are
          // stored verbatim and written back after the known fields.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // Reads ZigZag-encoded values to match WriteSInt32. Setting the property also sets the
          // presence bit.
          Buyer = input.ReadSInt32();
          break;
        }
        case 16: {
          Seller = input.ReadSInt32();
          break;
        }
        case 26: {
          TradeType = input.ReadString();
          break;
        }
        case 34: {
          MatchId = input.ReadString();
          break;
        }
        case 42: {
          // ReadMessage merges into the existing timestamp, so repeated occurrences of field 5
          // combine their values.
          if (agreementTimeUtc_ == null) {
            AgreementTimeUtc = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(AgreementTimeUtc);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
