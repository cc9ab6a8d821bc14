/*
 * Wraps one optional double, initial_offset, as a protobuf message, and records whether it is set
 * in bit value 1 of _hasBits0. The field is read from wire tag 9 as a fixed 64-bit value and is
 * written back with that tag only when set. Its size is therefore always 9 bytes when present,
 * plus whatever unknown fields were kept. Equality and hashing compare the double by its bit
 * pattern rather than with numeric ==.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Strategy2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class SecondaryOrdersLimit : pb::IMessage<SecondaryOrdersLimit>, pb::IBufferMessage {
  /// <summary>
  /// A single shared parser whose factory creates an empty instance for ReadRawMessage to fill.
  /// </summary>
  private static readonly pb::MessageParser<SecondaryOrdersLimit> _parser = new pb::MessageParser<SecondaryOrdersLimit>(() => new SecondaryOrdersLimit());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit value 1 marks initial_offset as set, and ClearInitialOffset resets only that bit.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<SecondaryOrdersLimit> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Strategy2.Strategy2Reflection.Descriptor.MessageTypes[18]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public SecondaryOrdersLimit() {
    OnConstruction();
  }

  partial void OnConstruction();

  public SecondaryOrdersLimit(SecondaryOrdersLimit other) : this() {
    // Copying _hasBits0 keeps HasInitialOffset the same on the copy, and the unknown fields are
    // cloned rather than shared.
    _hasBits0 = other._hasBits0;
    initialOffset_ = other.initialOffset_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public SecondaryOrdersLimit Clone() {
    return new SecondaryOrdersLimit(this);
  }

  /// <summary>Field number for the "initial_offset" field.</summary>
  public const int InitialOffsetFieldNumber = 1;
  private readonly static double InitialOffsetDefaultValue = 0D;

  private double initialOffset_;
  public double InitialOffset {
    // When the bit is clear, the getter returns 0D, whatever is left in initialOffset_.
    get { if ((_hasBits0 & 1) != 0) { return initialOffset_; } else { return InitialOffsetDefaultValue; } }
    set {
      _hasBits0 |= 1;
      initialOffset_ = value;
    }
  }
  /// <summary>Gets whether the "initial_offset" field is set</summary>
  public bool HasInitialOffset {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "initial_offset" field</summary>
  public void ClearInitialOffset() {
    _hasBits0 &= ~1;
  }

  public override bool Equals(object other) {
    return Equals(other as SecondaryOrdersLimit);
  }

  public bool Equals(SecondaryOrdersLimit other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // The bitwise comparer treats two NaNs with identical bits as equal and treats 0.0 and -0.0 as
    // different, which plain == would not.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(InitialOffset, other.InitialOffset)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Hashing uses the same bitwise comparer, so values that Equals accepts produce the same hash.
    if (HasInitialOffset) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(InitialOffset);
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
    if (HasInitialOffset) {
      // Tag 9 is field 1 shifted left three bits, combined with wire type 1 (fixed 64-bit).
      output.WriteRawTag(9);
      output.WriteDouble(InitialOffset);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasInitialOffset) {
      // One tag byte plus eight bytes for the double. This is always 9, whatever the value.
      size += 1 + 8;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(SecondaryOrdersLimit other) {
    if (other == null) {
      return;
    }
    if (other.HasInitialOffset) {
      // Only an initial_offset that is set in other replaces this one.
      InitialOffset = other.InitialOffset;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 is an end-group marker, so parsing of this message stops and control returns to
    // the enclosing reader.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unrecognised tags are kept so that they survive a round trip.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 9: {
          // If tag 9 appears more than once, the last value read wins.
          InitialOffset = input.ReadDouble();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
