/*
 * Holds a protocol buffers message with a zigzag-encoded signed scaled price, an obsolete unsigned
 * scaled volume, a uint tick volume and five optional nested Quarevia.Decimal messages. It
 * implements binary encoding, parsing, merging, deep cloning and value equality through
 * Google.Protobuf. The three scalars record presence in _hasBits0, and the nested messages use
 * null for absence; writing, sizing, hashing and merging skip absent fields. InternalWriteTo emits
 * fields in field-number order and CalculateSize predicts the same byte count. InternalMergeFrom
 * reads tags back and stores unrecognised ones in _unknownFields, to be written after the known
 * fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Historical2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class VolumeProfileItem : pb::IMessage<VolumeProfileItem>, pb::IBufferMessage {
  private static readonly pb::MessageParser<VolumeProfileItem> _parser = new pb::MessageParser<VolumeProfileItem>(() => new VolumeProfileItem());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 1 marks scaled_price, 2 marks scaled_volume and 4 marks tick_volume; the Decimal fields
  /// need no bit because null stands for absent. Clearing drops only the bit, so the getter returns
  /// 0 while the stale value stays in the backing field.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<VolumeProfileItem> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 26 is this message's position in the Historical2Reflection descriptor and has to match
    // its order there.
    get { return global::Historical2.Historical2Reflection.Descriptor.MessageTypes[26]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public VolumeProfileItem() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Each nested Decimal and the unknown fields are cloned, so the copy gets its own instances; the
  /// scalars and presence bits are plain values and are copied as they are.
  /// </summary>
  public VolumeProfileItem(VolumeProfileItem other) : this() {
    _hasBits0 = other._hasBits0;
    scaledPrice_ = other.scaledPrice_;
    scaledVolume_ = other.scaledVolume_;
    volume_ = other.volume_ != null ? other.volume_.Clone() : null;
    askVolume_ = other.askVolume_ != null ? other.askVolume_.Clone() : null;
    bidVolume_ = other.bidVolume_ != null ? other.bidVolume_.Clone() : null;
    tickVolume_ = other.tickVolume_;
    askTickVolume_ = other.askTickVolume_ != null ? other.askTickVolume_.Clone() : null;
    bidTickVolume_ = other.bidTickVolume_ != null ? other.bidTickVolume_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public VolumeProfileItem Clone() {
    return new VolumeProfileItem(this);
  }

  /// <summary>Field number for the "scaled_price" field.</summary>
  public const int ScaledPriceFieldNumber = 1;
  private readonly static long ScaledPriceDefaultValue = 0L;

  private long scaledPrice_;
  public long ScaledPrice {
    get { if ((_hasBits0 & 1) != 0) { return scaledPrice_; } else { return ScaledPriceDefaultValue; } }
    set {
      _hasBits0 |= 1;
      scaledPrice_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_price" field is set</summary>
  public bool HasScaledPrice {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "scaled_price" field</summary>
  public void ClearScaledPrice() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "scaled_volume" field.</summary>
  public const int ScaledVolumeFieldNumber = 2;
  private readonly static ulong ScaledVolumeDefaultValue = 0UL;

  private ulong scaledVolume_;
  /// <summary>
  /// Though marked obsolete, this field is still compared, hashed, written, sized, merged and
  /// parsed like the others, so values received for field 2 keep round-tripping.
  /// </summary>
  [global::System.ObsoleteAttribute]
  public ulong ScaledVolume {
    get { if ((_hasBits0 & 2) != 0) { return scaledVolume_; } else { return ScaledVolumeDefaultValue; } }
    set {
      _hasBits0 |= 2;
      scaledVolume_ = value;
    }
  }
  /// <summary>Gets whether the "scaled_volume" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasScaledVolume {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "scaled_volume" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearScaledVolume() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "volume" field.</summary>
  public const int VolumeFieldNumber = 3;
  private global::Quarevia.Decimal volume_;
  /// <summary>
  /// Null means absent. The setter stores the reference as given, so the assigned Decimal stays
  /// shared with the caller until this message is cloned.
  /// </summary>
  public global::Quarevia.Decimal Volume {
    get { return volume_; }
    set {
      volume_ = value;
    }
  }

  /// <summary>Field number for the "ask_volume" field.</summary>
  public const int AskVolumeFieldNumber = 4;
  private global::Quarevia.Decimal askVolume_;
  public global::Quarevia.Decimal AskVolume {
    get { return askVolume_; }
    set {
      askVolume_ = value;
    }
  }

  /// <summary>Field number for the "bid_volume" field.</summary>
  public const int BidVolumeFieldNumber = 5;
  private global::Quarevia.Decimal bidVolume_;
  public global::Quarevia.Decimal BidVolume {
    get { return bidVolume_; }
    set {
      bidVolume_ = value;
    }
  }

  /// <summary>Field number for the "tick_volume" field.</summary>
  public const int TickVolumeFieldNumber = 6;
  private readonly static uint TickVolumeDefaultValue = 0;

  private uint tickVolume_;
  public uint TickVolume {
    get { if ((_hasBits0 & 4) != 0) { return tickVolume_; } else { return TickVolumeDefaultValue; } }
    set {
      _hasBits0 |= 4;
      tickVolume_ = value;
    }
  }
  /// <summary>Gets whether the "tick_volume" field is set</summary>
  public bool HasTickVolume {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "tick_volume" field</summary>
  public void ClearTickVolume() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "ask_tick_volume" field.</summary>
  public const int AskTickVolumeFieldNumber = 7;
  private global::Quarevia.Decimal askTickVolume_;
  public global::Quarevia.Decimal AskTickVolume {
    get { return askTickVolume_; }
    set {
      askTickVolume_ = value;
    }
  }

  /// <summary>Field number for the "bid_tick_volume" field.</summary>
  public const int BidTickVolumeFieldNumber = 8;
  private global::Quarevia.Decimal bidTickVolume_;
  public global::Quarevia.Decimal BidTickVolume {
    get { return bidTickVolume_; }
    set {
      bidTickVolume_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as VolumeProfileItem);
  }

  public bool Equals(VolumeProfileItem other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Scalars compare through their getters, so an unset field equals one set to 0 even though the
    // set one adds bytes on the wire. Decimal fields use object.Equals, which is true for two
    // nulls and otherwise defers to the Decimal's own Equals.
    if (ScaledPrice != other.ScaledPrice) return false;
    if (ScaledVolume != other.ScaledVolume) return false;
    if (!object.Equals(Volume, other.Volume)) return false;
    if (!object.Equals(AskVolume, other.AskVolume)) return false;
    if (!object.Equals(BidVolume, other.BidVolume)) return false;
    if (TickVolume != other.TickVolume) return false;
    if (!object.Equals(AskTickVolume, other.AskTickVolume)) return false;
    if (!object.Equals(BidTickVolume, other.BidTickVolume)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    // Starts from 1 and XORs in each present field. With only ScaledPrice 3 and TickVolume 5 set,
    // the long and uint hashes are 3 and 5, giving 1 ^ 3 ^ 5 = 7.
    int hash = 1;
    if (HasScaledPrice) hash ^= ScaledPrice.GetHashCode();
    if (HasScaledVolume) hash ^= ScaledVolume.GetHashCode();
    if (volume_ != null) hash ^= Volume.GetHashCode();
    if (askVolume_ != null) hash ^= AskVolume.GetHashCode();
    if (bidVolume_ != null) hash ^= BidVolume.GetHashCode();
    if (HasTickVolume) hash ^= TickVolume.GetHashCode();
    if (askTickVolume_ != null) hash ^= AskTickVolume.GetHashCode();
    if (bidTickVolume_ != null) hash ^= BidTickVolume.GetHashCode();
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
    if (HasScaledPrice) {
      // Tag 8 is field 1 with wire type 0 (varint). WriteSInt64 zigzag-maps the price first, so -1
      // becomes 1 and 1 becomes 2, which keeps small negative prices short instead of taking ten
      // bytes.
      output.WriteRawTag(8);
      output.WriteSInt64(ScaledPrice);
    }
    if (HasScaledVolume) {
      // Tags follow field << 3 | wire type: 16 is field 2 as varint, 26, 34 and 42 are fields 3 to
      // 5 length-delimited, 48 is field 6 as varint, and 58 and 66 are fields 7 and 8
      // length-delimited.
      output.WriteRawTag(16);
      output.WriteUInt64(ScaledVolume);
    }
    if (volume_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(Volume);
    }
    if (askVolume_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(AskVolume);
    }
    if (bidVolume_ != null) {
      output.WriteRawTag(42);
      output.WriteMessage(BidVolume);
    }
    if (HasTickVolume) {
      output.WriteRawTag(48);
      output.WriteUInt32(TickVolume);
    }
    if (askTickVolume_ != null) {
      output.WriteRawTag(58);
      output.WriteMessage(AskTickVolume);
    }
    if (bidTickVolume_ != null) {
      output.WriteRawTag(66);
      output.WriteMessage(BidTickVolume);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasScaledPrice) {
      // One tag byte plus the zigzag varint length. A price of -64 maps to 127 and takes one byte
      // (total 2), while 64 maps to 128 and takes two (total 3).
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ScaledPrice);
    }
    if (HasScaledVolume) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(ScaledVolume);
    }
    if (volume_ != null) {
      // ComputeMessageSize counts the nested Decimal's length prefix as well as its body. Each
      // present Decimal therefore costs 1 + prefix + body bytes, which is 2 when the body is
      // empty.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Volume);
    }
    if (askVolume_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(AskVolume);
    }
    if (bidVolume_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(BidVolume);
    }
    if (HasTickVolume) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TickVolume);
    }
    if (askTickVolume_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(AskTickVolume);
    }
    if (bidTickVolume_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(BidTickVolume);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Set scalars in other overwrite ours. Each present Decimal is merged into ours rather than
  /// replacing it, with an empty one created first when ours is null. Unknown fields are combined,
  /// and a null other does nothing.
  /// </summary>
  public void MergeFrom(VolumeProfileItem other) {
    if (other == null) {
      return;
    }
    if (other.HasScaledPrice) {
      ScaledPrice = other.ScaledPrice;
    }
    if (other.HasScaledVolume) {
      ScaledVolume = other.ScaledVolume;
    }
    if (other.volume_ != null) {
      if (volume_ == null) {
        Volume = new global::Quarevia.Decimal();
      }
      Volume.MergeFrom(other.Volume);
    }
    if (other.askVolume_ != null) {
      if (askVolume_ == null) {
        AskVolume = new global::Quarevia.Decimal();
      }
      AskVolume.MergeFrom(other.AskVolume);
    }
    if (other.bidVolume_ != null) {
      if (bidVolume_ == null) {
        BidVolume = new global::Quarevia.Decimal();
      }
      BidVolume.MergeFrom(other.BidVolume);
    }
    if (other.HasTickVolume) {
      TickVolume = other.TickVolume;
    }
    if (other.askTickVolume_ != null) {
      if (askTickVolume_ == null) {
        AskTickVolume = new global::Quarevia.Decimal();
      }
      AskTickVolume.MergeFrom(other.AskTickVolume);
    }
    if (other.bidTickVolume_ != null) {
      if (bidTickVolume_ == null) {
        BidTickVolume = new global::Quarevia.Decimal();
      }
      BidTickVolume.MergeFrom(other.BidTickVolume);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 closes a group; returning leaves the closing tag to the caller that opened it.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unrecognised tags, including a known field number with an unexpected wire type, are
          // kept and written back later instead of being lost.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // ReadSInt64 undoes the zigzag mapping used when writing, so the raw varint 3 comes back
          // as -2.
          ScaledPrice = input.ReadSInt64();
          break;
        }
        case 16: {
          ScaledVolume = input.ReadUInt64();
          break;
        }
        case 26: {
          // A repeated field 3 in the input merges into the Decimal from its earlier occurrence
          // rather than replacing it; fields 4, 5, 7 and 8 below behave the same way.
          if (volume_ == null) {
            Volume = new global::Quarevia.Decimal();
          }
          input.ReadMessage(Volume);
          break;
        }
        case 34: {
          if (askVolume_ == null) {
            AskVolume = new global::Quarevia.Decimal();
          }
          input.ReadMessage(AskVolume);
          break;
        }
        case 42: {
          if (bidVolume_ == null) {
            BidVolume = new global::Quarevia.Decimal();
          }
          input.ReadMessage(BidVolume);
          break;
        }
        case 48: {
          TickVolume = input.ReadUInt32();
          break;
        }
        case 58: {
          if (askTickVolume_ == null) {
            AskTickVolume = new global::Quarevia.Decimal();
          }
          input.ReadMessage(AskTickVolume);
          break;
        }
        case 66: {
          if (bidTickVolume_ == null) {
            BidTickVolume = new global::Quarevia.Decimal();
          }
          input.ReadMessage(BidTickVolume);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
