/*
 * Carries one name and value pair of strings as a protobuf message and reads and writes it in the
 * binary wire format. Both fields signal presence by being non-null, so no has-bit word is needed,
 * and an absent field reads back as the empty string. Equality compares the two strings through
 * their getters plus any unknown fields. When parsing meets an unrecognized tag, the raw field is
 * kept in _unknownFields and written back unchanged.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace UserSession2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class EncodingParameter : pb::IMessage<EncodingParameter>, pb::IBufferMessage {
  private static readonly pb::MessageParser<EncodingParameter> _parser = new pb::MessageParser<EncodingParameter>(() => new EncodingParameter());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<EncodingParameter> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::UserSession2.UserSession2Reflection.Descriptor.MessageTypes[11]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public EncodingParameter() {
    OnConstruction();
  }

  partial void OnConstruction();

  public EncodingParameter(EncodingParameter other) : this() {
    // Sharing the string references gives an independent copy because strings are immutable, and a
    // null (absent) field stays absent in the copy.
    name_ = other.name_;
    value_ = other.value_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public EncodingParameter Clone() {
    return new EncodingParameter(this);
  }

  /// <summary>Field number for the "name" field.</summary>
  public const int NameFieldNumber = 1;
  private readonly static string NameDefaultValue = "";

  private string name_;
  public string Name {
    get { return name_ ?? NameDefaultValue; }
    set {
      // CheckNotNull throws on null, so ClearName is the only way back to the absent state; the
      // Value setter follows the same rule.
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
  public const int ValueFieldNumber = 2;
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
    return Equals(other as EncodingParameter);
  }

  public bool Equals(EncodingParameter other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // An absent Name and a Name set to the empty string compare equal, since both getters return
    // the empty string.
    if (Name != other.Name) return false;
    if (Value != other.Value) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Only present fields feed the hash, and the seed of 1 keeps an empty message with no unknown
    // fields at a hash of 1.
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
    if (HasName) {
      output.WriteRawTag(10);
      output.WriteString(Name);
    }
    if (HasValue) {
      // Tag 18 is field 2 with wire type 2 (length-delimited): (2 << 3) | 2 = 18.
      output.WriteRawTag(18);
      output.WriteString(Value);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasName) {
      // Example: a Name of "ab" is 1 tag byte, 1 length byte and 2 data bytes, 4 in all; a string
      // of 128 or more UTF-8 bytes needs a 2-byte length prefix.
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

  public void MergeFrom(EncodingParameter other) {
    if (other == null) {
      return;
    }
    if (other.HasName) {
      Name = other.Name;
    }
    if (other.HasValue) {
      // Only a present Value overwrites; if other lacks it, the current value is kept.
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
        case 10: {
          // If the same tag appears again later in the input, the later string replaces the
          // earlier one, so the last value on the wire wins.
          Name = input.ReadString();
          break;
        }
        case 18: {
          Value = input.ReadString();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
