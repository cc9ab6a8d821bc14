/*
 * Protobuf message holding one named attribute: a string name, an unsigned level, a list of
 * MarketStateValueMetadata entries and a deleted flag. Scalar fields record whether they were set,
 * the string through null and the other two through bits in _hasBits0. Only set fields are
 * written, sized, hashed or merged. InternalWriteTo and CalculateSize walk the same fields in the
 * same order. InternalMergeFrom maps each incoming tag back to its field and keeps any tag it does
 * not know in _unknownFields, so that tag is written out again.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metadata2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class MarketStateAttributeMetadata : pb::IMessage<MarketStateAttributeMetadata>, pb::IBufferMessage {
  private static readonly pb::MessageParser<MarketStateAttributeMetadata> _parser = new pb::MessageParser<MarketStateAttributeMetadata>(() => new MarketStateAttributeMetadata());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits: bit 1 marks Level as set and bit 2 marks Deleted; clearing a field only drops
  /// its bit and leaves the stored value in place.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<MarketStateAttributeMetadata> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Position 19 in the file descriptor's message list; it must match the order of messages in
    // the schema the reflection class was built from.
    get { return global::Metadata2.Metadata2Reflection.Descriptor.MessageTypes[19]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public MarketStateAttributeMetadata() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Presence bits are copied together with the values so the copy reports the same Has flags. The
  /// value list and unknown fields are cloned rather than shared, so later edits to either message
  /// do not reach the other.
  /// </summary>
  public MarketStateAttributeMetadata(MarketStateAttributeMetadata other) : this() {
    _hasBits0 = other._hasBits0;
    name_ = other.name_;
    level_ = other.level_;
    valueMetadata_ = other.valueMetadata_.Clone();
    deleted_ = other.deleted_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public MarketStateAttributeMetadata Clone() {
    return new MarketStateAttributeMetadata(this);
  }

  /// <summary>Field number for the "name" field.</summary>
  public const int NameFieldNumber = 1;
  private readonly static string NameDefaultValue = "";

  private string name_;
  public string Name {
    // An unset name reads as the empty string while HasName still reports false; assigning null
    // throws instead of clearing, so ClearName is the way to unset it.
    get { return name_ ?? NameDefaultValue; }
    set {
      name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "name" field is set</summary>
  public bool HasName {
    get { return name_ != null; }
  }
  /// <summary>Clears the value of the "name" field</summary>
  public void ClearName() {
    name_ = null;
  }

  /// <summary>Field number for the "level" field.</summary>
  public const int LevelFieldNumber = 2;
  private readonly static uint LevelDefaultValue = 0;

  private uint level_;
  public uint Level {
    get { if ((_hasBits0 & 1) != 0) { return level_; } else { return LevelDefaultValue; } }
    set {
      _hasBits0 |= 1;
      level_ = value;
    }
  }
  /// <summary>Gets whether the "level" field is set</summary>
  public bool HasLevel {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "level" field</summary>
  public void ClearLevel() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "value_metadata" field.</summary>
  public const int ValueMetadataFieldNumber = 3;
  /// <summary>
  /// Tag 26 is field 3 with wire type 2, (3 &lt;&lt; 3) | 2, so each list entry is written as its
  /// own length-prefixed message.
  /// </summary>
  private static readonly pb::FieldCodec<global::Metadata2.MarketStateValueMetadata> _repeated_valueMetadata_codec
      = pb::FieldCodec.ForMessage(26, global::Metadata2.MarketStateValueMetadata.Parser);
  private readonly pbc::RepeatedField<global::Metadata2.MarketStateValueMetadata> valueMetadata_ = new pbc::RepeatedField<global::Metadata2.MarketStateValueMetadata>();
  public pbc::RepeatedField<global::Metadata2.MarketStateValueMetadata> ValueMetadata {
    get { return valueMetadata_; }
  }

  /// <summary>Field number for the "deleted" field.</summary>
  public const int DeletedFieldNumber = 4;
  private readonly static bool DeletedDefaultValue = false;

  private bool deleted_;
  public bool Deleted {
    get { if ((_hasBits0 & 2) != 0) { return deleted_; } else { return DeletedDefaultValue; } }
    set {
      _hasBits0 |= 2;
      deleted_ = value;
    }
  }
  /// <summary>Gets whether the "deleted" field is set</summary>
  public bool HasDeleted {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "deleted" field</summary>
  public void ClearDeleted() {
    _hasBits0 &= ~2;
  }

  public override bool Equals(object other) {
    return Equals(other as MarketStateAttributeMetadata);
  }

  public bool Equals(MarketStateAttributeMetadata other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Comparison goes through the getters, so an unset field equals one set to its default value;
    // the value lists must match element by element and in order.
    if (Name != other.Name) return false;
    if (Level != other.Level) return false;
    if(!valueMetadata_.Equals(other.valueMetadata_)) return false;
    if (Deleted != other.Deleted) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasName) hash ^= Name.GetHashCode();
    if (HasLevel) hash ^= Level.GetHashCode();
    hash ^= valueMetadata_.GetHashCode();
    if (HasDeleted) hash ^= Deleted.GetHashCode();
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
    if (HasName) {
      // Tag 10 is field 1 as length-delimited, (1 << 3) | 2, and tag 16 below is field 2 as a
      // varint, (2 << 3) | 0.
      output.WriteRawTag(10);
      output.WriteString(Name);
    }
    if (HasLevel) {
      output.WriteRawTag(16);
      output.WriteUInt32(Level);
    }
    valueMetadata_.WriteTo(ref output, _repeated_valueMetadata_codec);
    if (HasDeleted) {
      output.WriteRawTag(32);
      output.WriteBool(Deleted);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasName) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
    }
    if (HasLevel) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Level);
    }
    size += valueMetadata_.CalculateSize(_repeated_valueMetadata_codec);
    if (HasDeleted) {
      // One byte for tag 32, which is field 4 as a varint, and one byte for the bool, which is
      // always encoded as a single byte.
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(MarketStateAttributeMetadata other) {
    if (other == null) {
      return;
    }
    if (other.HasName) {
      Name = other.Name;
    }
    if (other.HasLevel) {
      Level = other.Level;
    }
    // Set scalars in other overwrite ours, but list entries are appended, so merging a message
    // into a copy of itself doubles the list.
    valueMetadata_.Add(other.valueMetadata_);
    if (other.HasDeleted) {
      Deleted = other.Deleted;
    }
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
          // Unrecognised tags, including a known field number arriving with an unexpected wire
          // type, are stored rather than rejected.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          Name = input.ReadString();
          break;
        }
        case 16: {
          Level = input.ReadUInt32();
          break;
        }
        case 26: {
          // Each occurrence of tag 26 adds to the list, so entries spread through the input
          // accumulate.
          valueMetadata_.AddEntriesFrom(ref input, _repeated_valueMetadata_codec);
          break;
        }
        case 32: {
          Deleted = input.ReadBool();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
