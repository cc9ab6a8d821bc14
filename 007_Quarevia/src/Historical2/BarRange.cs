/*
 * Describes a range of bars as a protobuf message with four optional scalars: a UTC time, a count,
 * an index and a time direction. It reads and writes them in protobuf wire format. Each scalar's
 * presence is one bit of _hasBits0, and only set fields are written, hashed or copied by
 * MergeFrom(BarRange). WriteTo and MergeFrom(CodedInputStream) go through InternalWriteTo and
 * InternalMergeFrom, and CalculateSize must equal the bytes InternalWriteTo writes. The nested
 * Types.TimeDirection enum lists the named direction values, while the TimeDirection property
 * itself stores a raw uint.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Historical2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class BarRange : pb::IMessage<BarRange>, pb::IBufferMessage {
  private static readonly pb::MessageParser<BarRange> _parser = new pb::MessageParser<BarRange>(() => new BarRange());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bits in use: 1 for UtcTime, 2 for Count, 4 for Index and 8 for TimeDirection.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<BarRange> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 9 must match this message's place in the Historical2Reflection file descriptor.
    get { return global::Historical2.Historical2Reflection.Descriptor.MessageTypes[9]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public BarRange() {
    OnConstruction();
  }

  partial void OnConstruction();

  public BarRange(BarRange other) : this() {
    // The bits are copied together with the four values, so a clone reports the same fields as
    // set.
    _hasBits0 = other._hasBits0;
    utcTime_ = other.utcTime_;
    count_ = other.count_;
    index_ = other.index_;
    timeDirection_ = other.timeDirection_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public BarRange Clone() {
    return new BarRange(this);
  }

  /// <summary>Field number for the "utc_time" field.</summary>
  public const int UtcTimeFieldNumber = 1;
  private readonly static long UtcTimeDefaultValue = 0L;

  private long utcTime_;
  public long UtcTime {
    get { if ((_hasBits0 & 1) != 0) { return utcTime_; } else { return UtcTimeDefaultValue; } }
    set {
      _hasBits0 |= 1;
      utcTime_ = value;
    }
  }
  /// <summary>Gets whether the "utc_time" field is set</summary>
  public bool HasUtcTime {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "utc_time" field</summary>
  public void ClearUtcTime() {
    // Clearing only removes the bit. utcTime_ keeps its old value, but the getter returns the 0
    // default until the property is set again. The other Clear methods behave the same way.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "count" field.</summary>
  public const int CountFieldNumber = 2;
  private readonly static uint CountDefaultValue = 0;

  private uint count_;
  public uint Count {
    get { if ((_hasBits0 & 2) != 0) { return count_; } else { return CountDefaultValue; } }
    set {
      _hasBits0 |= 2;
      count_ = value;
    }
  }
  /// <summary>Gets whether the "count" field is set</summary>
  public bool HasCount {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "count" field</summary>
  public void ClearCount() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "index" field.</summary>
  public const int IndexFieldNumber = 3;
  private readonly static int IndexDefaultValue = 0;

  private int index_;
  public int Index {
    get { if ((_hasBits0 & 4) != 0) { return index_; } else { return IndexDefaultValue; } }
    set {
      _hasBits0 |= 4;
      index_ = value;
    }
  }
  /// <summary>Gets whether the "index" field is set</summary>
  public bool HasIndex {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "index" field</summary>
  public void ClearIndex() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "time_direction" field.</summary>
  public const int TimeDirectionFieldNumber = 4;
  private readonly static uint TimeDirectionDefaultValue = 0;

  private uint timeDirection_;
  public uint TimeDirection {
    // The value is not checked against Types.TimeDirection, so any uint round-trips unchanged.
    get { if ((_hasBits0 & 8) != 0) { return timeDirection_; } else { return TimeDirectionDefaultValue; } }
    set {
      _hasBits0 |= 8;
      timeDirection_ = value;
    }
  }
  /// <summary>Gets whether the "time_direction" field is set</summary>
  public bool HasTimeDirection {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "time_direction" field</summary>
  public void ClearTimeDirection() {
    _hasBits0 &= ~8;
  }

  public override bool Equals(object other) {
    return Equals(other as BarRange);
  }

  public bool Equals(BarRange other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // All four fields compare through their getters, so unset and explicitly zero values count as
    // equal. A set zero also leaves the hash unchanged, because it XORs in 0.
    if (UtcTime != other.UtcTime) return false;
    if (Count != other.Count) return false;
    if (Index != other.Index) return false;
    if (TimeDirection != other.TimeDirection) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Each set field is XORed into a starting value of 1, and unset fields are skipped.
    if (HasUtcTime) hash ^= UtcTime.GetHashCode();
    if (HasCount) hash ^= Count.GetHashCode();
    if (HasIndex) hash ^= Index.GetHashCode();
    if (HasTimeDirection) hash ^= TimeDirection.GetHashCode();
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
    if (HasUtcTime) {
      output.WriteRawTag(8);
      // Tag 8 is field 1 as a varint. WriteSInt64 zigzag-encodes, so -1 is sent as 1 and 1 as 2.
      output.WriteSInt64(UtcTime);
    }
    if (HasCount) {
      output.WriteRawTag(16);
      // Tag 16 is field 2. Count is a plain unsigned varint with no zigzag step.
      output.WriteUInt32(Count);
    }
    if (HasIndex) {
      output.WriteRawTag(24);
      // Tag 24 is field 3. Index uses the signed zigzag form like UtcTime, but at 32 bits.
      output.WriteSInt32(Index);
    }
    if (HasTimeDirection) {
      output.WriteRawTag(32);
      // Tag 32 is field 4, written as a plain unsigned varint.
      output.WriteUInt32(TimeDirection);
    }
    if (_unknownFields != null) {
      // Unknown fields always follow the known ones, whatever order they arrived in.
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasUtcTime) {
      // Each present field adds one tag byte plus its varint. For example, UtcTime 1 zigzags to 2,
      // one byte, for 2 in total, and Count 300 needs two varint bytes, for 3.
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(UtcTime);
    }
    if (HasCount) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Count);
    }
    if (HasIndex) {
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(Index);
    }
    if (HasTimeDirection) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TimeDirection);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(BarRange other) {
    if (other == null) {
      return;
    }
    // Only fields set on other overwrite this instance, so a merge never clears anything here.
    if (other.HasUtcTime) {
      UtcTime = other.UtcTime;
    }
    if (other.HasCount) {
      Count = other.Count;
    }
    if (other.HasIndex) {
      Index = other.Index;
    }
    if (other.HasTimeDirection) {
      TimeDirection = other.TimeDirection;
    }
    // Unknown fields from both instances are combined.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 is an end-group marker, and reading returns at it.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Tags outside 8, 16, 24 and 32 are stored in _unknownFields so they are written again
          // later.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // A field seen twice keeps its last value.
          UtcTime = input.ReadSInt64();
          break;
        }
        case 16: {
          Count = input.ReadUInt32();
          break;
        }
        case 24: {
          Index = input.ReadSInt32();
          break;
        }
        case 32: {
          TimeDirection = input.ReadUInt32();
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the BarRange message type.</summary>
  public static partial class Types {
    /// <summary>
    /// No member is 0, and only Backward is named. The TimeDirection property can hold other
    /// numbers without error.
    /// </summary>
    public enum TimeDirection {
      [pbr::OriginalName("TIME_DIRECTION_BACKWARD")] Backward = 1,
    }

  }
  #endregion

}

}

#endregion Designer generated code
