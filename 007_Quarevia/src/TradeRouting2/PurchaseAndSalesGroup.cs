/*
 * Protobuf message that groups a list of matched trades with an optional signed id and an optional
 * realized profit or loss. The presence of the two scalar fields is kept as bits in _hasBits0. The
 * getters, the Has and Clear members, hashing, sizing and writing all read those bits, so an unset
 * field reads as its default and is left off the wire. WriteTo and CalculateSize must agree field
 * by field, because the size is used before the bytes are written. InternalMergeFrom dispatches on
 * wire tags and keeps unrecognized fields in _unknownFields, so a parse followed by a rewrite
 * carries them through.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TradeRouting2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class PurchaseAndSalesGroup : pb::IMessage<PurchaseAndSalesGroup>, pb::IBufferMessage {
  private static readonly pb::MessageParser<PurchaseAndSalesGroup> _parser = new pb::MessageParser<PurchaseAndSalesGroup>(() => new PurchaseAndSalesGroup());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence mask for the scalars: bit 1 marks id and bit 2 marks realized_profit_loss. The
  /// repeated field needs no bit, since an empty list is simply not written.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<PurchaseAndSalesGroup> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::TradeRouting2.TradeRouting2Reflection.Descriptor.MessageTypes[10]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public PurchaseAndSalesGroup() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copies the presence bits along with the backing values, so a field cleared in the source stays
  /// cleared here. The trade list and the unknown fields are cloned rather than shared, so adding
  /// to the copy's list leaves the source's list as it was.
  /// </summary>
  public PurchaseAndSalesGroup(PurchaseAndSalesGroup other) : this() {
    _hasBits0 = other._hasBits0;
    id_ = other.id_;
    realizedProfitLoss_ = other.realizedProfitLoss_;
    matchedTrades_ = other.matchedTrades_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public PurchaseAndSalesGroup Clone() {
    return new PurchaseAndSalesGroup(this);
  }

  /// <summary>Field number for the "id" field.</summary>
  public const int IdFieldNumber = 1;
  private readonly static int IdDefaultValue = 0;

  private int id_;
  public int Id {
    // After ClearId the old value is still in id_, but with bit 1 off the getter hides it and
    // returns 0.
    get { if ((_hasBits0 & 1) != 0) { return id_; } else { return IdDefaultValue; } }
    set {
      _hasBits0 |= 1;
      id_ = value;
    }
  }
  /// <summary>Gets whether the "id" field is set</summary>
  public bool HasId {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "id" field</summary>
  public void ClearId() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "realized_profit_loss" field.</summary>
  public const int RealizedProfitLossFieldNumber = 2;
  private readonly static double RealizedProfitLossDefaultValue = 0D;

  private double realizedProfitLoss_;
  public double RealizedProfitLoss {
    get { if ((_hasBits0 & 2) != 0) { return realizedProfitLoss_; } else { return RealizedProfitLossDefaultValue; } }
    set {
      _hasBits0 |= 2;
      realizedProfitLoss_ = value;
    }
  }
  /// <summary>Gets whether the "realized_profit_loss" field is set</summary>
  public bool HasRealizedProfitLoss {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "realized_profit_loss" field</summary>
  public void ClearRealizedProfitLoss() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "matched_trades" field.</summary>
  public const int MatchedTradesFieldNumber = 3;
  /// <summary>
  /// Tag 26 is (3 &lt;&lt; 3) | 2, which is field 3 with the length-delimited wire type, so each
  /// trade is written as its own tagged, length-prefixed entry.
  /// </summary>
  private static readonly pb::FieldCodec<global::TradeRouting2.MatchedTrade> _repeated_matchedTrades_codec
      = pb::FieldCodec.ForMessage(26, global::TradeRouting2.MatchedTrade.Parser);
  private readonly pbc::RepeatedField<global::TradeRouting2.MatchedTrade> matchedTrades_ = new pbc::RepeatedField<global::TradeRouting2.MatchedTrade>();
  public pbc::RepeatedField<global::TradeRouting2.MatchedTrade> MatchedTrades {
    get { return matchedTrades_; }
  }

  public override bool Equals(object other) {
    return Equals(other as PurchaseAndSalesGroup);
  }

  public bool Equals(PurchaseAndSalesGroup other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Id != other.Id) return false;
    // Compares the raw bits, so two NaN values with the same bits count as equal while 0.0 and
    // -0.0 do not.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(RealizedProfitLoss, other.RealizedProfitLoss)) return false;
    if(!matchedTrades_.Equals(other.matchedTrades_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Hashing starts from 1 and XORs in only the scalars whose presence bit is set, plus the list
    // and any unknown fields.
    if (HasId) hash ^= Id.GetHashCode();
    if (HasRealizedProfitLoss) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(RealizedProfitLoss);
    hash ^= matchedTrades_.GetHashCode();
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
    if (HasId) {
      // Tag 8 is field 1 as a varint. WriteSInt32 zigzag-encodes, so -1 becomes 1 and takes one
      // byte instead of ten.
      output.WriteRawTag(8);
      output.WriteSInt32(Id);
    }
    if (HasRealizedProfitLoss) {
      // Tag 17 is (2 << 3) | 1, which is field 2 as a fixed 64-bit value.
      output.WriteRawTag(17);
      output.WriteDouble(RealizedProfitLoss);
    }
    matchedTrades_.WriteTo(ref output, _repeated_matchedTrades_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasId) {
      // One tag byte plus the zigzag varint: Id 100 zigzags to 200, which needs two bytes, for a
      // total of 3.
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(Id);
    }
    if (HasRealizedProfitLoss) {
      // A double always takes one tag byte and eight fixed bytes, whatever its value.
      size += 1 + 8;
    }
    size += matchedTrades_.CalculateSize(_repeated_matchedTrades_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Only fields set in other overwrite this one, and unset ones keep their current value. Trades
  /// are appended rather than replaced, and a null other does nothing.
  /// </summary>
  public void MergeFrom(PurchaseAndSalesGroup other) {
    if (other == null) {
      return;
    }
    if (other.HasId) {
      Id = other.Id;
    }
    if (other.HasRealizedProfitLoss) {
      RealizedProfitLoss = other.RealizedProfitLoss;
    }
    matchedTrades_.Add(other.matchedTrades_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // The low three bits are the wire type, and 4 ends a group, so this hands control back to
    // whoever parses the enclosing group.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // If the tag repeats in the input, each read overwrites the last, so the final value
          // wins.
          Id = input.ReadSInt32();
          break;
        }
        case 17: {
          RealizedProfitLoss = input.ReadDouble();
          break;
        }
        case 26: {
          matchedTrades_.AddEntriesFrom(ref input, _repeated_matchedTrades_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
