/*
 * Holds one protobuf message with an optional signed hang id, an optional unsigned quantity marked
 * Obsolete, an optional nested Quarevia.Decimal quantity and a list of order id strings. The
 * _hasBits0 bitmask tracks whether each of the two scalars is present. The nested quantity counts
 * as present when it is non-null, and the list is always there, though it may be empty. Writing
 * runs from WriteTo into InternalWriteTo, and CalculateSize supplies the byte count. Parsing runs
 * from Parser or MergeFrom into InternalMergeFrom, which maps each wire tag back to a field.
 * Warning 0612 is suppressed so the class can use its own obsolete members without build warnings.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Strategy2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class SyntheticHang : pb::IMessage<SyntheticHang>, pb::IBufferMessage {
  private static readonly pb::MessageParser<SyntheticHang> _parser = new pb::MessageParser<SyntheticHang>(() => new SyntheticHang());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 1 marks HangId as set and bit 2 marks Uint32HungQty. The Clear methods drop only the bit,
  /// so the old value stays in the field while the getters return the default.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<SyntheticHang> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Strategy2.Strategy2Reflection.Descriptor.MessageTypes[5]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public SyntheticHang() {
    OnConstruction();
  }

  partial void OnConstruction();

  public SyntheticHang(SyntheticHang other) : this() {
    // The presence bits are copied along with the raw values, so a cleared field stays cleared in
    // the copy. The list is cloned into a new RepeatedField, and the nested quantity is copied
    // through its own Clone.
    _hasBits0 = other._hasBits0;
    hangId_ = other.hangId_;
    uint32HungQty_ = other.uint32HungQty_;
    hungQty_ = other.hungQty_ != null ? other.hungQty_.Clone() : null;
    orderIds_ = other.orderIds_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public SyntheticHang Clone() {
    return new SyntheticHang(this);
  }

  /// <summary>Field number for the "hang_id" field.</summary>
  public const int HangIdFieldNumber = 1;
  private readonly static int HangIdDefaultValue = 0;

  private int hangId_;
  public int HangId {
    // Assigning 0 still sets bit 1, so HasHangId becomes true and the field is written, even
    // though the getter returns 0 either way.
    get { if ((_hasBits0 & 1) != 0) { return hangId_; } else { return HangIdDefaultValue; } }
    set {
      _hasBits0 |= 1;
      hangId_ = value;
    }
  }
  /// <summary>Gets whether the "hang_id" field is set</summary>
  public bool HasHangId {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "hang_id" field</summary>
  public void ClearHangId() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "uint32_hung_qty" field.</summary>
  public const int Uint32HungQtyFieldNumber = 2;
  private readonly static uint Uint32HungQtyDefaultValue = 0;

  private uint uint32HungQty_;
  [global::System.ObsoleteAttribute]
  public uint Uint32HungQty {
    get { if ((_hasBits0 & 2) != 0) { return uint32HungQty_; } else { return Uint32HungQtyDefaultValue; } }
    set {
      _hasBits0 |= 2;
      uint32HungQty_ = value;
    }
  }
  /// <summary>Gets whether the "uint32_hung_qty" field is set</summary>
  [global::System.ObsoleteAttribute]
  public bool HasUint32HungQty {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "uint32_hung_qty" field</summary>
  [global::System.ObsoleteAttribute]
  public void ClearUint32HungQty() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "hung_qty" field.</summary>
  public const int HungQtyFieldNumber = 4;
  private global::Quarevia.Decimal hungQty_;
  public global::Quarevia.Decimal HungQty {
    // There is no null check here. Assigning null removes the quantity, and writing, sizing and
    // hashing then skip it.
    get { return hungQty_; }
    set {
      hungQty_ = value;
    }
  }

  /// <summary>Field number for the "order_ids" field.</summary>
  public const int OrderIdsFieldNumber = 3;
  /// <summary>
  /// Tag 26 is field 3 with wire type 2 (3 &lt;&lt; 3 | 2), so each list element is written as its
  /// own length-prefixed string.
  /// </summary>
  private static readonly pb::FieldCodec<string> _repeated_orderIds_codec
      = pb::FieldCodec.ForString(26);
  private readonly pbc::RepeatedField<string> orderIds_ = new pbc::RepeatedField<string>();
  public pbc::RepeatedField<string> OrderIds {
    get { return orderIds_; }
  }

  public override bool Equals(object other) {
    return Equals(other as SyntheticHang);
  }

  public bool Equals(SyntheticHang other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (HangId != other.HangId) return false;
    if (Uint32HungQty != other.Uint32HungQty) return false;
    if (!object.Equals(HungQty, other.HungQty)) return false;
    // Scalars are compared through their getters, so an unset HangId equals one explicitly set to
    // 0. The two lists must match element by element and in order.
    if(!orderIds_.Equals(other.orderIds_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasHangId) hash ^= HangId.GetHashCode();
    if (HasUint32HungQty) hash ^= Uint32HungQty.GetHashCode();
    if (hungQty_ != null) hash ^= HungQty.GetHashCode();
    hash ^= orderIds_.GetHashCode();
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
  /// Fields are written in field-number order, so the list (field 3) goes out before HungQty (field
  /// 4), even though HungQty is declared first. Tags 8 and 16 are fields 1 and 2 with the varint
  /// wire type.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasHangId) {
      output.WriteRawTag(8);
      output.WriteSInt32(HangId);
    }
    if (HasUint32HungQty) {
      output.WriteRawTag(16);
      output.WriteUInt32(Uint32HungQty);
    }
    orderIds_.WriteTo(ref output, _repeated_orderIds_codec);
    if (hungQty_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(HungQty);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasHangId) {
      // Each tag costs one byte because every field number here is below 16. Zigzag encoding turns
      // HangId = -3 into 5, so that field adds 1 + 1 = 2 bytes.
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(HangId);
    }
    if (HasUint32HungQty) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Uint32HungQty);
    }
    if (hungQty_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(HungQty);
    }
    size += orderIds_.CalculateSize(_repeated_orderIds_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(SyntheticHang other) {
    if (other == null) {
      return;
    }
    if (other.HasHangId) {
      HangId = other.HangId;
    }
    if (other.HasUint32HungQty) {
      Uint32HungQty = other.Uint32HungQty;
    }
    if (other.hungQty_ != null) {
      if (hungQty_ == null) {
        HungQty = new global::Quarevia.Decimal();
      }
      // The incoming quantity is merged into the existing one, and an empty one is created first
      // if needed. The scalars above are overwritten only when they are set in other. The list
      // below is appended, so ["a"] merged with ["b"] gives ["a","b"].
      HungQty.MergeFrom(other.HungQty);
    }
    orderIds_.Add(other.orderIds_);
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
          // Any tag not listed below is kept in _unknownFields and written back out after the
          // known fields. This includes a known field number that arrives with a different wire
          // type.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          HangId = input.ReadSInt32();
          break;
        }
        case 16: {
          Uint32HungQty = input.ReadUInt32();
          break;
        }
        case 26: {
          orderIds_.AddEntriesFrom(ref input, _repeated_orderIds_codec);
          break;
        }
        case 34: {
          // A second occurrence of tag 34 merges into the quantity already read instead of
          // replacing it.
          if (hungQty_ == null) {
            HungQty = new global::Quarevia.Decimal();
          }
          input.ReadMessage(HungQty);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
