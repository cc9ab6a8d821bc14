/*
 * Holds a protobuf message that pairs two optional unsigned codes, side and extended_side, with
 * their presence tracked in bits 1 and 2 of _hasBits0. Setters mark a field present and Clear
 * methods unmark it, and only present fields are hashed, merged and written. Writing runs from
 * WriteTo into InternalWriteTo, and reading runs from MergeFrom or Parser into InternalMergeFrom.
 * Fields the schema does not know are carried along in _unknownFields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metadata2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class AllowedExtendedSide : pb::IMessage<AllowedExtendedSide>, pb::IBufferMessage {
  private static readonly pb::MessageParser<AllowedExtendedSide> _parser = new pb::MessageParser<AllowedExtendedSide>(() => new AllowedExtendedSide());
  private pb::UnknownFieldSet _unknownFields;
  private int _hasBits0;
  public static pb::MessageParser<AllowedExtendedSide> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Fetches the schema by its position in the Metadata2 reflection descriptor's message list, so
    // the index has to match this message's place there.
    get { return global::Metadata2.Metadata2Reflection.Descriptor.MessageTypes[6]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public AllowedExtendedSide() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Carries over the presence bits together with both values, and clones the unknown fields so the
  /// copy does not share them.
  /// </summary>
  public AllowedExtendedSide(AllowedExtendedSide other) : this() {
    _hasBits0 = other._hasBits0;
    side_ = other.side_;
    extendedSide_ = other.extendedSide_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public AllowedExtendedSide Clone() {
    return new AllowedExtendedSide(this);
  }

  /// <summary>Field number for the "side" field.</summary>
  public const int SideFieldNumber = 1;
  private readonly static uint SideDefaultValue = 0;

  private uint side_;
  public uint Side {
    // An unset side reads as 0 even if side_ still holds an older value left by ClearSide.
    get { if ((_hasBits0 & 1) != 0) { return side_; } else { return SideDefaultValue; } }
    set {
      _hasBits0 |= 1;
      side_ = value;
    }
  }
  /// <summary>Gets whether the "side" field is set</summary>
  public bool HasSide {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "side" field</summary>
  public void ClearSide() {
    // Only bit 1 is cleared, so HasSide turns false and the field is skipped on write, hash and
    // merge.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "extended_side" field.</summary>
  public const int ExtendedSideFieldNumber = 2;
  private readonly static uint ExtendedSideDefaultValue = 0;

  private uint extendedSide_;
  public uint ExtendedSide {
    // Bit 2 guards this value; an unset extended side reads as 0.
    get { if ((_hasBits0 & 2) != 0) { return extendedSide_; } else { return ExtendedSideDefaultValue; } }
    set {
      _hasBits0 |= 2;
      extendedSide_ = value;
    }
  }
  /// <summary>Gets whether the "extended_side" field is set</summary>
  public bool HasExtendedSide {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "extended_side" field</summary>
  public void ClearExtendedSide() {
    _hasBits0 &= ~2;
  }

  public override bool Equals(object other) {
    return Equals(other as AllowedExtendedSide);
  }

  public bool Equals(AllowedExtendedSide other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Uses the getters, so presence does not count: an unset Side equals a Side set to 0.
    if (Side != other.Side) return false;
    if (ExtendedSide != other.ExtendedSide) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Only present fields are hashed. A present 0 hashes to 0 and leaves the XOR unchanged,
    // matching how Equals treats unset and 0 alike.
    if (HasSide) hash ^= Side.GetHashCode();
    if (HasExtendedSide) hash ^= ExtendedSide.GetHashCode();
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
  /// Field 1 uses tag 8 and field 2 tag 16, both wire type 0 (varint). Each is written only when
  /// its bit is set.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasSide) {
      output.WriteRawTag(8);
      output.WriteUInt32(Side);
    }
    if (HasExtendedSide) {
      output.WriteRawTag(16);
      output.WriteUInt32(ExtendedSide);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasSide) {
      // A Side of 5 costs one tag byte plus one value byte. Values of 128 or more need a second
      // value byte, for 3 in all.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Side);
    }
    if (HasExtendedSide) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ExtendedSide);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Takes only the fields present in other, so values here that other leaves unset are kept. A
  /// null other changes nothing.
  /// </summary>
  public void MergeFrom(AllowedExtendedSide other) {
    if (other == null) {
      return;
    }
    if (other.HasSide) {
      Side = other.Side;
    }
    if (other.HasExtendedSide) {
      ExtendedSide = other.ExtendedSide;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // Reads tags until ReadTag returns 0 at the end of the input. A repeated field keeps its last
    // value.
    while ((tag = input.ReadTag()) != 0) {
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Tags other than 8 and 16 are preserved in _unknownFields and written again by
          // InternalWriteTo.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          Side = input.ReadUInt32();
          break;
        }
        case 16: {
          ExtendedSide = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
