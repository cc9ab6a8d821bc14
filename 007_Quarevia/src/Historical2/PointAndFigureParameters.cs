/*
 * Holds two optional unsigned integers, a box size and a reversal, as a protocol buffers message
 * and moves them to and from the wire format. Each property records its presence in one bit of
 * _hasBits0, so an unset field reads as 0 while HasBoxSize or HasReversal reports false. Writing
 * emits only present fields and then any kept unknown fields, and CalculateSize makes the same
 * choices. Parsing loops over tags, sets the known fields and keeps the rest in _unknownFields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Historical2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class PointAndFigureParameters : pb::IMessage<PointAndFigureParameters>, pb::IBufferMessage {
  /// <summary>
  /// The factory gives the shared parser a fresh empty instance to fill for every message it
  /// parses.
  /// </summary>
  private static readonly pb::MessageParser<PointAndFigureParameters> _parser = new pb::MessageParser<PointAndFigureParameters>(() => new PointAndFigureParameters());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 1 marks box_size as set and bit 2 marks reversal; all other bits stay unused.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<PointAndFigureParameters> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // The index picks this message's position in the message types that Historical2Reflection's
    // file descriptor lists.
    get { return global::Historical2.Historical2Reflection.Descriptor.MessageTypes[16]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public PointAndFigureParameters() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copying the bits together with the raw fields keeps presence identical, so a cleared field
  /// whose old value still sits in its field stays hidden in the copy.
  /// </summary>
  public PointAndFigureParameters(PointAndFigureParameters other) : this() {
    _hasBits0 = other._hasBits0;
    boxSize_ = other.boxSize_;
    reversal_ = other.reversal_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public PointAndFigureParameters Clone() {
    return new PointAndFigureParameters(this);
  }

  /// <summary>Field number for the "box_size" field.</summary>
  public const int BoxSizeFieldNumber = 1;
  private readonly static uint BoxSizeDefaultValue = 0;

  private uint boxSize_;
  public uint BoxSize {
    // The stored value is returned only while bit 1 is set. After BoxSize = 5 and then
    // ClearBoxSize, this returns 0 even though boxSize_ still holds 5.
    get { if ((_hasBits0 & 1) != 0) { return boxSize_; } else { return BoxSizeDefaultValue; } }
    set {
      _hasBits0 |= 1;
      boxSize_ = value;
    }
  }
  /// <summary>Gets whether the "box_size" field is set</summary>
  public bool HasBoxSize {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "box_size" field</summary>
  public void ClearBoxSize() {
    // Only the presence bit is dropped; the getter then falls back to the default.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "reversal" field.</summary>
  public const int ReversalFieldNumber = 2;
  private readonly static uint ReversalDefaultValue = 0;

  private uint reversal_;
  public uint Reversal {
    get { if ((_hasBits0 & 2) != 0) { return reversal_; } else { return ReversalDefaultValue; } }
    set {
      _hasBits0 |= 2;
      reversal_ = value;
    }
  }
  /// <summary>Gets whether the "reversal" field is set</summary>
  public bool HasReversal {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "reversal" field</summary>
  public void ClearReversal() {
    _hasBits0 &= ~2;
  }

  public override bool Equals(object other) {
    return Equals(other as PointAndFigureParameters);
  }

  public bool Equals(PointAndFigureParameters other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Comparison goes through the getters, so an unset field and a field explicitly set to 0 count
    // as equal.
    if (BoxSize != other.BoxSize) return false;
    if (Reversal != other.Reversal) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Unset fields are skipped, which still agrees with Equals because a 0 value hashes to 0 and
    // leaves the XOR unchanged.
    if (HasBoxSize) hash ^= BoxSize.GetHashCode();
    if (HasReversal) hash ^= Reversal.GetHashCode();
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
    if (HasBoxSize) {
      // The tag is the field number shifted left by three, with varint wire type 0: 1 << 3 = 8,
      // and reversal gets 2 << 3 = 16.
      output.WriteRawTag(8);
      output.WriteUInt32(BoxSize);
    }
    if (HasReversal) {
      output.WriteRawTag(16);
      output.WriteUInt32(Reversal);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasBoxSize) {
      // One byte for the tag plus the varint length; BoxSize = 300 needs two varint bytes, so the
      // field adds 3.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(BoxSize);
    }
    if (HasReversal) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Reversal);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(PointAndFigureParameters other) {
    if (other == null) {
      return;
    }
    // Only fields present in other overwrite this message; absent ones leave the current values
    // alone.
    if (other.HasBoxSize) {
      BoxSize = other.BoxSize;
    }
    if (other.HasReversal) {
      Reversal = other.Reversal;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 ends a group, so parsing stops and returns control to the enclosing reader.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unrecognised tags are kept so that writing the message again reproduces them.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          BoxSize = input.ReadUInt32();
          break;
        }
        case 16: {
          Reversal = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
