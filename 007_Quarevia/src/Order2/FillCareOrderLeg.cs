/*
 * Defines the protobuf message for one leg of a fill: a leg execution id, a node path, a fill
 * price and a fill quantity. It uses the same presence scheme as its parent order message: the
 * strings mark presence with null, fill_price with bit 1 of _hasBits0, and fill_qty with a null
 * reference. Field numbers run 1, 3, 4 and 5 with no field 2. node_path, though declared second,
 * is field 5 and so is written last.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Order2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class FillCareOrderLeg : pb::IMessage<FillCareOrderLeg>, pb::IBufferMessage {
  private static readonly pb::MessageParser<FillCareOrderLeg> _parser = new pb::MessageParser<FillCareOrderLeg>(() => new FillCareOrderLeg());
  private pb::UnknownFieldSet _unknownFields;
  private int _hasBits0;
  public static pb::MessageParser<FillCareOrderLeg> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Position 36 in the Order2 message list must match where this message is declared there.
    get { return global::Order2.Order2Reflection.Descriptor.MessageTypes[36]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public FillCareOrderLeg() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Strings are shared because they are immutable, and fill_qty is duplicated through its Clone.
  /// The presence bits are copied so that unset fields stay unset in the copy.
  /// </summary>
  public FillCareOrderLeg(FillCareOrderLeg other) : this() {
    _hasBits0 = other._hasBits0;
    legExecId_ = other.legExecId_;
    nodePath_ = other.nodePath_;
    fillPrice_ = other.fillPrice_;
    fillQty_ = other.fillQty_ != null ? other.fillQty_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public FillCareOrderLeg Clone() {
    return new FillCareOrderLeg(this);
  }

  /// <summary>Field number for the "leg_exec_id" field.</summary>
  public const int LegExecIdFieldNumber = 1;
  private readonly static string LegExecIdDefaultValue = "";

  private string legExecId_;
  public string LegExecId {
    // An unset id reads as the empty string; HasLegExecId distinguishes the two cases.
    get { return legExecId_ ?? LegExecIdDefaultValue; }
    set {
      legExecId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "leg_exec_id" field is set</summary>
  public bool HasLegExecId {
    get { return legExecId_ != null; }
  }
  /// <summary>Clears the value of the "leg_exec_id" field</summary>
  public void ClearLegExecId() {
    legExecId_ = null;
  }

  /// <summary>Field number for the "node_path" field.</summary>
  public const int NodePathFieldNumber = 5;
  private readonly static string NodePathDefaultValue = "";

  private string nodePath_;
  public string NodePath {
    get { return nodePath_ ?? NodePathDefaultValue; }
    set {
      // Null is refused by throwing, so ClearNodePath is the way to unset the field.
      nodePath_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "node_path" field is set</summary>
  public bool HasNodePath {
    get { return nodePath_ != null; }
  }
  /// <summary>Clears the value of the "node_path" field</summary>
  public void ClearNodePath() {
    nodePath_ = null;
  }

  /// <summary>Field number for the "fill_price" field.</summary>
  public const int FillPriceFieldNumber = 3;
  private readonly static double FillPriceDefaultValue = 0D;

  private double fillPrice_;
  public double FillPrice {
    // Returns 0 unless bit 1 is set. ClearFillPrice below only drops the bit, so an older value
    // can remain in fillPrice_ without being seen.
    get { if ((_hasBits0 & 1) != 0) { return fillPrice_; } else { return FillPriceDefaultValue; } }
    set {
      _hasBits0 |= 1;
      fillPrice_ = value;
    }
  }
  /// <summary>Gets whether the "fill_price" field is set</summary>
  public bool HasFillPrice {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "fill_price" field</summary>
  public void ClearFillPrice() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "fill_qty" field.</summary>
  public const int FillQtyFieldNumber = 4;
  /// <summary>
  /// Null means absent, and the getter hands back null, not an empty instance.
  /// </summary>
  private global::Quarevia.Decimal fillQty_;
  public global::Quarevia.Decimal FillQty {
    get { return fillQty_; }
    set {
      fillQty_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as FillCareOrderLeg);
  }

  /// <summary>
  /// Compares field by field through the getters, so an unset node path and an explicitly empty one
  /// compare equal. The price is compared by bit pattern.
  /// </summary>
  public bool Equals(FillCareOrderLeg other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (LegExecId != other.LegExecId) return false;
    if (NodePath != other.NodePath) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(FillPrice, other.FillPrice)) return false;
    if (!object.Equals(FillQty, other.FillQty)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    // Only set fields contribute, each XORed into a start value of 1.
    int hash = 1;
    if (HasLegExecId) hash ^= LegExecId.GetHashCode();
    if (HasNodePath) hash ^= NodePath.GetHashCode();
    if (HasFillPrice) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(FillPrice);
    if (fillQty_ != null) hash ^= FillQty.GetHashCode();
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

  /// <summary>
  /// Emits fields in field-number order: leg_exec_id (tag 10 = 1*8+2), fill_price (25 = 3*8+1),
  /// fill_qty (34 = 4*8+2), then node_path (42 = 5*8+2), then any unknown fields.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasLegExecId) {
      output.WriteRawTag(10);
      output.WriteString(LegExecId);
    }
    if (HasFillPrice) {
      output.WriteRawTag(25);
      output.WriteDouble(FillPrice);
    }
    if (fillQty_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(FillQty);
    }
    if (HasNodePath) {
      output.WriteRawTag(42);
      output.WriteString(NodePath);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Sums the same pieces that InternalWriteTo writes, in a different order that does not change
  /// the total. A set price costs 1 tag byte + 8 = 9 bytes.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (HasLegExecId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(LegExecId);
    }
    if (HasNodePath) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(NodePath);
    }
    if (HasFillPrice) {
      size += 1 + 8;
    }
    if (fillQty_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(FillQty);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Overwrites this message's strings and price with any that other has set. fill_qty is merged
  /// into a local instance, created first if needed. A null other is ignored.
  /// </summary>
  public void MergeFrom(FillCareOrderLeg other) {
    if (other == null) {
      return;
    }
    if (other.HasLegExecId) {
      LegExecId = other.LegExecId;
    }
    if (other.HasNodePath) {
      NodePath = other.NodePath;
    }
    if (other.HasFillPrice) {
      FillPrice = other.FillPrice;
    }
    if (other.fillQty_ != null) {
      if (fillQty_ == null) {
        FillQty = new global::Quarevia.Decimal();
      }
      FillQty.MergeFrom(other.FillQty);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // Loops until ReadTag yields 0. When this leg is read as an entry of the parent's list, that
    // happens at the entry's length limit.
    while ((tag = input.ReadTag()) != 0) {
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Tag 18 (field 2) has no case and lands here, as does any other unrecognised tag, so it
          // is kept for rewriting.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          LegExecId = input.ReadString();
          break;
        }
        case 25: {
          FillPrice = input.ReadDouble();
          break;
        }
        case 34: {
          // A repeated tag 34 merges into the existing quantity rather than replacing it.
          if (fillQty_ == null) {
            FillQty = new global::Quarevia.Decimal();
          }
          input.ReadMessage(FillQty);
          break;
        }
        case 42: {
          NodePath = input.ReadString();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
