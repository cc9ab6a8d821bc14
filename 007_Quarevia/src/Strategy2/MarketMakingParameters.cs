/*
 * Holds a protobuf message with an allocation percentage, three uint32 quantities marked obsolete
 * and three Quarevia.Decimal quantity sub-messages, and converts it to and from the protobuf wire
 * format. Scalar fields record presence in bits of _hasBits0, while each sub-message field counts
 * as present when its reference is non-null. Parsing enters through Parser or
 * MergeFrom(CodedInputStream), which route into InternalMergeFrom. Writing goes through WriteTo
 * into InternalWriteTo, and CalculateSize returns the byte count of that same output. Tags the
 * parser does not recognise are kept in _unknownFields and written back after the known fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Strategy2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class MarketMakingParameters : pb::IMessage<MarketMakingParameters>, pb::IBufferMessage {
  /// <summary>
  /// Shared parser whose factory builds an empty instance, which parsing then fills through
  /// InternalMergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<MarketMakingParameters> _parser = new pb::MessageParser<MarketMakingParameters>(() => new MarketMakingParameters());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence flags for the four scalar fields: bit 1 AllocationPercent, bit 2 Uint32VisibleQty,
  /// bit 4 Uint32MinVisibleQty, bit 8 Uint32NativeVisibleQty. A clear bit makes the getter return 0
  /// and keeps the field out of writing, sizing and hashing, even if the backing field still holds
  /// an older value.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<MarketMakingParameters> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Strategy2.Strategy2Reflection.Descriptor.MessageTypes[23]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public MarketMakingParameters() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copies the presence bits and raw backing values, including values hidden behind cleared bits.
  /// Each Decimal sub-message is cloned, so the copy and the source do not share a mutable child.
  /// </summary>
  public MarketMakingParameters(MarketMakingParameters other) : this() {
    _hasBits0 = other._hasBits0;
    allocationPercent_ = other.allocationPercent_;
    uint32VisibleQty_ = other.uint32VisibleQty_;
    uint32MinVisibleQty_ = other.uint32MinVisibleQty_;
    uint32NativeVisibleQty_ = other.uint32NativeVisibleQty_;
    visibleQty_ = other.visibleQty_ != null ? other.visibleQty_.Clone() : null;
    minVisibleQty_ = other.minVisibleQty_ != null ? other.minVisibleQty_.Clone() : null;
    nativeVisibleQty_ = other.nativeVisibleQty_ != null ? other.nativeVisibleQty_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public MarketMakingParameters Clone() {
    return new MarketMakingParameters(this);
  }

  /// <summary>Field number for the "allocation_percent" field.</summary>
  public const int AllocationPercentFieldNumber = 1;
  private readonly static double AllocationPercentDefaultValue = 0D;

  private double allocationPercent_;
  public double AllocationPercent {
    // An unset field reads as 0, so a caller that must tell "unset" apart from an explicit 0 needs
    // HasAllocationPercent.
    get { if ((_hasBits0 & 1) != 0) { return allocationPercent_; } else { return AllocationPercentDefaultValue; } }
    set {
      // Any assignment, even of 0, sets the presence bit, so the value is written on serialization
      // from then on.
      _hasBits0 |= 1;
      allocationPercent_ = value;
    }
  }
  /// <summary>Gets whether the "allocation_percent" field is set</summary>
  public bool HasAllocationPercent {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "allocation_percent" field</summary>
  public void ClearAllocationPercent() {
    // Only the bit is cleared; the old double stays in allocationPercent_ but the getter no longer
    // returns it.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "uint32_visible_qty" field.</summary>
  public const int Uint32VisibleQtyFieldNumber = 2;
  private readonly static uint Uint32VisibleQtyDefaultValue = 0;

  private uint uint32VisibleQty_;
  [global::System.ObsoleteAttribute]
  public uint Uint32VisibleQty {
    get { if ((_hasBits0 & 2) != 0) { return uint32VisibleQty_; } else { return Uint32VisibleQtyDefaultValue; } }
    set {
      _hasBits0 |= 2;
      uint32VisibleQty_ = value;
    }
  }
  /// <summary>Gets whether the "uint32_visible_qty" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasUint32VisibleQty {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "uint32_visible_qty" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearUint32VisibleQty() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "uint32_min_visible_qty" field.</summary>
  public const int Uint32MinVisibleQtyFieldNumber = 3;
  private readonly static uint Uint32MinVisibleQtyDefaultValue = 0;

  private uint uint32MinVisibleQty_;
  [global::System.ObsoleteAttribute]
  public uint Uint32MinVisibleQty {
    get { if ((_hasBits0 & 4) != 0) { return uint32MinVisibleQty_; } else { return Uint32MinVisibleQtyDefaultValue; } }
    set {
      _hasBits0 |= 4;
      uint32MinVisibleQty_ = value;
    }
  }
  /// <summary>Gets whether the "uint32_min_visible_qty" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasUint32MinVisibleQty {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "uint32_min_visible_qty" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearUint32MinVisibleQty() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "uint32_native_visible_qty" field.</summary>
  public const int Uint32NativeVisibleQtyFieldNumber = 4;
  private readonly static uint Uint32NativeVisibleQtyDefaultValue = 0;

  private uint uint32NativeVisibleQty_;
  [global::System.ObsoleteAttribute]
  public uint Uint32NativeVisibleQty {
    get { if ((_hasBits0 & 8) != 0) { return uint32NativeVisibleQty_; } else { return Uint32NativeVisibleQtyDefaultValue; } }
    set {
      _hasBits0 |= 8;
      uint32NativeVisibleQty_ = value;
    }
  }
  /// <summary>Gets whether the "uint32_native_visible_qty" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasUint32NativeVisibleQty {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "uint32_native_visible_qty" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearUint32NativeVisibleQty() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "visible_qty" field.</summary>
  public const int VisibleQtyFieldNumber = 5;
  /// <summary>
  /// Sub-message fields have no presence bit: null means absent, so assigning null clears the
  /// field. A non-null but empty Decimal still counts as present and is written.
  /// </summary>
  private global::Quarevia.Decimal visibleQty_;
  public global::Quarevia.Decimal VisibleQty {
    get { return visibleQty_; }
    set {
      visibleQty_ = value;
    }
  }

  /// <summary>Field number for the "min_visible_qty" field.</summary>
  public const int MinVisibleQtyFieldNumber = 6;
  private global::Quarevia.Decimal minVisibleQty_;
  public global::Quarevia.Decimal MinVisibleQty {
    get { return minVisibleQty_; }
    set {
      minVisibleQty_ = value;
    }
  }

  /// <summary>Field number for the "native_visible_qty" field.</summary>
  public const int NativeVisibleQtyFieldNumber = 7;
  private global::Quarevia.Decimal nativeVisibleQty_;
  public global::Quarevia.Decimal NativeVisibleQty {
    get { return nativeVisibleQty_; }
    set {
      nativeVisibleQty_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as MarketMakingParameters);
  }

  public bool Equals(MarketMakingParameters other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares raw bit patterns, so identical NaN payloads are equal while 0.0 and -0.0 are not.
    // Values are read through the getters, so an unset field equals one explicitly set to 0.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AllocationPercent, other.AllocationPercent)) return false;
    if (Uint32VisibleQty != other.Uint32VisibleQty) return false;
    if (Uint32MinVisibleQty != other.Uint32MinVisibleQty) return false;
    if (Uint32NativeVisibleQty != other.Uint32NativeVisibleQty) return false;
    // object.Equals treats two nulls as equal and otherwise defers to the Decimal message's own
    // Equals.
    if (!object.Equals(VisibleQty, other.VisibleQty)) return false;
    if (!object.Equals(MinVisibleQty, other.MinVisibleQty)) return false;
    if (!object.Equals(NativeVisibleQty, other.NativeVisibleQty)) return false;
    // Unknown fields take part in equality, so two messages that differ only in unrecognised tags
    // are unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    // Starts at 1 and XORs in only the fields that are present.
    int hash = 1;
    if (HasAllocationPercent) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AllocationPercent);
    if (HasUint32VisibleQty) hash ^= Uint32VisibleQty.GetHashCode();
    if (HasUint32MinVisibleQty) hash ^= Uint32MinVisibleQty.GetHashCode();
    if (HasUint32NativeVisibleQty) hash ^= Uint32NativeVisibleQty.GetHashCode();
    if (visibleQty_ != null) hash ^= VisibleQty.GetHashCode();
    if (minVisibleQty_ != null) hash ^= MinVisibleQty.GetHashCode();
    if (nativeVisibleQty_ != null) hash ^= NativeVisibleQty.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Delegates to InternalWriteTo through the stream's buffer writer.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  /// <summary>
  /// Writes present fields in ascending field number. Each value follows its tag, which is the
  /// field number shifted left by three, ORed with the wire type.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasAllocationPercent) {
      // Tag 9 = (1 << 3) | 1: field 1 with wire type 1, a fixed 64-bit value.
      output.WriteRawTag(9);
      output.WriteDouble(AllocationPercent);
    }
    if (HasUint32VisibleQty) {
      // Tag 16 = (2 << 3) | 0: field 2 as a varint. Tags 24 and 32 below follow the same rule for
      // fields 3 and 4.
      output.WriteRawTag(16);
      output.WriteUInt32(Uint32VisibleQty);
    }
    if (HasUint32MinVisibleQty) {
      output.WriteRawTag(24);
      output.WriteUInt32(Uint32MinVisibleQty);
    }
    if (HasUint32NativeVisibleQty) {
      output.WriteRawTag(32);
      output.WriteUInt32(Uint32NativeVisibleQty);
    }
    if (visibleQty_ != null) {
      // Tag 42 = (5 << 3) | 2: field 5 as a length-delimited embedded message. Tags 50 and 58 are
      // fields 6 and 7.
      output.WriteRawTag(42);
      output.WriteMessage(VisibleQty);
    }
    if (minVisibleQty_ != null) {
      output.WriteRawTag(50);
      output.WriteMessage(MinVisibleQty);
    }
    if (nativeVisibleQty_ != null) {
      output.WriteRawTag(58);
      output.WriteMessage(NativeVisibleQty);
    }
    if (_unknownFields != null) {
      // Unrecognised fields read earlier are written again after the known ones, so a round trip
      // keeps them.
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Must match InternalWriteTo field for field, because this count is used to size buffers and
  /// length prefixes for the written bytes.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (HasAllocationPercent) {
      // One tag byte plus eight bytes for the fixed-width double, whatever its value.
      size += 1 + 8;
    }
    if (HasUint32VisibleQty) {
      // One tag byte plus the varint length. For example, 100 takes 1 byte, 300 takes 2, and the
      // largest uint32 takes 5.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Uint32VisibleQty);
    }
    if (HasUint32MinVisibleQty) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Uint32MinVisibleQty);
    }
    if (HasUint32NativeVisibleQty) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Uint32NativeVisibleQty);
    }
    if (visibleQty_ != null) {
      // ComputeMessageSize includes the length prefix in front of the nested message's bytes.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(VisibleQty);
    }
    if (minVisibleQty_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(MinVisibleQty);
    }
    if (nativeVisibleQty_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(NativeVisibleQty);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Overlays other onto this message. Scalars set in other overwrite the current values, and unset
  /// ones leave them as they are. A null other is ignored.
  /// </summary>
  public void MergeFrom(MarketMakingParameters other) {
    if (other == null) {
      return;
    }
    if (other.HasAllocationPercent) {
      AllocationPercent = other.AllocationPercent;
    }
    if (other.HasUint32VisibleQty) {
      Uint32VisibleQty = other.Uint32VisibleQty;
    }
    if (other.HasUint32MinVisibleQty) {
      Uint32MinVisibleQty = other.Uint32MinVisibleQty;
    }
    if (other.HasUint32NativeVisibleQty) {
      Uint32NativeVisibleQty = other.Uint32NativeVisibleQty;
    }
    // Sub-messages are merged field by field rather than replaced, and an empty Decimal is created
    // first when this side has none.
    if (other.visibleQty_ != null) {
      if (visibleQty_ == null) {
        VisibleQty = new global::Quarevia.Decimal();
      }
      VisibleQty.MergeFrom(other.VisibleQty);
    }
    if (other.minVisibleQty_ != null) {
      if (minVisibleQty_ == null) {
        MinVisibleQty = new global::Quarevia.Decimal();
      }
      MinVisibleQty.MergeFrom(other.MinVisibleQty);
    }
    if (other.nativeVisibleQty_ != null) {
      if (nativeVisibleQty_ == null) {
        NativeVisibleQty = new global::Quarevia.Decimal();
      }
      NativeVisibleQty.MergeFrom(other.NativeVisibleQty);
    }
    // Unknown fields from both messages are combined.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  /// <summary>
  /// Reads tags until ReadTag returns 0 at the end of the input. A later occurrence of a scalar
  /// field overwrites the earlier value.
  /// </summary>
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // The low three bits of a tag are the wire type. Type 4 ends a group, so parsing stops and
    // control returns to the caller.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Any tag not listed below, including a known field number with an unexpected wire type,
          // is stored in _unknownFields instead of causing a failure.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 9: {
          AllocationPercent = input.ReadDouble();
          break;
        }
        case 16: {
          Uint32VisibleQty = input.ReadUInt32();
          break;
        }
        case 24: {
          Uint32MinVisibleQty = input.ReadUInt32();
          break;
        }
        case 32: {
          Uint32NativeVisibleQty = input.ReadUInt32();
          break;
        }
        case 42: {
          // A repeated tag 42 merges into the existing Decimal instead of replacing it, as
          // MergeFrom(MarketMakingParameters) does.
          if (visibleQty_ == null) {
            VisibleQty = new global::Quarevia.Decimal();
          }
          input.ReadMessage(VisibleQty);
          break;
        }
        case 50: {
          if (minVisibleQty_ == null) {
            MinVisibleQty = new global::Quarevia.Decimal();
          }
          input.ReadMessage(MinVisibleQty);
          break;
        }
        case 58: {
          if (nativeVisibleQty_ == null) {
            NativeVisibleQty = new global::Quarevia.Decimal();
          }
          input.ReadMessage(NativeVisibleQty);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
