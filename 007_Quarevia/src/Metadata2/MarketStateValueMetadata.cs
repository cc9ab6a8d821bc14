/*
 * Protobuf message describing one value: a string value, a string description and a deleted flag,
 * each optional. The two strings use null to mean unset, and the flag uses bit 1 of _hasBits0. It
 * is the element type of the value list inside MarketStateAttributeMetadata. Like that message, it
 * writes, sizes, hashes and merges only the fields that are set, and it preserves unknown tags.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Metadata2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class MarketStateValueMetadata : pb::IMessage<MarketStateValueMetadata>, pb::IBufferMessage {
  private static readonly pb::MessageParser<MarketStateValueMetadata> _parser = new pb::MessageParser<MarketStateValueMetadata>(() => new MarketStateValueMetadata());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Only bit 1 is used, for Deleted; the strings need no bit because null already marks them
  /// unset.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<MarketStateValueMetadata> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 20 in the reflection class's message list, right after the attribute message at 19.
    get { return global::Metadata2.Metadata2Reflection.Descriptor.MessageTypes[20]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public MarketStateValueMetadata() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Strings are copied by reference, which is enough because .NET strings cannot be changed;
  /// presence bits travel with the values.
  /// </summary>
  public MarketStateValueMetadata(MarketStateValueMetadata other) : this() {
    _hasBits0 = other._hasBits0;
    value_ = other.value_;
    description_ = other.description_;
    deleted_ = other.deleted_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public MarketStateValueMetadata Clone() {
    return new MarketStateValueMetadata(this);
  }

  /// <summary>Field number for the "value" field.</summary>
  public const int ValueFieldNumber = 1;
  private readonly static string ValueDefaultValue = "";

  private string value_;
  public string Value {
    // An unset value reads as the empty string; the setter rejects null, so ClearValue is how to
    // unset it.
    get { return value_ ?? ValueDefaultValue; }
    set {
      value_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "value" field is set</summary>
  public bool HasValue {
    get { return value_ != null; }
  }
  /// <summary>Clears the value of the "value" field</summary>
  public void ClearValue() {
    value_ = null;
  }

  /// <summary>Field number for the "description" field.</summary>
  public const int DescriptionFieldNumber = 2;
  private readonly static string DescriptionDefaultValue = "";

  private string description_;
  public string Description {
    // Same pattern as Value: the empty string when unset, and null is rejected by the setter.
    get { return description_ ?? DescriptionDefaultValue; }
    set {
      description_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "description" field is set</summary>
  public bool HasDescription {
    get { return description_ != null; }
  }
  /// <summary>Clears the value of the "description" field</summary>
  public void ClearDescription() {
    description_ = null;
  }

  /// <summary>Field number for the "deleted" field.</summary>
  public const int DeletedFieldNumber = 3;
  private readonly static bool DeletedDefaultValue = false;

  private bool deleted_;
  public bool Deleted {
    // This message uses bit 1 for Deleted, unlike the attribute message where Deleted uses bit 2;
    // bit numbering is per message.
    get { if ((_hasBits0 & 1) != 0) { return deleted_; } else { return DeletedDefaultValue; } }
    set {
      _hasBits0 |= 1;
      deleted_ = value;
    }
  }
  /// <summary>Gets whether the "deleted" field is set</summary>
  public bool HasDeleted {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "deleted" field</summary>
  public void ClearDeleted() {
    _hasBits0 &= ~1;
  }

  public override bool Equals(object other) {
    return Equals(other as MarketStateValueMetadata);
  }

  public bool Equals(MarketStateValueMetadata other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Values compare through the getters, so an unset string equals an empty one and an unset flag
    // equals false.
    if (Value != other.Value) return false;
    if (Description != other.Description) return false;
    if (Deleted != other.Deleted) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasValue) hash ^= Value.GetHashCode();
    if (HasDescription) hash ^= Description.GetHashCode();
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
    if (HasValue) {
      output.WriteRawTag(10);
      output.WriteString(Value);
    }
    if (HasDescription) {
      // Tag 18 is field 2 as length-delimited, (2 << 3) | 2, and tag 24 below is field 3 as a
      // varint, (3 << 3) | 0.
      output.WriteRawTag(18);
      output.WriteString(Description);
    }
    if (HasDeleted) {
      output.WriteRawTag(24);
      output.WriteBool(Deleted);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasValue) {
      // Example: Value = "open" costs 1 tag byte, 1 length byte and 4 bytes of UTF-8, so 6 bytes
      // in all.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Value);
    }
    if (HasDescription) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Description);
    }
    if (HasDeleted) {
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(MarketStateValueMetadata other) {
    if (other == null) {
      return;
    }
    // Each field set in other overwrites ours, while fields unset in other leave ours unchanged,
    // so merging works field by field rather than replacing the whole message.
    if (other.HasValue) {
      Value = other.Value;
    }
    if (other.HasDescription) {
      Description = other.Description;
    }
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
          // Tags the switch does not match, including field numbers with an unexpected wire type,
          // go to _unknownFields.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          Value = input.ReadString();
          break;
        }
        case 18: {
          Description = input.ReadString();
          break;
        }
        case 24: {
          // ReadBool treats any nonzero varint as true.
          Deleted = input.ReadBool();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
