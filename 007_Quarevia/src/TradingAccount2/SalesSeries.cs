/*
 * Implements a message with two optional strings, Number (field 1) and Name (field 2), plus a list
 * of Account entries (field 3), and keeps unrecognized fields. Each string stays null until set,
 * so HasNumber and HasName can tell an unset field from one set to "". The getters still return ""
 * in both cases. Writes go WriteTo → WriteRawMessage → InternalWriteTo, emitting fields in number
 * order. Reads go MergeFrom(CodedInputStream) → ReadRawMessage → InternalMergeFrom. Merging
 * overwrites only strings the other side has set and appends accounts.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TradingAccount2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class SalesSeries : pb::IMessage<SalesSeries>, pb::IBufferMessage {
  private static readonly pb::MessageParser<SalesSeries> _parser = new pb::MessageParser<SalesSeries>(() => new SalesSeries());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<SalesSeries> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 3 is SalesSeries' position in the TradingAccount2Reflection type list. Reordering that
    // list requires updating this number.
    get { return global::TradingAccount2.TradingAccount2Reflection.Descriptor.MessageTypes[3]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public SalesSeries() {
    OnConstruction();
  }

  partial void OnConstruction();

  public SalesSeries(SalesSeries other) : this() {
    // The string references are copied as they are, nulls included, so the copy keeps the same set
    // or unset state. Strings are immutable, so sharing them is harmless.
    number_ = other.number_;
    name_ = other.name_;
    // RepeatedField.Clone gives the copy its own list with cloned Account items, so changes to one
    // instance's accounts leave the other's alone.
    accounts_ = other.accounts_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public SalesSeries Clone() {
    return new SalesSeries(this);
  }

  /// <summary>Field number for the "number" field.</summary>
  public const int NumberFieldNumber = 1;
  private readonly static string NumberDefaultValue = "";

  private string number_;
  public string Number {
    // An unset field reads as "". Check HasNumber when absence and an empty string must be told
    // apart.
    get { return number_ ?? NumberDefaultValue; }
    set {
      // Assigning null throws ArgumentNullException. Use ClearNumber to make the field unset.
      number_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "number" field is set</summary>
  public bool HasNumber {
    get { return number_ != null; }
  }
  /// <summary>Clears the value of the "number" field</summary>
  public void ClearNumber() {
    // After this call HasNumber is false, and InternalWriteTo and CalculateSize skip field 1.
    number_ = null;
  }

  /// <summary>Field number for the "name" field.</summary>
  public const int NameFieldNumber = 2;
  private readonly static string NameDefaultValue = "";

  private string name_;
  public string Name {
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

  /// <summary>Field number for the "accounts" field.</summary>
  public const int AccountsFieldNumber = 3;
  /// <summary>
  /// Tag 26 is (3 &lt;&lt; 3) | 2: field 3 with the length-delimited wire type. The same value is
  /// the case label in InternalMergeFrom.
  /// </summary>
  private static readonly pb::FieldCodec<global::TradingAccount2.Account> _repeated_accounts_codec
      = pb::FieldCodec.ForMessage(26, global::TradingAccount2.Account.Parser);
  /// <summary>
  /// The list is readonly and never null. Callers change its contents through Accounts but cannot
  /// replace it.
  /// </summary>
  private readonly pbc::RepeatedField<global::TradingAccount2.Account> accounts_ = new pbc::RepeatedField<global::TradingAccount2.Account>();
  public pbc::RepeatedField<global::TradingAccount2.Account> Accounts {
    get { return accounts_; }
  }

  public override bool Equals(object other) {
    return Equals(other as SalesSeries);
  }

  public bool Equals(SalesSeries other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Number != other.Number) return false;
    if (Name != other.Name) return false;
    // Accounts are compared in order, element by element.
    if(!accounts_.Equals(other.accounts_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasNumber) hash ^= Number.GetHashCode();
    if (HasName) hash ^= Name.GetHashCode();
    hash ^= accounts_.GetHashCode();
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
    if (HasNumber) {
      // Raw tag 10 is (1 << 3) | 2, field 1 with the length-delimited wire type. Field 2 uses 18,
      // which is (2 << 3) | 2.
      output.WriteRawTag(10);
      output.WriteString(Number);
    }
    if (HasName) {
      output.WriteRawTag(18);
      output.WriteString(Name);
    }
    accounts_.WriteTo(ref output, _repeated_accounts_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasNumber) {
      // The 1 is the single-byte tag. ComputeStringSize adds the length prefix and the UTF-8
      // bytes, so Number "AB" costs 1 + 1 + 2 = 4 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Number);
    }
    if (HasName) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
    }
    size += accounts_.CalculateSize(_repeated_accounts_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(SalesSeries other) {
    if (other == null) {
      return;
    }
    // Only set fields overwrite. An unset Number in other leaves this instance's Number as it was.
    if (other.HasNumber) {
      Number = other.Number;
    }
    if (other.HasName) {
      Name = other.Name;
    }
    // Accounts are appended, so merging 2 accounts into a series with 1 gives 3.
    accounts_.Add(other.accounts_);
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
          // The value goes through the setter, so a parsed field counts as set even when the
          // string is empty. A later tag 10 replaces the earlier value.
          Number = input.ReadString();
          break;
        }
        case 18: {
          Name = input.ReadString();
          break;
        }
        case 26: {
          // Each tag 26 parses one Account with Account.Parser and appends it to accounts_.
          accounts_.AddEntriesFrom(ref input, _repeated_accounts_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
