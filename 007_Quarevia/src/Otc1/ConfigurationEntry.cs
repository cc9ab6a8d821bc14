/*
 * Defines a protobuf message with an optional boolean flag in field 1 and two optional strings in
 * fields 2 and 3. The flag's presence is bit 1 of _hasBits0, while a string counts as present
 * whenever its backing field is not null. So a string set to "" is still present and is written
 * with a zero-length payload. Serializing, sizing, merging and hashing skip absent fields, and
 * unrecognised tags are kept in _unknownFields and written after the known ones.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Otc1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class ConfigurationEntry : pb::IMessage<ConfigurationEntry>, pb::IBufferMessage {
  private static readonly pb::MessageParser<ConfigurationEntry> _parser = new pb::MessageParser<ConfigurationEntry>(() => new ConfigurationEntry());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Only bit value 1 is used, for Removed; the strings need no bit because a null backing field
  /// already means absent.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<ConfigurationEntry> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Otc1.Otc1Reflection.Descriptor.MessageTypes[35]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public ConfigurationEntry() {
    OnConstruction();
  }

  partial void OnConstruction();

  public ConfigurationEntry(ConfigurationEntry other) : this() {
    _hasBits0 = other._hasBits0;
    removed_ = other.removed_;
    name_ = other.name_;
    value_ = other.value_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public ConfigurationEntry Clone() {
    return new ConfigurationEntry(this);
  }

  /// <summary>Field number for the "removed" field.</summary>
  public const int RemovedFieldNumber = 1;
  private readonly static bool RemovedDefaultValue = false;

  private bool removed_;
  public bool Removed {
    get { if ((_hasBits0 & 1) != 0) { return removed_; } else { return RemovedDefaultValue; } }
    set {
      _hasBits0 |= 1;
      removed_ = value;
    }
  }
  /// <summary>Gets whether the "removed" field is set</summary>
  public bool HasRemoved {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "removed" field</summary>
  public void ClearRemoved() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "name" field.</summary>
  public const int NameFieldNumber = 2;
  private readonly static string NameDefaultValue = "";

  private string name_;
  public string Name {
    // Returns "" when absent, so callers must check HasName to tell absent from empty.
    get { return name_ ?? NameDefaultValue; }
    set {
      // CheckNotNull throws on null, so ClearName is the only way to make the field absent again;
      // assigning "" keeps it present.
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

  /// <summary>Field number for the "value" field.</summary>
  public const int ValueFieldNumber = 3;
  private readonly static string ValueDefaultValue = "";

  private string value_;
  public string Value {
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

  public override bool Equals(object other) {
    return Equals(other as ConfigurationEntry);
  }

  public bool Equals(ConfigurationEntry other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Removed != other.Removed) return false;
    // String == compares contents, and an absent Name reads as "", so an absent Name equals an
    // empty one.
    if (Name != other.Name) return false;
    if (Value != other.Value) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasRemoved) hash ^= Removed.GetHashCode();
    if (HasName) hash ^= Name.GetHashCode();
    if (HasValue) hash ^= Value.GetHashCode();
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
    if (HasRemoved) {
      output.WriteRawTag(8);
      // Tag 8 is field 1 as a varint; the strings use 18 and 26, which are fields 2 and 3 with
      // wire type 2 (length-delimited).
      output.WriteBool(Removed);
    }
    if (HasName) {
      output.WriteRawTag(18);
      output.WriteString(Name);
    }
    if (HasValue) {
      output.WriteRawTag(26);
      output.WriteString(Value);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasRemoved) {
      // A bool takes one tag byte plus one varint byte, whether it is true or false.
      size += 1 + 1;
    }
    if (HasName) {
      // ComputeStringSize counts the UTF-8 bytes plus their length prefix; e.g. a five-character
      // ASCII Name costs 1 + 1 + 5 = 7 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
    }
    if (HasValue) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Value);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(ConfigurationEntry other) {
    if (other == null) {
      return;
    }
    // Only fields present in other are copied, so merging a message without Value leaves this
    // Value unchanged, while a present Removed of false still overwrites true.
    if (other.HasRemoved) {
      Removed = other.Removed;
    }
    if (other.HasName) {
      Name = other.Name;
    }
    if (other.HasValue) {
      Value = other.Value;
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
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          Removed = input.ReadBool();
          break;
        }
        case 18: {
          // ReadString decodes the length-delimited UTF-8 payload; if the tag repeats, the later
          // string replaces the earlier one.
          Name = input.ReadString();
          break;
        }
        case 26: {
          Value = input.ReadString();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
