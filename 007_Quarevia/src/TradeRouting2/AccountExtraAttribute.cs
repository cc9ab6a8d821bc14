/*
 * Holds one protobuf message of the TradeRouting2 schema with three optional string fields: name,
 * display name and value. Presence of each is tracked only by whether its backing field is null,
 * so this class has no presence bits. Parsing via Parser or MergeFrom(CodedInputStream) runs
 * InternalMergeFrom, which routes tags 10, 18 and 26 to the three setters and keeps any other tag
 * as an unknown field. WriteTo runs InternalWriteTo, which writes only the present strings, then
 * those unknown fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TradeRouting2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class AccountExtraAttribute : pb::IMessage<AccountExtraAttribute>, pb::IBufferMessage {
  private static readonly pb::MessageParser<AccountExtraAttribute> _parser = new pb::MessageParser<AccountExtraAttribute>(() => new AccountExtraAttribute());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<AccountExtraAttribute> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Zero-based index 19 in the TradeRouting2 file descriptor's message list; it has to follow
    // this message's position in that schema.
    get { return global::TradeRouting2.TradeRouting2Reflection.Descriptor.MessageTypes[19]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public AccountExtraAttribute() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Strings are immutable, so copying the references is enough for the clone; the unknown fields
  /// go through UnknownFieldSet.Clone rather than sharing the reference.
  /// </summary>
  public AccountExtraAttribute(AccountExtraAttribute other) : this() {
    name_ = other.name_;
    displayName_ = other.displayName_;
    value_ = other.value_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public AccountExtraAttribute Clone() {
    return new AccountExtraAttribute(this);
  }

  /// <summary>Field number for the "name" field.</summary>
  public const int NameFieldNumber = 1;
  private readonly static string NameDefaultValue = "";

  private string name_;
  public string Name {
    // An absent name reads as the default, so HasName is the only way to tell absent from
    // set-to-default.
    get { return name_ ?? NameDefaultValue; }
    set {
      // Null throws; ClearName is the way to make the field absent.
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

  /// <summary>Field number for the "display_name" field.</summary>
  public const int DisplayNameFieldNumber = 2;
  private readonly static string DisplayNameDefaultValue = "";

  private string displayName_;
  public string DisplayName {
    get { return displayName_ ?? DisplayNameDefaultValue; }
    set {
      displayName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "display_name" field is set</summary>
  public bool HasDisplayName {
    get { return displayName_ != null; }
  }
  /// <summary>Clears the value of the "display_name" field</summary>
  public void ClearDisplayName() {
    displayName_ = null;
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
    return Equals(other as AccountExtraAttribute);
  }

  public bool Equals(AccountExtraAttribute other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares through the getters, so an absent string equals one set to the default; the unknown
    // fields also have to match.
    if (Name != other.Name) return false;
    if (DisplayName != other.DisplayName) return false;
    if (Value != other.Value) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Only present fields contribute, and because XOR is order-independent, the order of these
    // steps does not change the result.
    if (HasName) hash ^= Name.GetHashCode();
    if (HasDisplayName) hash ^= DisplayName.GetHashCode();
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
    // Tags are the field number shifted left three bits plus wire type 2 for length-delimited
    // strings: 10, 18 and 26 for fields 1, 2 and 3.
    if (HasName) {
      output.WriteRawTag(10);
      output.WriteString(Name);
    }
    if (HasDisplayName) {
      output.WriteRawTag(18);
      output.WriteString(DisplayName);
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
    if (HasName) {
      // One tag byte plus the string's length prefix and its UTF-8 bytes; for a five-letter ASCII
      // name that is 1 + 1 + 5 = 7.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
    }
    if (HasDisplayName) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(DisplayName);
    }
    if (HasValue) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Value);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Copies each string present in other, overwriting this side's value; strings absent in other
  /// leave this side unchanged, and a null other does nothing.
  /// </summary>
  public void MergeFrom(AccountExtraAttribute other) {
    if (other == null) {
      return;
    }
    if (other.HasName) {
      Name = other.Name;
    }
    if (other.HasDisplayName) {
      DisplayName = other.DisplayName;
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
    // Wire type 4 marks an end-group tag; returning hands control back to the caller that started
    // the group.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unrecognised tags are stored here and later rewritten by InternalWriteTo, so a
          // read-write round trip keeps them.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // If a field appears more than once in the input, the last occurrence wins.
          Name = input.ReadString();
          break;
        }
        case 18: {
          DisplayName = input.ReadString();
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
