/*
 * Holds one optional unsigned field, max_collapsing_level, and gives Google.Protobuf what it needs
 * to parse, merge, compare, size and write it. Presence is tracked in bit 1 of _hasBits0 rather
 * than by value, so a field explicitly set to 0 is still written. Parser and
 * MergeFrom(CodedInputStream) end in InternalMergeFrom, and WriteTo ends in InternalWriteTo.
 * CalculateSize must count exactly the bytes InternalWriteTo emits. Unrecognised fields are kept
 * in _unknownFields and written back after the known field.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace UserSession2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class SetCollapsingLevelRequest : pb::IMessage<SetCollapsingLevelRequest>, pb::IBufferMessage {
  private static readonly pb::MessageParser<SetCollapsingLevelRequest> _parser = new pb::MessageParser<SetCollapsingLevelRequest>(() => new SetCollapsingLevelRequest());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 1 marks max_collapsing_level as present. The copy constructor copies the bits so that a
  /// clone keeps presence as well as the value.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<SetCollapsingLevelRequest> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 26 is this message's position in the UserSession2Reflection file descriptor's message
    // list. It must match that order, or reflection and diagnostic formatting will use the wrong
    // schema.
    get { return global::UserSession2.UserSession2Reflection.Descriptor.MessageTypes[26]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public SetCollapsingLevelRequest() {
    OnConstruction();
  }

  partial void OnConstruction();

  public SetCollapsingLevelRequest(SetCollapsingLevelRequest other) : this() {
    _hasBits0 = other._hasBits0;
    maxCollapsingLevel_ = other.maxCollapsingLevel_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public SetCollapsingLevelRequest Clone() {
    return new SetCollapsingLevelRequest(this);
  }

  /// <summary>Field number for the "max_collapsing_level" field.</summary>
  public const int MaxCollapsingLevelFieldNumber = 1;
  private readonly static uint MaxCollapsingLevelDefaultValue = 0;

  private uint maxCollapsingLevel_;
  public uint MaxCollapsingLevel {
    // Returns the stored value only while bit 1 is set. After ClearMaxCollapsingLevel the getter
    // yields 0 even though maxCollapsingLevel_ still holds the old number.
    get { if ((_hasBits0 & 1) != 0) { return maxCollapsingLevel_; } else { return MaxCollapsingLevelDefaultValue; } }
    set {
      _hasBits0 |= 1;
      maxCollapsingLevel_ = value;
    }
  }
  /// <summary>Gets whether the "max_collapsing_level" field is set</summary>
  public bool HasMaxCollapsingLevel {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "max_collapsing_level" field</summary>
  public void ClearMaxCollapsingLevel() {
    // Drops only the presence bit. The backing field keeps its value, but the getter, writer and
    // hash all ignore it.
    _hasBits0 &= ~1;
  }

  public override bool Equals(object other) {
    return Equals(other as SetCollapsingLevelRequest);
  }

  public bool Equals(SetCollapsingLevelRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares through the getter, so an unset field and a field set to 0 compare as equal values
    // here.
    if (MaxCollapsingLevel != other.MaxCollapsingLevel) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // With the value 0, 0.GetHashCode() is 0 and hash stays 1, which is the same hash an unset
    // field gives.
    if (HasMaxCollapsingLevel) hash ^= MaxCollapsingLevel.GetHashCode();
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
    if (HasMaxCollapsingLevel) {
      // Tag 8 is field 1 shifted left three bits combined with wire type 0 (varint): (1 << 3) | 0.
      output.WriteRawTag(8);
      output.WriteUInt32(MaxCollapsingLevel);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasMaxCollapsingLevel) {
      // One byte for tag 8 plus the varint length. For example, 300 needs two varint bytes, so
      // size becomes 3.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxCollapsingLevel);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(SetCollapsingLevelRequest other) {
    if (other == null) {
      return;
    }
    if (other.HasMaxCollapsingLevel) {
      // A value is copied only when other has it present, so an unset field in other never
      // overwrites a value already set here.
      MaxCollapsingLevel = other.MaxCollapsingLevel;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // The low three bits of a tag hold the wire type. Returning here leaves the end marker for the
    // enclosing reader to consume.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Any tag other than 8 lands here, including field 1 sent with a different wire type. It
          // is kept so that it is written back unchanged.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // If field 1 appears more than once on the wire, each read overwrites the last, so the
          // final value wins.
          MaxCollapsingLevel = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
