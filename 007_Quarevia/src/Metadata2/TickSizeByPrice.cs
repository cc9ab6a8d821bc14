/*
 * Holds three optional doubles, tick size, tick value and boundary price, and implements the
 * protobuf message contract for them. Each field's presence is one bit of _hasBits0, so a field
 * set to 0 differs from an unset one even though both read as 0. Equality and hashing use the
 * library's bitwise double comparer. A present field always takes nine bytes on the wire. Parsing
 * and both merges go through the property setters, which set the presence bits.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metadata2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class TickSizeByPrice : pb::IMessage<TickSizeByPrice>, pb::IBufferMessage {
  /// <summary>
  /// One shared parser; its factory builds an empty message that parsing then fills.
  /// </summary>
  private static readonly pb::MessageParser<TickSizeByPrice> _parser = new pb::MessageParser<TickSizeByPrice>(() => new TickSizeByPrice());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 1 is tick_size, 2 is tick_value and 4 is boundary_price; a set bit means the field is
  /// present.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<TickSizeByPrice> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Returns the message at index 4 of the Metadata2 file descriptor's message list.
    get { return global::Metadata2.Metadata2Reflection.Descriptor.MessageTypes[4]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public TickSizeByPrice() {
    OnConstruction();
  }

  partial void OnConstruction();

  public TickSizeByPrice(TickSizeByPrice other) : this() {
    // The bits are copied together with the values, so the copy keeps the same presence.
    _hasBits0 = other._hasBits0;
    tickSize_ = other.tickSize_;
    tickValue_ = other.tickValue_;
    boundaryPrice_ = other.boundaryPrice_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public TickSizeByPrice Clone() {
    return new TickSizeByPrice(this);
  }

  /// <summary>Field number for the "tick_size" field.</summary>
  public const int TickSizeFieldNumber = 1;
  private readonly static double TickSizeDefaultValue = 0D;

  private double tickSize_;
  public double TickSize {
    // With bit 1 clear, the getter ignores tickSize_, so a value left behind by ClearTickSize is
    // never returned.
    get { if ((_hasBits0 & 1) != 0) { return tickSize_; } else { return TickSizeDefaultValue; } }
    set {
      _hasBits0 |= 1;
      // Sets the bit even for 0, so an explicit zero is written to the wire.
      tickSize_ = value;
    }
  }
  /// <summary>Gets whether the "tick_size" field is set</summary>
  public bool HasTickSize {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "tick_size" field</summary>
  public void ClearTickSize() {
    // ~1 keeps the other two bits; the stored double stays in place but hidden.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "tick_value" field.</summary>
  public const int TickValueFieldNumber = 2;
  private readonly static double TickValueDefaultValue = 0D;

  private double tickValue_;
  public double TickValue {
    get { if ((_hasBits0 & 2) != 0) { return tickValue_; } else { return TickValueDefaultValue; } }
    set {
      _hasBits0 |= 2;
      tickValue_ = value;
    }
  }
  /// <summary>Gets whether the "tick_value" field is set</summary>
  public bool HasTickValue {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "tick_value" field</summary>
  public void ClearTickValue() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "boundary_price" field.</summary>
  public const int BoundaryPriceFieldNumber = 3;
  private readonly static double BoundaryPriceDefaultValue = 0D;

  private double boundaryPrice_;
  public double BoundaryPrice {
    get { if ((_hasBits0 & 4) != 0) { return boundaryPrice_; } else { return BoundaryPriceDefaultValue; } }
    set {
      _hasBits0 |= 4;
      boundaryPrice_ = value;
    }
  }
  /// <summary>Gets whether the "boundary_price" field is set</summary>
  public bool HasBoundaryPrice {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "boundary_price" field</summary>
  public void ClearBoundaryPrice() {
    _hasBits0 &= ~4;
  }

  public override bool Equals(object other) {
    return Equals(other as TickSizeByPrice);
  }

  public bool Equals(TickSizeByPrice other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Doubles are compared by bit pattern, so a NaN equals a NaN with the same bits while 0.0 and
    // -0.0 differ; an unset field compares as 0.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(TickSize, other.TickSize)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(TickValue, other.TickValue)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(BoundaryPrice, other.BoundaryPrice)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Hashes with the same bitwise comparer so that it agrees with Equals, and only present fields
    // are mixed in.
    if (HasTickSize) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(TickSize);
    if (HasTickValue) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(TickValue);
    if (HasBoundaryPrice) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(BoundaryPrice);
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
    if (HasTickSize) {
      // Tag 9 is (1 << 3) | 1, field 1 with wire type 1, a fixed 64-bit little-endian value; tags
      // 17 and 25 are fields 2 and 3 in the same form.
      output.WriteRawTag(9);
      output.WriteDouble(TickSize);
    }
    if (HasTickValue) {
      output.WriteRawTag(17);
      output.WriteDouble(TickValue);
    }
    if (HasBoundaryPrice) {
      output.WriteRawTag(25);
      output.WriteDouble(BoundaryPrice);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasTickSize) {
      // One tag byte plus eight value bytes; with all three fields set and no unknown fields, the
      // size is 3 × 9 = 27.
      size += 1 + 8;
    }
    if (HasTickValue) {
      size += 1 + 8;
    }
    if (HasBoundaryPrice) {
      size += 1 + 8;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// A null source leaves this message unchanged.
  /// </summary>
  public void MergeFrom(TickSizeByPrice other) {
    if (other == null) {
      return;
    }
    // Each double is copied only when present on the other message, so unset fields there never
    // reset values here.
    if (other.HasTickSize) {
      TickSize = other.TickSize;
    }
    if (other.HasTickValue) {
      TickValue = other.TickValue;
    }
    if (other.HasBoundaryPrice) {
      BoundaryPrice = other.BoundaryPrice;
    }
    // Unknown fields from the other message are combined with this message's own.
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
          // Tags not listed below are kept in _unknownFields and written back out unchanged.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 9: {
          // A repeated field overwrites, so the last value on the wire wins, and the setter marks
          // it present.
          TickSize = input.ReadDouble();
          break;
        }
        case 17: {
          TickValue = input.ReadDouble();
          break;
        }
        case 25: {
          BoundaryPrice = input.ReadDouble();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
