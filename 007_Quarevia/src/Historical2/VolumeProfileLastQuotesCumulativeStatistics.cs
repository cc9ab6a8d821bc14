/*
 * Holds a protocol buffers message with two zigzag-encoded signed scaled prices and four double
 * volumes, two of them obsolete. It implements binary encoding, parsing, merging, cloning and
 * value equality through Google.Protobuf. Every field is a scalar whose presence is a bit in
 * _hasBits0, so an unset field reads as 0 but is skipped when writing, sizing, hashing and
 * merging. Doubles go on the wire as fixed 8-byte values, so their size never depends on the
 * number. Writing follows field-number order even though the properties are declared in another
 * order, and InternalMergeFrom accepts fields in any order while keeping unrecognised tags in
 * _unknownFields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Historical2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class VolumeProfileLastQuotesCumulativeStatistics : pb::IMessage<VolumeProfileLastQuotesCumulativeStatistics>, pb::IBufferMessage {
  private static readonly pb::MessageParser<VolumeProfileLastQuotesCumulativeStatistics> _parser = new pb::MessageParser<VolumeProfileLastQuotesCumulativeStatistics>(() => new VolumeProfileLastQuotesCumulativeStatistics());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bits follow field numbers, not declaration order: 1 is field 1, 2 is field 2, 4 is field 3, 8
  /// is field 4, 16 is field 5 and 32 is field 6. Clearing drops only the bit and leaves the old
  /// value hidden behind the getter.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<VolumeProfileLastQuotesCumulativeStatistics> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 25 is this message's position in the Historical2Reflection descriptor and must match
    // its order there.
    get { return global::Historical2.Historical2Reflection.Descriptor.MessageTypes[25]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public VolumeProfileLastQuotesCumulativeStatistics() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Every field is a value type, so copying the fields and presence bits makes a full copy; only
  /// the unknown fields need cloning.
  /// </summary>
  public VolumeProfileLastQuotesCumulativeStatistics(VolumeProfileLastQuotesCumulativeStatistics other) : this() {
    _hasBits0 = other._hasBits0;
    scaledLastAskPrice_ = other.scaledLastAskPrice_;
    scaledLastBidPrice_ = other.scaledLastBidPrice_;
    scaledAskTradeVolume_ = other.scaledAskTradeVolume_;
    askTradeVolume_ = other.askTradeVolume_;
    scaledBidTradeVolume_ = other.scaledBidTradeVolume_;
    bidTradeVolume_ = other.bidTradeVolume_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public VolumeProfileLastQuotesCumulativeStatistics Clone() {
    return new VolumeProfileLastQuotesCumulativeStatistics(this);
  }

  /// <summary>Field number for the "scaled_last_ask_price" field.</summary>
  public const int ScaledLastAskPriceFieldNumber = 1;
  private readonly static long ScaledLastAskPriceDefaultValue = 0L;

  private long scaledLastAskPrice_;
  public long ScaledLastAskPrice {
    get { if ((_hasBits0 & 1) != 0) { return scaledLastAskPrice_; } else { return ScaledLastAskPriceDefaultValue; } }
    set {
      _hasBits0 |= 1;
      scaledLastAskPrice_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_last_ask_price" field is set</summary>
  public bool HasScaledLastAskPrice {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "scaled_last_ask_price" field</summary>
  public void ClearScaledLastAskPrice() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "scaled_last_bid_price" field.</summary>
  public const int ScaledLastBidPriceFieldNumber = 2;
  private readonly static long ScaledLastBidPriceDefaultValue = 0L;

  private long scaledLastBidPrice_;
  public long ScaledLastBidPrice {
    get { if ((_hasBits0 & 2) != 0) { return scaledLastBidPrice_; } else { return ScaledLastBidPriceDefaultValue; } }
    set {
      _hasBits0 |= 2;
      scaledLastBidPrice_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_last_bid_price" field is set</summary>
  public bool HasScaledLastBidPrice {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "scaled_last_bid_price" field</summary>
  public void ClearScaledLastBidPrice() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "scaled_ask_trade_volume" field.</summary>
  public const int ScaledAskTradeVolumeFieldNumber = 3;
  private readonly static double ScaledAskTradeVolumeDefaultValue = 0D;

  private double scaledAskTradeVolume_;
  /// <summary>
  /// Despite the obsolete mark, this field is still serialised, parsed, compared, hashed and merged
  /// like the others, so values for field 3 keep round-tripping.
  /// </summary>
  [global::System.ObsoleteAttribute]
  public double ScaledAskTradeVolume {
    get { if ((_hasBits0 & 4) != 0) { return scaledAskTradeVolume_; } else { return ScaledAskTradeVolumeDefaultValue; } }
    set {
      _hasBits0 |= 4;
      scaledAskTradeVolume_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_ask_trade_volume" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasScaledAskTradeVolume {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "scaled_ask_trade_volume" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearScaledAskTradeVolume() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "ask_trade_volume" field.</summary>
  public const int AskTradeVolumeFieldNumber = 5;
  private readonly static double AskTradeVolumeDefaultValue = 0D;

  private double askTradeVolume_;
  public double AskTradeVolume {
    // Uses bit 16 because its field number is 5, even though the property is declared between
    // fields 3 and 4; sharing bit 8 would tie its presence to scaled_bid_trade_volume.
    get { if ((_hasBits0 & 16) != 0) { return askTradeVolume_; } else { return AskTradeVolumeDefaultValue; } }
    set {
      _hasBits0 |= 16;
      askTradeVolume_ = value;
    }
  }
  /// <summary>Gets whether the "ask_trade_volume" field is set</summary>
  public bool HasAskTradeVolume {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "ask_trade_volume" field</summary>
  public void ClearAskTradeVolume() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "scaled_bid_trade_volume" field.</summary>
  public const int ScaledBidTradeVolumeFieldNumber = 4;
  private readonly static double ScaledBidTradeVolumeDefaultValue = 0D;

  private double scaledBidTradeVolume_;
  [global::System.ObsoleteAttribute]
  public double ScaledBidTradeVolume {
    get { if ((_hasBits0 & 8) != 0) { return scaledBidTradeVolume_; } else { return ScaledBidTradeVolumeDefaultValue; } }
    set {
      _hasBits0 |= 8;
      scaledBidTradeVolume_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_bid_trade_volume" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasScaledBidTradeVolume {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "scaled_bid_trade_volume" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearScaledBidTradeVolume() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "bid_trade_volume" field.</summary>
  public const int BidTradeVolumeFieldNumber = 6;
  private readonly static double BidTradeVolumeDefaultValue = 0D;

  private double bidTradeVolume_;
  public double BidTradeVolume {
    get { if ((_hasBits0 & 32) != 0) { return bidTradeVolume_; } else { return BidTradeVolumeDefaultValue; } }
    set {
      _hasBits0 |= 32;
      bidTradeVolume_ = value;
    }
  }
  /// <summary>Gets whether the "bid_trade_volume" field is set</summary>
  public bool HasBidTradeVolume {
    get { return (_hasBits0 & 32) != 0; }
  }
  /// <summary>Clears the value of the "bid_trade_volume" field</summary>
  public void ClearBidTradeVolume() {
    _hasBits0 &= ~32;
  }

  public override bool Equals(object other) {
    return Equals(other as VolumeProfileLastQuotesCumulativeStatistics);
  }

  public bool Equals(VolumeProfileLastQuotesCumulativeStatistics other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (ScaledLastAskPrice != other.ScaledLastAskPrice) return false;
    if (ScaledLastBidPrice != other.ScaledLastBidPrice) return false;
    // BitwiseDoubleEqualityComparer compares raw bits, so NaN equals NaN with the same bits while
    // 0.0 and -0.0 differ. Because comparison uses the getters, an unset field equals one set to
    // 0.0 but not one set to -0.0.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ScaledAskTradeVolume, other.ScaledAskTradeVolume)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AskTradeVolume, other.AskTradeVolume)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ScaledBidTradeVolume, other.ScaledBidTradeVolume)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(BidTradeVolume, other.BidTradeVolume)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    // Starts at 1 and XORs in each present field. Doubles hash through the same bitwise comparer,
    // so a field set to 0.0 adds 0 and stays consistent with Equals treating it like an unset
    // field.
    int hash = 1;
    if (HasScaledLastAskPrice) hash ^= ScaledLastAskPrice.GetHashCode();
    if (HasScaledLastBidPrice) hash ^= ScaledLastBidPrice.GetHashCode();
    if (HasScaledAskTradeVolume) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ScaledAskTradeVolume);
    if (HasAskTradeVolume) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AskTradeVolume);
    if (HasScaledBidTradeVolume) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ScaledBidTradeVolume);
    if (HasBidTradeVolume) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(BidTradeVolume);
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
    if (HasScaledLastAskPrice) {
      // Tag 8 is field 1 with wire type 0. WriteSInt64 zigzag-maps the price, so -1 becomes 1 and
      // 1 becomes 2, which keeps small negative prices short.
      output.WriteRawTag(8);
      output.WriteSInt64(ScaledLastAskPrice);
    }
    if (HasScaledLastBidPrice) {
      output.WriteRawTag(16);
      output.WriteSInt64(ScaledLastBidPrice);
    }
    if (HasScaledAskTradeVolume) {
      // Tag 25 is field 3 (3 << 3) with wire type 1, fixed 64-bit; 33, 41 and 49 below are fields
      // 4, 5 and 6 with the same wire type, each written as a little-endian IEEE 754 double.
      output.WriteRawTag(25);
      output.WriteDouble(ScaledAskTradeVolume);
    }
    if (HasScaledBidTradeVolume) {
      output.WriteRawTag(33);
      output.WriteDouble(ScaledBidTradeVolume);
    }
    if (HasAskTradeVolume) {
      output.WriteRawTag(41);
      output.WriteDouble(AskTradeVolume);
    }
    if (HasBidTradeVolume) {
      output.WriteRawTag(49);
      output.WriteDouble(BidTradeVolume);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasScaledLastAskPrice) {
      // One tag byte plus the zigzag varint length; -1 maps to 1 and 1 maps to 2, so both total 2
      // bytes.
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ScaledLastAskPrice);
    }
    if (HasScaledLastBidPrice) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ScaledLastBidPrice);
    }
    if (HasScaledAskTradeVolume) {
      // A fixed-width double always takes one tag byte plus eight data bytes, so each present
      // volume adds 9 whatever its value.
      size += 1 + 8;
    }
    if (HasAskTradeVolume) {
      size += 1 + 8;
    }
    if (HasScaledBidTradeVolume) {
      size += 1 + 8;
    }
    if (HasBidTradeVolume) {
      size += 1 + 8;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Each field set in other overwrites ours, and unset ones leave ours alone; there are no nested
  /// messages to merge recursively. Unknown fields from both sides are combined, and a null other
  /// does nothing.
  /// </summary>
  public void MergeFrom(VolumeProfileLastQuotesCumulativeStatistics other) {
    if (other == null) {
      return;
    }
    if (other.HasScaledLastAskPrice) {
      ScaledLastAskPrice = other.ScaledLastAskPrice;
    }
    if (other.HasScaledLastBidPrice) {
      ScaledLastBidPrice = other.ScaledLastBidPrice;
    }
    if (other.HasScaledAskTradeVolume) {
      ScaledAskTradeVolume = other.ScaledAskTradeVolume;
    }
    if (other.HasAskTradeVolume) {
      AskTradeVolume = other.AskTradeVolume;
    }
    if (other.HasScaledBidTradeVolume) {
      ScaledBidTradeVolume = other.ScaledBidTradeVolume;
    }
    if (other.HasBidTradeVolume) {
      BidTradeVolume = other.BidTradeVolume;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 ends a group; returning leaves the closing tag to the caller.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Keeps unrecognised tags, including a known field number sent with a different wire
          // type, such as a double field sent as a varint, so they are written out again.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // ReadSInt64 reverses the zigzag mapping, so a raw varint 3 yields -2.
          ScaledLastAskPrice = input.ReadSInt64();
          break;
        }
        case 16: {
          ScaledLastBidPrice = input.ReadSInt64();
          break;
        }
        case 25: {
          // Only the fixed 64-bit form of field 3 matches tag 25. A repeated occurrence of any
          // field here overwrites the earlier value and sets its bit again.
          ScaledAskTradeVolume = input.ReadDouble();
          break;
        }
        case 33: {
          ScaledBidTradeVolume = input.ReadDouble();
          break;
        }
        case 41: {
          AskTradeVolume = input.ReadDouble();
          break;
        }
        case 49: {
          BidTradeVolume = input.ReadDouble();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
