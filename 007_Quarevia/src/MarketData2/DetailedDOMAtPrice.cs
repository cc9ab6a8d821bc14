/*
 * Holds a protobuf message for one entry of DetailedDOM's price levels: an optional zigzag-encoded
 * 64-bit scaled price, an optional unsigned side, an optional snapshot flag and a repeated list of
 * DetailedDOMOrder entries. The optional fields carry presence bits in _hasBits0 and reach the
 * wire, the size count, merges and the hash only when set. The orders list has no presence and is
 * cloned, compared and appended on merge every time, while undeclared fields are kept as unknown.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MarketData2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class DetailedDOMAtPrice : pb::IMessage<DetailedDOMAtPrice>, pb::IBufferMessage {
  private static readonly pb::MessageParser<DetailedDOMAtPrice> _parser = new pb::MessageParser<DetailedDOMAtPrice>(() => new DetailedDOMAtPrice());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits: 1 for scaled_price, 2 for side, 4 for is_snapshot.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<DetailedDOMAtPrice> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::MarketData2.MarketData2Reflection.Descriptor.MessageTypes[10]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public DetailedDOMAtPrice() {
    OnConstruction();
  }

  partial void OnConstruction();

  public DetailedDOMAtPrice(DetailedDOMAtPrice other) : this() {
    _hasBits0 = other._hasBits0;
    // Copying the raw fields together with _hasBits0 keeps unset fields unset in the clone, even
    // when a stale value sits behind a cleared bit.
    scaledPrice_ = other.scaledPrice_;
    side_ = other.side_;
    isSnapshot_ = other.isSnapshot_;
    // A new orders list is built, so later changes to either message's Orders do not show in the
    // other's list.
    orders_ = other.orders_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public DetailedDOMAtPrice Clone() {
    return new DetailedDOMAtPrice(this);
  }

  /// <summary>Field number for the "scaled_price" field.</summary>
  public const int ScaledPriceFieldNumber = 1;
  private readonly static long ScaledPriceDefaultValue = 0L;

  private long scaledPrice_;
  public long ScaledPrice {
    // Unset returns 0L, the same as an explicit zero price; HasScaledPrice tells the two apart.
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
    // Only the presence bit is dropped; scaledPrice_ keeps its old value, hidden by the getter.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "side" field.</summary>
  public const int SideFieldNumber = 2;
  private readonly static uint SideDefaultValue = 0;

  private uint side_;
  public uint Side {
    // Side has no range check here; any uint is stored and written as given, and unset reads as 0.
    get { if ((_hasBits0 & 2) != 0) { return side_; } else { return SideDefaultValue; } }
    set {
      _hasBits0 |= 2;
      side_ = value;
    }
  }
  /// <summary>Gets whether the "side" field is set</summary>
  public bool HasSide {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "side" field</summary>
  public void ClearSide() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "is_snapshot" field.</summary>
  public const int IsSnapshotFieldNumber = 3;
  private readonly static bool IsSnapshotDefaultValue = false;

  private bool isSnapshot_;
  public bool IsSnapshot {
    get { if ((_hasBits0 & 4) != 0) { return isSnapshot_; } else { return IsSnapshotDefaultValue; } }
    set {
      _hasBits0 |= 4;
      isSnapshot_ = value;
    }
  }
  /// <summary>Gets whether the "is_snapshot" field is set</summary>
  public bool HasIsSnapshot {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "is_snapshot" field</summary>
  public void ClearIsSnapshot() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "orders" field.</summary>
  public const int OrdersFieldNumber = 4;
  /// <summary>
  /// Tag 34 is field 4, length-delimited ((4 &lt;&lt; 3) | 2); each order becomes one tagged,
  /// length-prefixed sub-message.
  /// </summary>
  private static readonly pb::FieldCodec<global::MarketData2.DetailedDOMOrder> _repeated_orders_codec
      = pb::FieldCodec.ForMessage(34, global::MarketData2.DetailedDOMOrder.Parser);
  private readonly pbc::RepeatedField<global::MarketData2.DetailedDOMOrder> orders_ = new pbc::RepeatedField<global::MarketData2.DetailedDOMOrder>();
  public pbc::RepeatedField<global::MarketData2.DetailedDOMOrder> Orders {
    get { return orders_; }
  }

  public override bool Equals(object other) {
    return Equals(other as DetailedDOMAtPrice);
  }

  public bool Equals(DetailedDOMAtPrice other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Scalars compare through their getters, so an unset field equals one set to its default
    // value.
    if (ScaledPrice != other.ScaledPrice) return false;
    if (Side != other.Side) return false;
    if (IsSnapshot != other.IsSnapshot) return false;
    if(!orders_.Equals(other.orders_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasScaledPrice) hash ^= ScaledPrice.GetHashCode();
    if (HasSide) hash ^= Side.GetHashCode();
    if (HasIsSnapshot) hash ^= IsSnapshot.GetHashCode();
    hash ^= orders_.GetHashCode();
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
      output.WriteRawTag(8);
      // Zigzag maps 0, -1, 1, -2 to 0, 1, 2, 3, so a small negative price stays short instead of
      // taking the ten bytes a plain negative 64-bit varint needs.
      output.WriteSInt64(ScaledPrice);
    }
    if (HasSide) {
      output.WriteRawTag(16);
      // Tag 16 is field 2 with varint wire type; side is unsigned, so no zigzag step is applied.
      output.WriteUInt32(Side);
    }
    if (HasIsSnapshot) {
      output.WriteRawTag(24);
      output.WriteBool(IsSnapshot);
    }
    orders_.WriteTo(ref output, _repeated_orders_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasScaledPrice) {
      // Example: ScaledPrice = -65 zigzags to 129, which needs two varint bytes, so the field adds
      // 1 + 2 = 3 bytes.
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(ScaledPrice);
    }
    if (HasSide) {
      // Side = 2 fits in one varint byte and adds 1 + 1 = 2; values of 128 and up need more bytes.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Side);
    }
    if (HasIsSnapshot) {
      size += 1 + 1;
    }
    size += orders_.CalculateSize(_repeated_orders_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(DetailedDOMAtPrice other) {
    if (other == null) {
      return;
    }
    if (other.HasScaledPrice) {
      ScaledPrice = other.ScaledPrice;
    }
    if (other.HasSide) {
      Side = other.Side;
    }
    if (other.HasIsSnapshot) {
      IsSnapshot = other.IsSnapshot;
    }
    // Orders from other are appended after existing ones, not matched or merged by position.
    orders_.Add(other.orders_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 is an end-group marker; returning stops reading this message there.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // Reading through the setter marks the field present; a repeated tag replaces the
          // earlier price.
          ScaledPrice = input.ReadSInt64();
          break;
        }
        case 16: {
          Side = input.ReadUInt32();
          break;
        }
        case 24: {
          IsSnapshot = input.ReadBool();
          break;
        }
        case 34: {
          // Each occurrence of tag 34 appends the order it carries, in wire order.
          orders_.AddEntriesFrom(ref input, _repeated_orders_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
