/*
 * Represents one fill on a strategy leg as a protobuf message with a leg order id, a leg execution
 * id and a double quantity. The strings mark presence by being non-null and the quantity by bit 1
 * of _hasBits0. Reading enters through Parser or MergeFrom(CodedInputStream) and reaches
 * InternalMergeFrom. Writing goes through WriteTo to InternalWriteTo, with CalculateSize counting
 * the same bytes, and unrecognised tags are kept in _unknownFields and written back after the
 * known fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Strategy2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class StrategyLegFill : pb::IMessage<StrategyLegFill>, pb::IBufferMessage {
  private static readonly pb::MessageParser<StrategyLegFill> _parser = new pb::MessageParser<StrategyLegFill>(() => new StrategyLegFill());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Only bit 1 is used, and it marks qty as present.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<StrategyLegFill> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Strategy2.Strategy2Reflection.Descriptor.MessageTypes[4]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public StrategyLegFill() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copy constructor behind Clone. Every field is a string or a double, so copying them plus
  /// cloning the unknown fields gives an independent message.
  /// </summary>
  public StrategyLegFill(StrategyLegFill other) : this() {
    _hasBits0 = other._hasBits0;
    legOrderId_ = other.legOrderId_;
    legExecutionId_ = other.legExecutionId_;
    qty_ = other.qty_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public StrategyLegFill Clone() {
    return new StrategyLegFill(this);
  }

  /// <summary>Field number for the "leg_order_id" field.</summary>
  public const int LegOrderIdFieldNumber = 1;
  private readonly static string LegOrderIdDefaultValue = "";

  private string legOrderId_;
  public string LegOrderId {
    get { return legOrderId_ ?? LegOrderIdDefaultValue; }
    set {
      // Null throws; ClearLegOrderId is the way to unset. Assigning an empty string still marks
      // the field present and gets it written.
      legOrderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "leg_order_id" field is set</summary>
  public bool HasLegOrderId {
    get { return legOrderId_ != null; }
  }
  /// <summary>Clears the value of the "leg_order_id" field</summary>
  public void ClearLegOrderId() {
    legOrderId_ = null;
  }

  /// <summary>Field number for the "leg_execution_id" field.</summary>
  public const int LegExecutionIdFieldNumber = 2;
  private readonly static string LegExecutionIdDefaultValue = "";

  private string legExecutionId_;
  public string LegExecutionId {
    get { return legExecutionId_ ?? LegExecutionIdDefaultValue; }
    set {
      legExecutionId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "leg_execution_id" field is set</summary>
  public bool HasLegExecutionId {
    get { return legExecutionId_ != null; }
  }
  /// <summary>Clears the value of the "leg_execution_id" field</summary>
  public void ClearLegExecutionId() {
    legExecutionId_ = null;
  }

  /// <summary>Field number for the "qty" field.</summary>
  public const int QtyFieldNumber = 3;
  private readonly static double QtyDefaultValue = 0D;

  private double qty_;
  public double Qty {
    // An unset quantity reads as 0 even if qty_ holds an older value, which lets ClearQty reset
    // only the bit.
    get { if ((_hasBits0 & 1) != 0) { return qty_; } else { return QtyDefaultValue; } }
    set {
      _hasBits0 |= 1;
      qty_ = value;
    }
  }
  /// <summary>Gets whether the "qty" field is set</summary>
  public bool HasQty {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "qty" field</summary>
  public void ClearQty() {
    _hasBits0 &= ~1;
  }

  public override bool Equals(object other) {
    return Equals(other as StrategyLegFill);
  }

  public bool Equals(StrategyLegFill other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (LegOrderId != other.LegOrderId) return false;
    if (LegExecutionId != other.LegExecutionId) return false;
    // Compares the raw bit patterns rather than using ==, so NaN equals NaN and 0.0 differs from
    // -0.0. This keeps Equals consistent with the hash on the next method.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Qty, other.Qty)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasLegOrderId) hash ^= LegOrderId.GetHashCode();
    if (HasLegExecutionId) hash ^= LegExecutionId.GetHashCode();
    if (HasQty) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Qty);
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
  /// Fields go out in ascending number. Tags 10 and 18 are fields 1 and 2 as length-delimited
  /// strings, and 25 is field 3 with wire type 1 (3 &lt;&lt; 3 | 1), a fixed 64-bit value.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasLegOrderId) {
      output.WriteRawTag(10);
      output.WriteString(LegOrderId);
    }
    if (HasLegExecutionId) {
      output.WriteRawTag(18);
      output.WriteString(LegExecutionId);
    }
    if (HasQty) {
      output.WriteRawTag(25);
      output.WriteDouble(Qty);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasLegOrderId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(LegOrderId);
    }
    if (HasLegExecutionId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(LegExecutionId);
    }
    if (HasQty) {
      // One tag byte plus eight bytes for the fixed-width double, whatever its value.
      size += 1 + 8;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Copies only the fields set on other, so an unset qty on other leaves this one's qty alone; a
  /// null other does nothing.
  /// </summary>
  public void MergeFrom(StrategyLegFill other) {
    if (other == null) {
      return;
    }
    if (other.HasLegOrderId) {
      LegOrderId = other.LegOrderId;
    }
    if (other.HasLegExecutionId) {
      LegExecutionId = other.LegExecutionId;
    }
    if (other.HasQty) {
      Qty = other.Qty;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  /// <summary>
  /// Loops until ReadTag returns 0. The setters mark presence, so a qty of 0 read from the wire
  /// still counts as set, and unmatched tags go to _unknownFields.
  /// </summary>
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
        case 10: {
          LegOrderId = input.ReadString();
          break;
        }
        case 18: {
          LegExecutionId = input.ReadString();
          break;
        }
        case 25: {
          Qty = input.ReadDouble();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
