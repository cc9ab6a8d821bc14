#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Strategy2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class PriceShifting : pb::IMessage<PriceShifting>, pb::IBufferMessage {
  /// <summary>
  /// Shared parser whose factory makes an empty message for each parse; because it is static, every
  /// read of Parser returns this same instance.
  /// </summary>
  private static readonly pb::MessageParser<PriceShifting> _parser = new pb::MessageParser<PriceShifting>(() => new PriceShifting());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits: value 1 marks PriceStep as set and value 2 marks Uint32FilledQtyDelta; the
  /// Decimal field needs no bit because null already means absent.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<PriceShifting> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Looks up this message's descriptor by its position in the Strategy2Reflection file
    // descriptor; JSON formatting and reflection go through it.
    get { return global::Strategy2.Strategy2Reflection.Descriptor.MessageTypes[14]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public PriceShifting() {
    OnConstruction();
  }

  partial void OnConstruction();

  public PriceShifting(PriceShifting other) : this() {
    _hasBits0 = other._hasBits0;
    priceStep_ = other.priceStep_;
    uint32FilledQtyDelta_ = other.uint32FilledQtyDelta_;
    // The Decimal is cloned rather than shared, so later edits to either copy do not reach the
    // other; scalars and presence bits are plain value copies.
    filledQtyDelta_ = other.filledQtyDelta_ != null ? other.filledQtyDelta_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public PriceShifting Clone() {
    return new PriceShifting(this);
  }

  /// <summary>Field number for the "price_step" field.</summary>
  public const int PriceStepFieldNumber = 1;
  private readonly static int PriceStepDefaultValue = 0;

  private int priceStep_;
  public int PriceStep {
    // Returns the stored value only while bit 1 is set, so after ClearPriceStep the getter yields
    // 0 even though priceStep_ still holds the old number; the setter always marks the field
    // present, 0 included.
    get { if ((_hasBits0 & 1) != 0) { return priceStep_; } else { return PriceStepDefaultValue; } }
    set {
      _hasBits0 |= 1;
      priceStep_ = value;
    }
  }
  /// <summary>Gets whether the "price_step" field is set</summary>
  public bool HasPriceStep {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "price_step" field</summary>
  public void ClearPriceStep() {
    // Drops only the presence bit; the backing field keeps its value but the getter hides it.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "uint32_filled_qty_delta" field.</summary>
  public const int Uint32FilledQtyDeltaFieldNumber = 2;
  private readonly static uint Uint32FilledQtyDeltaDefaultValue = 0;

  private uint uint32FilledQtyDelta_;
  /// <summary>
  /// The obsolete field uses bit 2 the same way PriceStep uses bit 1, and it is still written,
  /// read, merged and compared like any other field.
  /// </summary>
  [global::System.ObsoleteAttribute]
  public uint Uint32FilledQtyDelta {
    get { if ((_hasBits0 & 2) != 0) { return uint32FilledQtyDelta_; } else { return Uint32FilledQtyDeltaDefaultValue; } }
    set {
      _hasBits0 |= 2;
      uint32FilledQtyDelta_ = value;
    }
  }
  /// <summary>Gets whether the "uint32_filled_qty_delta" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasUint32FilledQtyDelta {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "uint32_filled_qty_delta" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearUint32FilledQtyDelta() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "filled_qty_delta" field.</summary>
  public const int FilledQtyDeltaFieldNumber = 3;
  /// <summary>
  /// Message-typed field: presence means a non-null reference, and the setter stores the given
  /// instance without copying it.
  /// </summary>
  private global::Quarevia.Decimal filledQtyDelta_;
  public global::Quarevia.Decimal FilledQtyDelta {
    get { return filledQtyDelta_; }
    set {
      filledQtyDelta_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as PriceShifting);
  }

  public bool Equals(PriceShifting other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares through the getters, so an unset scalar reads as 0 here; object.Equals treats two
    // null Decimals as equal and otherwise calls the Decimal's own Equals.
    if (PriceStep != other.PriceStep) return false;
    if (Uint32FilledQtyDelta != other.Uint32FilledQtyDelta) return false;
    if (!object.Equals(FilledQtyDelta, other.FilledQtyDelta)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Only present scalars and a non-null Decimal are XOR-ed into a seed of 1, so an empty message
    // hashes to 1.
    if (HasPriceStep) hash ^= PriceStep.GetHashCode();
    if (HasUint32FilledQtyDelta) hash ^= Uint32FilledQtyDelta.GetHashCode();
    if (filledQtyDelta_ != null) hash ^= FilledQtyDelta.GetHashCode();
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
    if (HasPriceStep) {
      // Protobuf tags are the field number shifted left by three, or-ed with the wire type: field
      // 1 as a varint gives 1<<3|0 = 8.
      output.WriteRawTag(8);
      output.WriteInt32(PriceStep);
    }
    if (HasUint32FilledQtyDelta) {
      output.WriteRawTag(16);
      output.WriteUInt32(Uint32FilledQtyDelta);
    }
    if (filledQtyDelta_ != null) {
      // Field 3 is length-delimited (wire type 2), so its tag is 3<<3|2 = 26, and WriteMessage
      // puts the Decimal's length before its bytes.
      output.WriteRawTag(26);
      output.WriteMessage(FilledQtyDelta);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasPriceStep) {
      // One tag byte plus the varint length of the value; for example, PriceStep = 300 needs two
      // varint bytes and so 3 in all, while any negative int32 needs ten varint bytes and so 11.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(PriceStep);
    }
    if (HasUint32FilledQtyDelta) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Uint32FilledQtyDelta);
    }
    if (filledQtyDelta_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(FilledQtyDelta);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(PriceShifting other) {
    if (other == null) {
      return;
    }
    if (other.HasPriceStep) {
      PriceStep = other.PriceStep;
    }
    if (other.HasUint32FilledQtyDelta) {
      Uint32FilledQtyDelta = other.Uint32FilledQtyDelta;
    }
    // A present Decimal in the other message is merged into this message's Decimal, which is first
    // created empty if missing, instead of replacing the reference.
    if (other.filledQtyDelta_ != null) {
      if (filledQtyDelta_ == null) {
        FilledQtyDelta = new global::Quarevia.Decimal();
      }
      FilledQtyDelta.MergeFrom(other.FilledQtyDelta);
    }
    // Unknown fields from both messages are combined, so fields this class does not recognise
    // survive a merge.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or of the current length-limited message, which
    // ends the loop.
    while ((tag = input.ReadTag()) != 0) {
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Any tag not listed below, including a known field number arriving with another wire
          // type, is kept in _unknownFields and written back out unchanged.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          PriceStep = input.ReadInt32();
          break;
        }
        case 16: {
          Uint32FilledQtyDelta = input.ReadUInt32();
          break;
        }
        // A repeated field 3 merges into the Decimal already read instead of replacing it, which
        // is the protobuf rule for repeated message fields.
        case 26: {
          if (filledQtyDelta_ == null) {
            FilledQtyDelta = new global::Quarevia.Decimal();
          }
          input.ReadMessage(FilledQtyDelta);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
