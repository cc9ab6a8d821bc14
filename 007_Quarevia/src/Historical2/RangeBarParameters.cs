/*
 * Holds two optional unsigned settings, a range size and a start point, as a protobuf message that
 * tracks whether each field was set. Each setter raises a bit in _hasBits0, and each getter
 * returns the stored value only while that bit is up. That is how a field set to 0 is told apart
 * from one never set. Writing goes WriteTo → InternalWriteTo and parsing goes
 * MergeFrom(CodedInputStream) → InternalMergeFrom. Both handle only fields whose bit is set, and
 * tags this type does not recognise are kept in _unknownFields and written back out.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Historical2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class RangeBarParameters : pb::IMessage<RangeBarParameters>, pb::IBufferMessage {
  private static readonly pb::MessageParser<RangeBarParameters> _parser = new pb::MessageParser<RangeBarParameters>(() => new RangeBarParameters());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits: 1 marks range_size and 2 marks start_point. The copy constructor copies the
  /// whole int, so a field unset in the source stays unset in the clone.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<RangeBarParameters> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Position 12 in the schema's message list; it has to match where this message sits in the
    // descriptor, or reflection and JSON formatting will describe another type.
    get { return global::Historical2.Historical2Reflection.Descriptor.MessageTypes[12]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public RangeBarParameters() {
    OnConstruction();
  }

  partial void OnConstruction();

  public RangeBarParameters(RangeBarParameters other) : this() {
    _hasBits0 = other._hasBits0;
    rangeSize_ = other.rangeSize_;
    startPoint_ = other.startPoint_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public RangeBarParameters Clone() {
    return new RangeBarParameters(this);
  }

  /// <summary>Field number for the "range_size" field.</summary>
  public const int RangeSizeFieldNumber = 1;
  private readonly static uint RangeSizeDefaultValue = 0;

  private uint rangeSize_;
  public uint RangeSize {
    // ClearRangeSize only drops the bit and leaves rangeSize_ as it was; this check hides that
    // stale value behind the default.
    get { if ((_hasBits0 & 1) != 0) { return rangeSize_; } else { return RangeSizeDefaultValue; } }
    set {
      _hasBits0 |= 1;
      rangeSize_ = value;
    }
  }
  /// <summary>Gets whether the "range_size" field is set</summary>
  public bool HasRangeSize {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "range_size" field</summary>
  public void ClearRangeSize() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "start_point" field.</summary>
  public const int StartPointFieldNumber = 3;
  private readonly static uint StartPointDefaultValue = 0;

  private uint startPoint_;
  public uint StartPoint {
    get { if ((_hasBits0 & 2) != 0) { return startPoint_; } else { return StartPointDefaultValue; } }
    set {
      _hasBits0 |= 2;
      startPoint_ = value;
    }
  }
  /// <summary>Gets whether the "start_point" field is set</summary>
  public bool HasStartPoint {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "start_point" field</summary>
  public void ClearStartPoint() {
    _hasBits0 &= ~2;
  }

  public override bool Equals(object other) {
    return Equals(other as RangeBarParameters);
  }

  public bool Equals(RangeBarParameters other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares through the getters, so an unset field equals one explicitly set to 0. GetHashCode
    // agrees, since 0u hashes to 0 and both hashes stay at 1, but the two still serialize
    // differently.
    if (RangeSize != other.RangeSize) return false;
    if (StartPoint != other.StartPoint) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasRangeSize) hash ^= RangeSize.GetHashCode();
    if (HasStartPoint) hash ^= StartPoint.GetHashCode();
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
    if (HasRangeSize) {
      // Tag 8 is field number 1 shifted left three bits with varint wire type 0; tag 24 below is
      // field 3 built the same way.
      output.WriteRawTag(8);
      output.WriteUInt32(RangeSize);
    }
    if (HasStartPoint) {
      output.WriteRawTag(24);
      output.WriteUInt32(StartPoint);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasRangeSize) {
      // One tag byte plus the varint length of the value. For example, RangeSize 300 needs 2
      // varint bytes, so the field costs 3 bytes. A field explicitly set to 0 still costs 2 bytes.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RangeSize);
    }
    if (HasStartPoint) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(StartPoint);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(RangeBarParameters other) {
    if (other == null) {
      return;
    }
    // Only fields that are present in other overwrite this message; fields absent there keep their
    // current values and bits.
    if (other.HasRangeSize) {
      RangeSize = other.RangeSize;
    }
    if (other.HasStartPoint) {
      StartPoint = other.StartPoint;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 marks the end of a group; returning hands control back to whatever is parsing
    // the enclosing group instead of reading past it.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Tags not matched below, including a known field number arriving with another wire
          // type, are stored so InternalWriteTo can emit them again unchanged.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // If field 1 appears more than once on the wire, each read overwrites the last, so the
          // final value wins.
          RangeSize = input.ReadUInt32();
          break;
        }
        case 24: {
          StartPoint = input.ReadUInt32();
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the RangeBarParameters message type.</summary>
  public static partial class Types {
    /// <summary>
    /// The enum members' numbers are the wire values, and OriginalName keeps each schema name so
    /// reflection-based formatting can map between names and numbers.
    /// </summary>
    public enum StartPoint {
      [pbr::OriginalName("START_POINT_SESSION")] Session = 0,
      [pbr::OriginalName("START_POINT_WEEK")] Week = 1,
      [pbr::OriginalName("START_POINT_MONTH")] Month = 2,
    }

  }
  #endregion

}

}

#endregion Designer generated code
