/*
 * Carries two optional settings as a protocol buffer message: an unsigned continuation type and an
 * equalize flag, with presence held in bits 1 and 2 of one mask. InternalMergeFrom reads tags 8
 * and 16 into them and files every other tag under unknown fields. InternalWriteTo writes the
 * present fields back, followed by the unknown ones, and CalculateSize must return that same byte
 * count. The nested enum lists numbers the type can hold, but the property itself is a plain uint.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Historical2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class ContinuationParameters : pb::IMessage<ContinuationParameters>, pb::IBufferMessage {
  private static readonly pb::MessageParser<ContinuationParameters> _parser = new pb::MessageParser<ContinuationParameters>(() => new ContinuationParameters());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 1 marks continuation_type as present, and bit 2 marks equalize.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<ContinuationParameters> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Entry 3 of the file descriptor's message list, so this index follows that list's order.
    get { return global::Historical2.Historical2Reflection.Descriptor.MessageTypes[3]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public ContinuationParameters() {
    OnConstruction();
  }

  partial void OnConstruction();

  public ContinuationParameters(ContinuationParameters other) : this() {
    // Both fields are value types and are copied directly. Copying the mask keeps their presence
    // state.
    _hasBits0 = other._hasBits0;
    continuationType_ = other.continuationType_;
    equalize_ = other.equalize_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public ContinuationParameters Clone() {
    return new ContinuationParameters(this);
  }

  /// <summary>Field number for the "continuation_type" field.</summary>
  public const int ContinuationTypeFieldNumber = 1;
  private readonly static uint ContinuationTypeDefaultValue = 0;

  private uint continuationType_;
  public uint ContinuationType {
    // Unset reads as 0, which names no member of Types.ContinuationType (Active is 1, Standard is
    // 2). Only HasContinuationType tells unset apart from a set value.
    get { if ((_hasBits0 & 1) != 0) { return continuationType_; } else { return ContinuationTypeDefaultValue; } }
    set {
      _hasBits0 |= 1;
      continuationType_ = value;
    }
  }
  /// <summary>Gets whether the "continuation_type" field is set</summary>
  public bool HasContinuationType {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "continuation_type" field</summary>
  public void ClearContinuationType() {
    // Only the bit is cleared. The old number stays in the backing field but is hidden from the
    // getter and the writer.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "equalize" field.</summary>
  public const int EqualizeFieldNumber = 2;
  private readonly static bool EqualizeDefaultValue = false;

  private bool equalize_;
  public bool Equalize {
    get { if ((_hasBits0 & 2) != 0) { return equalize_; } else { return EqualizeDefaultValue; } }
    set {
      _hasBits0 |= 2;
      equalize_ = value;
    }
  }
  /// <summary>Gets whether the "equalize" field is set</summary>
  public bool HasEqualize {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "equalize" field</summary>
  public void ClearEqualize() {
    _hasBits0 &= ~2;
  }

  public override bool Equals(object other) {
    return Equals(other as ContinuationParameters);
  }

  public bool Equals(ContinuationParameters other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Values are compared through the getters, so a field set to its default equals an unset one.
    if (ContinuationType != other.ContinuationType) return false;
    if (Equalize != other.Equalize) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Only present fields are XORed into the starting hash of 1.
    if (HasContinuationType) hash ^= ContinuationType.GetHashCode();
    if (HasEqualize) hash ^= Equalize.GetHashCode();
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
    if (HasContinuationType) {
      // Tag 8 is field 1 as a varint (1 << 3 | 0). A type number such as 2 fits in one byte.
      output.WriteRawTag(8);
      output.WriteUInt32(ContinuationType);
    }
    if (HasEqualize) {
      output.WriteRawTag(16);
      output.WriteBool(Equalize);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasContinuationType) {
      // A value of 2 gives 1 + 1 = 2 bytes. Values of 128 or more need a second varint byte.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ContinuationType);
    }
    if (HasEqualize) {
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(ContinuationParameters other) {
    // A null source leaves this message unchanged.
    if (other == null) {
      return;
    }
    // Only fields present in other overwrite this one's, so an unset source field never resets a
    // set one here.
    if (other.HasContinuationType) {
      ContinuationType = other.ContinuationType;
    }
    if (other.HasEqualize) {
      Equalize = other.Equalize;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 closes a group and ends the read of this message.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unrecognised tags are kept so that a later write reproduces them.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          ContinuationType = input.ReadUInt32();
          break;
        }
        case 16: {
          Equalize = input.ReadBool();
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the ContinuationParameters message type.</summary>
  public static partial class Types {
    /// <summary>
    /// Numbering starts at 1 and there is no zero member. The uint field carries these numbers on
    /// the wire.
    /// </summary>
    public enum ContinuationType {
      [pbr::OriginalName("CONTINUATION_TYPE_ACTIVE")] Active = 1,
      [pbr::OriginalName("CONTINUATION_TYPE_STANDARD")] Standard = 2,
    }

  }
  #endregion

}

}

#endregion Designer generated code
