/*
 * Defines a Protocol Buffers message with two optional scalar identifiers, a contract id and an
 * account id, whose presence is tracked apart from their values. Bit 1 of _hasBits0 marks the
 * contract id and bit 2 the account id. The getters return 0 unless the bit is set, and equality,
 * hashing, sizing, writing and merging all check these bits. During parsing, tags it does not
 * recognize go to _unknownFields and are written back after the known fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Order2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class OrderEntitlementRequest : pb::IMessage<OrderEntitlementRequest>, pb::IBufferMessage {
  private static readonly pb::MessageParser<OrderEntitlementRequest> _parser = new pb::MessageParser<OrderEntitlementRequest>(() => new OrderEntitlementRequest());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// The presence mask: value 1 is ContractId and 2 is AccountId. Clearing a field removes only its
  /// bit and leaves the old value in the backing field.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<OrderEntitlementRequest> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Order2.Order2Reflection.Descriptor.MessageTypes[27]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public OrderEntitlementRequest() {
    OnConstruction();
  }

  partial void OnConstruction();

  public OrderEntitlementRequest(OrderEntitlementRequest other) : this() {
    // The mask is copied together with the raw fields, so a field that was cleared stays hidden in
    // the clone even though its old value is copied.
    _hasBits0 = other._hasBits0;
    contractId_ = other.contractId_;
    accountId_ = other.accountId_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public OrderEntitlementRequest Clone() {
    return new OrderEntitlementRequest(this);
  }

  /// <summary>Field number for the "contract_id" field.</summary>
  public const int ContractIdFieldNumber = 1;
  private readonly static uint ContractIdDefaultValue = 0;

  private uint contractId_;
  public uint ContractId {
    // A value that was set and later cleared is still held in contractId_, but this getter hides
    // it behind the default of 0.
    get { if ((_hasBits0 & 1) != 0) { return contractId_; } else { return ContractIdDefaultValue; } }
    set {
      _hasBits0 |= 1;
      contractId_ = value;
    }
  }
  /// <summary>Gets whether the "contract_id" field is set</summary>
  public bool HasContractId {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "contract_id" field</summary>
  public void ClearContractId() {
    // ~1 keeps every bit except the lowest; for example, mask 3 (both fields set) becomes 2 (only
    // AccountId set).
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "account_id" field.</summary>
  public const int AccountIdFieldNumber = 2;
  private readonly static int AccountIdDefaultValue = 0;

  private int accountId_;
  public int AccountId {
    get { if ((_hasBits0 & 2) != 0) { return accountId_; } else { return AccountIdDefaultValue; } }
    set {
      _hasBits0 |= 2;
      accountId_ = value;
    }
  }
  /// <summary>Gets whether the "account_id" field is set</summary>
  public bool HasAccountId {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "account_id" field</summary>
  public void ClearAccountId() {
    _hasBits0 &= ~2;
  }

  public override bool Equals(object other) {
    return Equals(other as OrderEntitlementRequest);
  }

  public bool Equals(OrderEntitlementRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Comparison goes through the getters, so an unset field and one explicitly set to 0 count as
    // equal here.
    if (ContractId != other.ContractId) return false;
    if (AccountId != other.AccountId) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Only fields that are present contribute to the hash.
    if (HasContractId) hash ^= ContractId.GetHashCode();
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
    if (HasContractId) {
      // Tag 8 = field 1 << 3 | wire type 0 (varint).
      output.WriteRawTag(8);
      output.WriteUInt32(ContractId);
    }
    if (HasAccountId) {
      output.WriteRawTag(16);
      // AccountId is written ZigZag-encoded as sint32: -1 becomes 1 and 1 becomes 2. A small
      // negative id therefore takes one byte instead of the ten a plain int32 varint would need.
      output.WriteSInt32(AccountId);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasContractId) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ContractId);
    }
    if (HasAccountId) {
      // One tag byte plus the length of the ZigZag varint, matching what InternalWriteTo writes
      // for field 2.
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(AccountId);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(OrderEntitlementRequest other) {
    if (other == null) {
      return;
    }
    // Only fields present in other overwrite this message; fields unset in other leave the current
    // values and bits as they are.
    if (other.HasContractId) {
      ContractId = other.ContractId;
    }
    if (other.HasAccountId) {
      AccountId = other.AccountId;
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
          ContractId = input.ReadUInt32();
          break;
        }
        case 16: {
          // Tag 16 = field 2 << 3 | varint. The value read is ZigZag-decoded, and the setter marks
          // bit 2 present even when the value is 0.
          AccountId = input.ReadSInt32();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
