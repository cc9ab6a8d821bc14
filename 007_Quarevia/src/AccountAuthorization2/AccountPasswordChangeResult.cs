/*
 * Holds the outcome of an account password change as a protobuf message with one optional signed
 * integer field, account_id, and converts it to and from the protobuf wire format. A bit in
 * _hasBits0 records whether the id was set, so an unset id reads as 0 but is not written, hashed
 * or merged. Reading goes from MergeFrom(CodedInputStream) into InternalMergeFrom, and writing
 * goes from WriteTo into InternalWriteTo. CalculateSize returns exactly the bytes that write
 * produces, and fields this class does not recognize are kept in _unknownFields and written back
 * after account_id.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace AccountAuthorization2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class AccountPasswordChangeResult : pb::IMessage<AccountPasswordChangeResult>, pb::IBufferMessage {
  private static readonly pb::MessageParser<AccountPasswordChangeResult> _parser = new pb::MessageParser<AccountPasswordChangeResult>(() => new AccountPasswordChangeResult());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Only bit 1 is used, for AccountId. The setter turns it on and ClearAccountId turns it off,
  /// while accountId_ keeps its old value behind the getter's default.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<AccountPasswordChangeResult> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 5 must match this message's position in the file descriptor that
    // AccountAuthorization2Reflection builds.
    get { return global::AccountAuthorization2.AccountAuthorization2Reflection.Descriptor.MessageTypes[5]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public AccountPasswordChangeResult() {
    OnConstruction();
  }

  partial void OnConstruction();

  public AccountPasswordChangeResult(AccountPasswordChangeResult other) : this() {
    // Copying the bits as well as the value keeps presence, so cloning an instance with no id
    // still gives HasAccountId false.
    _hasBits0 = other._hasBits0;
    accountId_ = other.accountId_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public AccountPasswordChangeResult Clone() {
    return new AccountPasswordChangeResult(this);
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
    _hasBits0 &= ~1;
  }

  public override bool Equals(object other) {
    return Equals(other as AccountPasswordChangeResult);
  }

  public bool Equals(AccountPasswordChangeResult other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // The comparison goes through the getter, so an unset id and an id set to 0 compare equal.
    // This agrees with GetHashCode, where a set 0 XORs in 0.
    if (AccountId != other.AccountId) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasAccountId) hash ^= AccountId.GetHashCode();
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
      // Tag 8 is field 1 with the varint wire type. WriteSInt32 zigzag-encodes the value, so -1 is
      // sent as 1 and 1 as 2.
      output.WriteSInt32(AccountId);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasAccountId) {
      // One tag byte plus the zigzag varint. For example, AccountId 100 becomes 200, which needs
      // two varint bytes, so the total is 3.
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(AccountId);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(AccountPasswordChangeResult other) {
    if (other == null) {
      return;
    }
    if (other.HasAccountId) {
      AccountId = other.AccountId;
    }
    // Unknown fields from other are combined with the ones already held here, not swapped in.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 marks the end of a group, so reading stops and control returns to the caller.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Any tag other than 8 is kept, so it survives a read followed by a write.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // If field 1 appears more than once in the input, the last value wins.
          AccountId = input.ReadSInt32();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
