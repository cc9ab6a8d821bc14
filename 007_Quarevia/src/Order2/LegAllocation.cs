/*
 * Holds one leg allocation record as a protobuf message and converts it to and from wire format.
 * Presence is tracked in three ways. ContractId, Price, Side and LegAllocId use bits of _hasBits0,
 * TradeMatchId is present when its backing field is non-null, and Qty is present when its
 * reference is non-null. Getters fall back to defaults when a field is unset. InternalWriteTo,
 * CalculateSize and GetHashCode all use the same presence checks, so only set fields are written,
 * counted and hashed. Unrecognized tags met while parsing stay in _unknownFields and are written
 * back after the known fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Order2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class LegAllocation : pb::IMessage<LegAllocation>, pb::IBufferMessage {
  /// <summary>
  /// One shared parser builds each message through the parameterless constructor and then fills it
  /// by merging the input into it.
  /// </summary>
  private static readonly pb::MessageParser<LegAllocation> _parser = new pb::MessageParser<LegAllocation>(() => new LegAllocation());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits are 1 for ContractId, 2 for Price, 4 for Side and 8 for LegAllocId. Setters
  /// raise a bit and Clear methods drop it. The stored value stays in place but is hidden by the
  /// getter while the bit is off.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<LegAllocation> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // The descriptor is found by its position 32 in Order2Reflection's message list.
    get { return global::Order2.Order2Reflection.Descriptor.MessageTypes[32]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public LegAllocation() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Presence bits and values are copied. Qty gets its own clone, so later edits to one copy's Qty
  /// don't reach the other. Strings are immutable and can be shared.
  /// </summary>
  public LegAllocation(LegAllocation other) : this() {
    _hasBits0 = other._hasBits0;
    contractId_ = other.contractId_;
    qty_ = other.qty_ != null ? other.qty_.Clone() : null;
    price_ = other.price_;
    side_ = other.side_;
    legAllocId_ = other.legAllocId_;
    tradeMatchId_ = other.tradeMatchId_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public LegAllocation Clone() {
    return new LegAllocation(this);
  }

  /// <summary>Field number for the "contract_id" field.</summary>
  public const int ContractIdFieldNumber = 1;
  private readonly static uint ContractIdDefaultValue = 0;

  private uint contractId_;
  public uint ContractId {
    get { if ((_hasBits0 & 1) != 0) { return contractId_; } else { return ContractIdDefaultValue; } }
    set {
      _hasBits0 |= 1;
      contractId_ = value;
    }
  }
  /// <summary>Gets whether the "contract_id" field is set</summary>
  public bool HasContractId {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "contract_id" field</summary>
  public void ClearContractId() {
    // Only the bit is dropped. contractId_ keeps its old value, but the getter returns 0 until the
    // next set.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "qty" field.</summary>
  public const int QtyFieldNumber = 2;
  /// <summary>
  /// Qty has no presence bit: null means unset, and assigning null clears it.
  /// </summary>
  private global::Quarevia.Decimal qty_;
  public global::Quarevia.Decimal Qty {
    get { return qty_; }
    set {
      qty_ = value;
    }
  }

  /// <summary>Field number for the "price" field.</summary>
  public const int PriceFieldNumber = 3;
  private readonly static double PriceDefaultValue = 0D;

  private double price_;
  public double Price {
    get { if ((_hasBits0 & 2) != 0) { return price_; } else { return PriceDefaultValue; } }
    set {
      _hasBits0 |= 2;
      price_ = value;
    }
  }
  /// <summary>Gets whether the "price" field is set</summary>
  public bool HasPrice {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "price" field</summary>
  public void ClearPrice() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "side" field.</summary>
  public const int SideFieldNumber = 4;
  private readonly static uint SideDefaultValue = 0;

  private uint side_;
  public uint Side {
    get { if ((_hasBits0 & 4) != 0) { return side_; } else { return SideDefaultValue; } }
    set {
      _hasBits0 |= 4;
      side_ = value;
    }
  }
  /// <summary>Gets whether the "side" field is set</summary>
  public bool HasSide {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "side" field</summary>
  public void ClearSide() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "leg_alloc_id" field.</summary>
  public const int LegAllocIdFieldNumber = 5;
  private readonly static long LegAllocIdDefaultValue = 0L;

  private long legAllocId_;
  public long LegAllocId {
    get { if ((_hasBits0 & 8) != 0) { return legAllocId_; } else { return LegAllocIdDefaultValue; } }
    set {
      _hasBits0 |= 8;
      legAllocId_ = value;
    }
  }
  /// <summary>Gets whether the "leg_alloc_id" field is set</summary>
  public bool HasLegAllocId {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "leg_alloc_id" field</summary>
  public void ClearLegAllocId() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "trade_match_id" field.</summary>
  public const int TradeMatchIdFieldNumber = 6;
  private readonly static string TradeMatchIdDefaultValue = "";

  private string tradeMatchId_;
  public string TradeMatchId {
    // An unset value reads as an empty string. HasTradeMatchId tells that apart from an explicitly
    // set empty string.
    get { return tradeMatchId_ ?? TradeMatchIdDefaultValue; }
    set {
      // Null is refused here, so ClearTradeMatchId is the only way to unset the field.
      tradeMatchId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "trade_match_id" field is set</summary>
  public bool HasTradeMatchId {
    get { return tradeMatchId_ != null; }
  }
  /// <summary>Clears the value of the "trade_match_id" field</summary>
  public void ClearTradeMatchId() {
    tradeMatchId_ = null;
  }

  public override bool Equals(object other) {
    return Equals(other as LegAllocation);
  }

  public bool Equals(LegAllocation other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Fields are compared through the getters, so an unset scalar and one set to its default value
    // compare equal.
    if (ContractId != other.ContractId) return false;
    if (!object.Equals(Qty, other.Qty)) return false;
    // Price is compared by bit pattern: a NaN equals an identical NaN, while 0.0 and -0.0 are
    // unequal.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Price, other.Price)) return false;
    if (Side != other.Side) return false;
    if (LegAllocId != other.LegAllocId) return false;
    if (TradeMatchId != other.TradeMatchId) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // The hash starts at 1 and XORs in only the fields that are present.
    if (HasContractId) hash ^= ContractId.GetHashCode();
    if (qty_ != null) hash ^= Qty.GetHashCode();
    if (HasPrice) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Price);
    if (HasSide) hash ^= Side.GetHashCode();
    if (HasLegAllocId) hash ^= LegAllocId.GetHashCode();
    if (HasTradeMatchId) hash ^= TradeMatchId.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    // The output stream calls back into InternalWriteTo below to write the fields.
    output.WriteRawMessage(this);
  }

  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasContractId) {
      // Each tag is field number times 8 plus wire type. ContractId is field 1 as a varint, giving
      // 8. Qty gives 2*8+2=18 (length-delimited), Price gives 3*8+1=25 (fixed 64-bit), Side 32,
      // LegAllocId 40 and TradeMatchId 6*8+2=50.
      output.WriteRawTag(8);
      output.WriteUInt32(ContractId);
    }
    if (qty_ != null) {
      output.WriteRawTag(18);
      output.WriteMessage(Qty);
    }
    if (HasPrice) {
      output.WriteRawTag(25);
      output.WriteDouble(Price);
    }
    if (HasSide) {
      output.WriteRawTag(32);
      output.WriteUInt32(Side);
    }
    if (HasLegAllocId) {
      output.WriteRawTag(40);
      // ZigZag encoding keeps small negative ids short: -1 is encoded as 1 and takes one byte.
      output.WriteSInt64(LegAllocId);
    }
    if (HasTradeMatchId) {
      output.WriteRawTag(50);
      output.WriteString(TradeMatchId);
    }
    // Unknown fields are written last, after every known field.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasContractId) {
      // Each field costs one tag byte, since every tag here is below 128, plus the value's varint
      // length. For example, ContractId 300 needs 2 bytes, so 3 in total.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ContractId);
    }
    if (qty_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Qty);
    }
    if (HasPrice) {
      // A double always takes 8 bytes after its 1-byte tag.
      size += 1 + 8;
    }
    if (HasSide) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Side);
    }
    if (HasLegAllocId) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(LegAllocId);
    }
    if (HasTradeMatchId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(TradeMatchId);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Each field set in other overwrites the one here, while fields unset in other leave these
  /// untouched. A null other changes nothing.
  /// </summary>
  public void MergeFrom(LegAllocation other) {
    if (other == null) {
      return;
    }
    if (other.HasContractId) {
      ContractId = other.ContractId;
    }
    // Qty is merged field by field into the existing Decimal, or into a fresh one, instead of
    // being replaced by other's instance.
    if (other.qty_ != null) {
      if (qty_ == null) {
        Qty = new global::Quarevia.Decimal();
      }
      Qty.MergeFrom(other.Qty);
    }
    if (other.HasPrice) {
      Price = other.Price;
    }
    if (other.HasSide) {
      Side = other.Side;
    }
    if (other.HasLegAllocId) {
      LegAllocId = other.LegAllocId;
    }
    if (other.HasTradeMatchId) {
      TradeMatchId = other.TradeMatchId;
    }
    // Unknown fields from both messages are combined rather than replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of this message's data, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Any tag not listed is kept in _unknownFields and written back by InternalWriteTo. This
          // includes a known field number that arrives with a different wire type.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          ContractId = input.ReadUInt32();
          break;
        }
        case 18: {
          // A repeated Qty occurrence in the input merges into the Decimal already read, instead
          // of replacing it.
          if (qty_ == null) {
            Qty = new global::Quarevia.Decimal();
          }
          input.ReadMessage(Qty);
          break;
        }
        case 25: {
          Price = input.ReadDouble();
          break;
        }
        case 32: {
          Side = input.ReadUInt32();
          break;
        }
        case 40: {
          LegAllocId = input.ReadSInt64();
          break;
        }
        case 50: {
          TradeMatchId = input.ReadString();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
