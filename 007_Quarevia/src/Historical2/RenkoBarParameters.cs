/*
 * Holds three optional unsigned settings, a brick size, a maximum count of null bricks and a start
 * point, as a protobuf message that tracks whether each field was set. Every setter raises its own
 * bit in _hasBits0, and every getter, Equals, GetHashCode, serializer and size routine consults
 * that bit before touching the stored value. Parsing runs through InternalMergeFrom, which
 * dispatches on the raw wire tag, and writing runs through InternalWriteTo in field-number order.
 * Unrecognised fields survive a read-then-write round trip through _unknownFields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Historical2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class RenkoBarParameters : pb::IMessage<RenkoBarParameters>, pb::IBufferMessage {
  private static readonly pb::MessageParser<RenkoBarParameters> _parser = new pb::MessageParser<RenkoBarParameters>(() => new RenkoBarParameters());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits: 1 is brick_size, 2 is max_null_bricks and 4 is start_point, matching the masks
  /// used by each getter, Has and Clear member.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<RenkoBarParameters> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Position 11 in the schema's message list; this must track the descriptor's order or
    // reflection reports the wrong message shape.
    get { return global::Historical2.Historical2Reflection.Descriptor.MessageTypes[11]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public RenkoBarParameters() {
    OnConstruction();
  }

  partial void OnConstruction();

  public RenkoBarParameters(RenkoBarParameters other) : this() {
    // The bits and all three backing values are copied together, so the clone reports the same
    // presence even for fields that were cleared and still hold a stale value.
    _hasBits0 = other._hasBits0;
    brickSize_ = other.brickSize_;
    maxNullBricks_ = other.maxNullBricks_;
    startPoint_ = other.startPoint_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public RenkoBarParameters Clone() {
    return new RenkoBarParameters(this);
  }

  /// <summary>Field number for the "brick_size" field.</summary>
  public const int BrickSizeFieldNumber = 1;
  private readonly static uint BrickSizeDefaultValue = 0;

  private uint brickSize_;
  public uint BrickSize {
    // While bit 1 is clear this returns 0 regardless of brickSize_, which may still hold a value
    // from before ClearBrickSize.
    get { if ((_hasBits0 & 1) != 0) { return brickSize_; } else { return BrickSizeDefaultValue; } }
    set {
      _hasBits0 |= 1;
      brickSize_ = value;
    }
  }
  /// <summary>Gets whether the "brick_size" field is set</summary>
  public bool HasBrickSize {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "brick_size" field</summary>
  public void ClearBrickSize() {
    // Clearing clears presence only. The backing field keeps its old value, but no reader sees it
    // until the setter is called again.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "max_null_bricks" field.</summary>
  public const int MaxNullBricksFieldNumber = 2;
  private readonly static uint MaxNullBricksDefaultValue = 0;

  private uint maxNullBricks_;
  public uint MaxNullBricks {
    get { if ((_hasBits0 & 2) != 0) { return maxNullBricks_; } else { return MaxNullBricksDefaultValue; } }
    set {
      _hasBits0 |= 2;
      maxNullBricks_ = value;
    }
  }
  /// <summary>Gets whether the "max_null_bricks" field is set</summary>
  public bool HasMaxNullBricks {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "max_null_bricks" field</summary>
  public void ClearMaxNullBricks() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "start_point" field.</summary>
  public const int StartPointFieldNumber = 3;
  private readonly static uint StartPointDefaultValue = 0;

  private uint startPoint_;
  public uint StartPoint {
    // Start point uses bit 4, the third presence bit; adding another field would need the next
    // power of two, 8.
    get { if ((_hasBits0 & 4) != 0) { return startPoint_; } else { return StartPointDefaultValue; } }
    set {
      _hasBits0 |= 4;
      startPoint_ = value;
    }
  }
  /// <summary>Gets whether the "start_point" field is set</summary>
  public bool HasStartPoint {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "start_point" field</summary>
  public void ClearStartPoint() {
    _hasBits0 &= ~4;
  }

  public override bool Equals(object other) {
    return Equals(other as RenkoBarParameters);
  }

  /// <summary>
  /// Reference checks come first. A null argument is unequal, and the same instance is equal
  /// without comparing fields.
  /// </summary>
  public bool Equals(RenkoBarParameters other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Getters are compared rather than raw fields, so unset and explicitly-zero values count as
    // equal and stale backing values after a Clear are ignored.
    if (BrickSize != other.BrickSize) return false;
    if (MaxNullBricks != other.MaxNullBricks) return false;
    if (StartPoint != other.StartPoint) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Only present fields are mixed in by XOR, starting from 1; since a zero uint hashes to 0, an
    // explicit 0 leaves the hash unchanged, matching Equals.
    if (HasBrickSize) hash ^= BrickSize.GetHashCode();
    if (HasMaxNullBricks) hash ^= MaxNullBricks.GetHashCode();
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
    if (HasBrickSize) {
      // Tag 8 is field 1 with varint wire type; 16 and 24 below are fields 2 and 3 built the same
      // way, (field << 3) | 0.
      output.WriteRawTag(8);
      output.WriteUInt32(BrickSize);
    }
    if (HasMaxNullBricks) {
      output.WriteRawTag(16);
      output.WriteUInt32(MaxNullBricks);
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
    if (HasBrickSize) {
      // Each present field costs one tag byte plus its varint length. For example, BrickSize 5
      // gives 1 + 1 = 2 bytes and MaxNullBricks 200 gives 1 + 2 = 3 bytes.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(BrickSize);
    }
    if (HasMaxNullBricks) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxNullBricks);
    }
    if (HasStartPoint) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(StartPoint);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(RenkoBarParameters other) {
    if (other == null) {
      return;
    }
    // Each field is copied only when other has it set, so merging a partially filled message
    // layers its values over this one without resetting the rest.
    if (other.HasBrickSize) {
      BrickSize = other.BrickSize;
    }
    if (other.HasMaxNullBricks) {
      MaxNullBricks = other.MaxNullBricks;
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
    // A tag whose low three bits are 4 ends a group; stopping here lets the caller that opened the
    // group consume it.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Any tag not handled below is stored with its value, and InternalWriteTo appends it
          // after the known fields.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // Going through the property setter also raises the presence bit, so a parsed 0 still
          // counts as set.
          BrickSize = input.ReadUInt32();
          break;
        }
        case 16: {
          MaxNullBricks = input.ReadUInt32();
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
  /// <summary>Container for nested types declared in the RenkoBarParameters message type.</summary>
  public static partial class Types {
    /// <summary>
    /// Wire values are the enum numbers, and OriginalName records each member's schema spelling for
    /// name-based formatting and parsing.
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
