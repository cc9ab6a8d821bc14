/*
 * Describes an external account as a protobuf message of four optional string fields: account
 * number, type, origin and give-up member id. Each field counts as unset while its backing string
 * is null, so there are no presence bits, and the getters return an empty string for unset fields
 * while the setters refuse null. InternalWriteTo emits only set fields in field-number order,
 * followed by preserved unknown fields, and CalculateSize predicts the same byte count.
 * InternalMergeFrom fills fields from tags, with later occurrences of a tag replacing earlier
 * ones.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Order2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class ExternalAccount : pb::IMessage<ExternalAccount>, pb::IBufferMessage {
  private static readonly pb::MessageParser<ExternalAccount> _parser = new pb::MessageParser<ExternalAccount>(() => new ExternalAccount());
  /// <summary>
  /// Holds input fields this message does not recognise so they can be written back out; stays null
  /// until the first one appears.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<ExternalAccount> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Order2.Order2Reflection.Descriptor.MessageTypes[33]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public ExternalAccount() {
    OnConstruction();
  }

  partial void OnConstruction();

  public ExternalAccount(ExternalAccount other) : this() {
    // All four fields are immutable strings, so copying the references is enough for an
    // independent copy.
    externalAccountNumber_ = other.externalAccountNumber_;
    accountType_ = other.accountType_;
    accountOrigin_ = other.accountOrigin_;
    giveUpMemberId_ = other.giveUpMemberId_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public ExternalAccount Clone() {
    return new ExternalAccount(this);
  }

  /// <summary>Field number for the "external_account_number" field.</summary>
  public const int ExternalAccountNumberFieldNumber = 1;
  private readonly static string ExternalAccountNumberDefaultValue = "";

  private string externalAccountNumber_;
  public string ExternalAccountNumber {
    get { return externalAccountNumber_ ?? ExternalAccountNumberDefaultValue; }
    set {
      // Setting an empty string still marks the field as present and puts it on the wire;
      // ClearExternalAccountNumber is the only way to unset it.
      externalAccountNumber_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "external_account_number" field is set</summary>
  public bool HasExternalAccountNumber {
    get { return externalAccountNumber_ != null; }
  }
  /// <summary>Clears the value of the "external_account_number" field</summary>
  public void ClearExternalAccountNumber() {
    externalAccountNumber_ = null;
  }

  /// <summary>Field number for the "account_type" field.</summary>
  public const int AccountTypeFieldNumber = 2;
  private readonly static string AccountTypeDefaultValue = "";

  private string accountType_;
  public string AccountType {
    get { return accountType_ ?? AccountTypeDefaultValue; }
    set {
      accountType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "account_type" field is set</summary>
  public bool HasAccountType {
    get { return accountType_ != null; }
  }
  /// <summary>Clears the value of the "account_type" field</summary>
  public void ClearAccountType() {
    accountType_ = null;
  }

  /// <summary>Field number for the "account_origin" field.</summary>
  public const int AccountOriginFieldNumber = 3;
  private readonly static string AccountOriginDefaultValue = "";

  private string accountOrigin_;
  public string AccountOrigin {
    get { return accountOrigin_ ?? AccountOriginDefaultValue; }
    set {
      accountOrigin_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "account_origin" field is set</summary>
  public bool HasAccountOrigin {
    get { return accountOrigin_ != null; }
  }
  /// <summary>Clears the value of the "account_origin" field</summary>
  public void ClearAccountOrigin() {
    accountOrigin_ = null;
  }

  /// <summary>Field number for the "give_up_member_id" field.</summary>
  public const int GiveUpMemberIdFieldNumber = 4;
  private readonly static string GiveUpMemberIdDefaultValue = "";

  private string giveUpMemberId_;
  public string GiveUpMemberId {
    get { return giveUpMemberId_ ?? GiveUpMemberIdDefaultValue; }
    set {
      giveUpMemberId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "give_up_member_id" field is set</summary>
  public bool HasGiveUpMemberId {
    get { return giveUpMemberId_ != null; }
  }
  /// <summary>Clears the value of the "give_up_member_id" field</summary>
  public void ClearGiveUpMemberId() {
    giveUpMemberId_ = null;
  }

  public override bool Equals(object other) {
    return Equals(other as ExternalAccount);
  }

  public bool Equals(ExternalAccount other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // String == compares content, not references.
    if (ExternalAccountNumber != other.ExternalAccountNumber) return false;
    if (AccountType != other.AccountType) return false;
    if (AccountOrigin != other.AccountOrigin) return false;
    if (GiveUpMemberId != other.GiveUpMemberId) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Unset fields are skipped, so their empty defaults add nothing to the hash.
    if (HasExternalAccountNumber) hash ^= ExternalAccountNumber.GetHashCode();
    if (HasAccountType) hash ^= AccountType.GetHashCode();
    if (HasAccountOrigin) hash ^= AccountOrigin.GetHashCode();
    if (HasGiveUpMemberId) hash ^= GiveUpMemberId.GetHashCode();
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
    if (HasExternalAccountNumber) {
      // Tags 10, 18, 26 and 34 are fields 1 to 4, each field number shifted left three bits and
      // ORed with wire type 2, length-delimited.
      output.WriteRawTag(10);
      output.WriteString(ExternalAccountNumber);
    }
    if (HasAccountType) {
      output.WriteRawTag(18);
      output.WriteString(AccountType);
    }
    if (HasAccountOrigin) {
      output.WriteRawTag(26);
      output.WriteString(AccountOrigin);
    }
    if (HasGiveUpMemberId) {
      output.WriteRawTag(34);
      output.WriteString(GiveUpMemberId);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasExternalAccountNumber) {
      // One tag byte, because every field number here is below 16, plus the length prefix and the
      // UTF-8 bytes; a 300-character ASCII value needs a two-byte length, giving 1 + 2 + 300 =
      // 303.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ExternalAccountNumber);
    }
    if (HasAccountType) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(AccountType);
    }
    if (HasAccountOrigin) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(AccountOrigin);
    }
    if (HasGiveUpMemberId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(GiveUpMemberId);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(ExternalAccount other) {
    if (other == null) {
      return;
    }
    // Only set fields of other replace the values here; a field set here but unset in other is
    // kept.
    if (other.HasExternalAccountNumber) {
      ExternalAccountNumber = other.ExternalAccountNumber;
    }
    if (other.HasAccountType) {
      AccountType = other.AccountType;
    }
    if (other.HasAccountOrigin) {
      AccountOrigin = other.AccountOrigin;
    }
    if (other.HasGiveUpMemberId) {
      GiveUpMemberId = other.GiveUpMemberId;
    }
    // The unknown fields of both messages are combined; the result stays null if neither has any.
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
          // Unmatched tags, such as field 2 sent with a non-string wire type, go to _unknownFields
          // instead of setting AccountType.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // If the same tag appears twice, the later string replaces the earlier one.
          ExternalAccountNumber = input.ReadString();
          break;
        }
        case 18: {
          AccountType = input.ReadString();
          break;
        }
        case 26: {
          AccountOrigin = input.ReadString();
          break;
        }
        case 34: {
          GiveUpMemberId = input.ReadString();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
