/*
 * Represents one account as a protobuf message with six optional fields: a signed id, two strings,
 * a signed 64-bit number and two flags. It serialises the account to and from the wire format.
 * Presence of the numeric and boolean fields is tracked in bits of _hasBits0, while each string
 * counts as present when its backing field is non-null. The Has checks decide what InternalWriteTo
 * writes, what CalculateSize counts and what MergeFrom(Account) copies, so those three must stay
 * in step. WriteTo and MergeFrom(CodedInputStream) pass through the library into InternalWriteTo
 * and InternalMergeFrom, and unrecognised fields survive a round trip in _unknownFields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TradingAccount2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class Account : pb::IMessage<Account>, pb::IBufferMessage {
  private static readonly pb::MessageParser<Account> _parser = new pb::MessageParser<Account>(() => new Account());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bits 1, 2, 4 and 8 mark AccountId, LastStatementDate, IsViewOnly and IsUnauthorized as set.
  /// The two strings use null instead of a bit.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<Account> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::TradingAccount2.TradingAccount2Reflection.Descriptor.MessageTypes[4]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public Account() {
    OnConstruction();
  }

  partial void OnConstruction();

  public Account(Account other) : this() {
    // Copying the bits along with the backing fields keeps each field's set or unset state in the
    // copy. Strings are immutable, so sharing them is enough.
    _hasBits0 = other._hasBits0;
    accountId_ = other.accountId_;
    brokerageAccountNumber_ = other.brokerageAccountNumber_;
    name_ = other.name_;
    lastStatementDate_ = other.lastStatementDate_;
    isViewOnly_ = other.isViewOnly_;
    isUnauthorized_ = other.isUnauthorized_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public Account Clone() {
    return new Account(this);
  }

  /// <summary>Field number for the "account_id" field.</summary>
  public const int AccountIdFieldNumber = 1;
  private readonly static int AccountIdDefaultValue = 0;

  private int accountId_;
  public int AccountId {
    get { if ((_hasBits0 & 1) != 0) { return accountId_; } else { return AccountIdDefaultValue; } }
    set {
      _hasBits0 |= 1;
      accountId_ = value;
    }
  }
  /// <summary>Gets whether the "account_id" field is set</summary>
  public bool HasAccountId {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "account_id" field</summary>
  public void ClearAccountId() {
    // Clearing drops only the bit. accountId_ keeps its old value, which the getter hides until
    // the setter runs again.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "brokerage_account_number" field.</summary>
  public const int BrokerageAccountNumberFieldNumber = 2;
  private readonly static string BrokerageAccountNumberDefaultValue = "";

  private string brokerageAccountNumber_;
  public string BrokerageAccountNumber {
    // An unset string reads as empty, so HasBrokerageAccountNumber is the only way to tell an
    // absent value from an empty one.
    get { return brokerageAccountNumber_ ?? BrokerageAccountNumberDefaultValue; }
    set {
      // Null is rejected here. ClearBrokerageAccountNumber is how the field is made absent.
      brokerageAccountNumber_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "brokerage_account_number" field is set</summary>
  public bool HasBrokerageAccountNumber {
    get { return brokerageAccountNumber_ != null; }
  }
  /// <summary>Clears the value of the "brokerage_account_number" field</summary>
  public void ClearBrokerageAccountNumber() {
    brokerageAccountNumber_ = null;
  }

  /// <summary>Field number for the "name" field.</summary>
  public const int NameFieldNumber = 3;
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

  /// <summary>Field number for the "last_statement_date" field.</summary>
  public const int LastStatementDateFieldNumber = 4;
  private readonly static long LastStatementDateDefaultValue = 0L;

  private long lastStatementDate_;
  public long LastStatementDate {
    get { if ((_hasBits0 & 2) != 0) { return lastStatementDate_; } else { return LastStatementDateDefaultValue; } }
    set {
      _hasBits0 |= 2;
      lastStatementDate_ = value;
    }
  }
  /// <summary>Gets whether the "last_statement_date" field is set</summary>
  public bool HasLastStatementDate {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "last_statement_date" field</summary>
  public void ClearLastStatementDate() {
    // As with the other numeric fields, only bit 2 is reset, and lastStatementDate_ keeps its
    // stale value behind the getter.
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "is_view_only" field.</summary>
  public const int IsViewOnlyFieldNumber = 5;
  private readonly static bool IsViewOnlyDefaultValue = false;

  private bool isViewOnly_;
  public bool IsViewOnly {
    get { if ((_hasBits0 & 4) != 0) { return isViewOnly_; } else { return IsViewOnlyDefaultValue; } }
    set {
      _hasBits0 |= 4;
      isViewOnly_ = value;
    }
  }
  /// <summary>Gets whether the "is_view_only" field is set</summary>
  public bool HasIsViewOnly {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "is_view_only" field</summary>
  public void ClearIsViewOnly() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "is_unauthorized" field.</summary>
  public const int IsUnauthorizedFieldNumber = 6;
  private readonly static bool IsUnauthorizedDefaultValue = false;

  private bool isUnauthorized_;
  public bool IsUnauthorized {
    get { if ((_hasBits0 & 8) != 0) { return isUnauthorized_; } else { return IsUnauthorizedDefaultValue; } }
    set {
      _hasBits0 |= 8;
      isUnauthorized_ = value;
    }
  }
  /// <summary>Gets whether the "is_unauthorized" field is set</summary>
  public bool HasIsUnauthorized {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "is_unauthorized" field</summary>
  public void ClearIsUnauthorized() {
    _hasBits0 &= ~8;
  }

  public override bool Equals(object other) {
    return Equals(other as Account);
  }

  public bool Equals(Account other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Comparisons go through the getters, so presence itself is not compared. An unset AccountId
    // and one set to 0 both read 0 and pass this check.
    if (AccountId != other.AccountId) return false;
    if (BrokerageAccountNumber != other.BrokerageAccountNumber) return false;
    if (Name != other.Name) return false;
    if (LastStatementDate != other.LastStatementDate) return false;
    if (IsViewOnly != other.IsViewOnly) return false;
    if (IsUnauthorized != other.IsUnauthorized) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Only present fields are mixed in, each XORed onto a starting value of 1.
    if (HasAccountId) hash ^= AccountId.GetHashCode();
    if (HasBrokerageAccountNumber) hash ^= BrokerageAccountNumber.GetHashCode();
    if (HasName) hash ^= Name.GetHashCode();
    if (HasLastStatementDate) hash ^= LastStatementDate.GetHashCode();
    if (HasIsViewOnly) hash ^= IsViewOnly.GetHashCode();
    if (HasIsUnauthorized) hash ^= IsUnauthorized.GetHashCode();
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
    if (HasAccountId) {
      output.WriteRawTag(8);
      // Tag 8 is field 1 as a varint. WriteSInt32 zigzag-encodes the id so that small negative
      // values stay short; for example, -1 becomes 1 and takes one byte.
      output.WriteSInt32(AccountId);
    }
    if (HasBrokerageAccountNumber) {
      // Tags 18 and 26 are fields 2 and 3 with the length-delimited wire type: a length prefix
      // followed by the UTF-8 bytes.
      output.WriteRawTag(18);
      output.WriteString(BrokerageAccountNumber);
    }
    if (HasName) {
      output.WriteRawTag(26);
      output.WriteString(Name);
    }
    if (HasLastStatementDate) {
      // Tag 32 is field 4 as a zigzag varint, which matches the ReadSInt64 in InternalMergeFrom.
      output.WriteRawTag(32);
      output.WriteSInt64(LastStatementDate);
    }
    if (HasIsViewOnly) {
      // Tags 40 and 48 are fields 5 and 6 as varints. A flag set to false is still written,
      // because presence decides, not the value.
      output.WriteRawTag(40);
      output.WriteBool(IsViewOnly);
    }
    if (HasIsUnauthorized) {
      output.WriteRawTag(48);
      output.WriteBool(IsUnauthorized);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasAccountId) {
      // Every field number here is below 16, so its tag takes one byte, counted as the leading 1.
      // For example, an AccountId of -1 costs 1 + 1 = 2 bytes.
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(AccountId);
    }
    if (HasBrokerageAccountNumber) {
      // ComputeStringSize includes the length prefix, so a value of "abc" costs 1 + (1 + 3) = 5
      // bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(BrokerageAccountNumber);
    }
    if (HasName) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
    }
    if (HasLastStatementDate) {
      size += 1 + pb::CodedOutputStream.ComputeSInt64Size(LastStatementDate);
    }
    if (HasIsViewOnly) {
      // A bool always encodes to one byte after its one-byte tag.
      size += 1 + 1;
    }
    if (HasIsUnauthorized) {
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(Account other) {
    if (other == null) {
      return;
    }
    // Only fields present in other overwrite this one. Absent fields leave the current values and
    // bits alone.
    if (other.HasAccountId) {
      AccountId = other.AccountId;
    }
    if (other.HasBrokerageAccountNumber) {
      BrokerageAccountNumber = other.BrokerageAccountNumber;
    }
    if (other.HasName) {
      Name = other.Name;
    }
    if (other.HasLastStatementDate) {
      LastStatementDate = other.LastStatementDate;
    }
    if (other.HasIsViewOnly) {
      IsViewOnly = other.IsViewOnly;
    }
    if (other.HasIsUnauthorized) {
      IsUnauthorized = other.IsUnauthorized;
    }
    // Unknown fields from both messages are combined rather than replaced.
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
          // Unrecognised tags go into _unknownFields so they are written back later. This includes
          // a known field number that arrives with a different wire type.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // Each setter also sets the field's presence bit, so a field read from the wire counts
          // as present even when its value is the default. If a tag appears twice, the later value
          // overwrites the earlier one.
          AccountId = input.ReadSInt32();
          break;
        }
        case 18: {
          BrokerageAccountNumber = input.ReadString();
          break;
        }
        case 26: {
          Name = input.ReadString();
          break;
        }
        case 32: {
          LastStatementDate = input.ReadSInt64();
          break;
        }
        case 40: {
          IsViewOnly = input.ReadBool();
          break;
        }
        case 48: {
          IsUnauthorized = input.ReadBool();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
