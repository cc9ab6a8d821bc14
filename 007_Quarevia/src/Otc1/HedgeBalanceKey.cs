/*
 * Identifies a hedge balance as an extendable protobuf message keyed by a signed account number
 * and an unsigned contract number. It also holds registered extensions and unknown fields. Both
 * numbers track presence in _hasBits0, bit 1 for the account and bit 2 for the contract, and each
 * method tests those bits before using the values. Extensions live in an ExtensionSet created on
 * first use. The extension accessors, equality, hashing, sizing, writing and merging all include
 * that set. Parsing offers each unrecognised tag to that set before keeping it as an unknown
 * field.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Otc1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class HedgeBalanceKey : pb::IExtendableMessage<HedgeBalanceKey>, pb::IBufferMessage {
  private static readonly pb::MessageParser<HedgeBalanceKey> _parser = new pb::MessageParser<HedgeBalanceKey>(() => new HedgeBalanceKey());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Stays null until an extension is stored or parsed. The static ExtensionSet helpers take it by
  /// ref so that they can create it.
  /// </summary>
  private pb::ExtensionSet<HedgeBalanceKey> _extensions;
  private pb::ExtensionSet<HedgeBalanceKey> _Extensions { get { return _extensions; } }
  /// <summary>
  /// Bit 1 marks AccountId as set and bit 2 marks ContractId, so each field can be cleared without
  /// affecting the other.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<HedgeBalanceKey> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Otc1.Otc1Reflection.Descriptor.MessageTypes[2]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public HedgeBalanceKey() {
    OnConstruction();
  }

  partial void OnConstruction();

  public HedgeBalanceKey(HedgeBalanceKey other) : this() {
    _hasBits0 = other._hasBits0;
    accountId_ = other.accountId_;
    contractId_ = other.contractId_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    // Extensions are cloned along with the unknown fields, so the copy keeps both.
    _extensions = pb::ExtensionSet.Clone(other._extensions);
  }

  public HedgeBalanceKey Clone() {
    return new HedgeBalanceKey(this);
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

  /// <summary>Field number for the "contract_id" field.</summary>
  public const int ContractIdFieldNumber = 2;
  private readonly static uint ContractIdDefaultValue = 0;

  private uint contractId_;
  public uint ContractId {
    // Tests bit 2, not bit 1, so an unset contract reads as 0 even when the account is set.
    get { if ((_hasBits0 & 2) != 0) { return contractId_; } else { return ContractIdDefaultValue; } }
    set {
      _hasBits0 |= 2;
      contractId_ = value;
    }
  }
  /// <summary>Gets whether the "contract_id" field is set</summary>
  public bool HasContractId {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "contract_id" field</summary>
  public void ClearContractId() {
    // Masks off only bit 2. For example, with both fields set (_hasBits0 = 3) this leaves 1, so
    // AccountId stays present.
    _hasBits0 &= ~2;
  }

  public override bool Equals(object other) {
    return Equals(other as HedgeBalanceKey);
  }

  public bool Equals(HedgeBalanceKey other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (AccountId != other.AccountId) return false;
    if (ContractId != other.ContractId) return false;
    // The extension sets must also match, so two keys with the same numbers but different
    // extensions are unequal.
    if (!Equals(_extensions, other._extensions)) {
      return false;
    }
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasAccountId) hash ^= AccountId.GetHashCode();
    if (HasContractId) hash ^= ContractId.GetHashCode();
    if (_extensions != null) {
      hash ^= _extensions.GetHashCode();
    }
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
      // Account ids are written as zigzag sint32 so that negative values stay short, while the
      // contract id uses a plain unsigned varint.
      output.WriteSInt32(AccountId);
    }
    if (HasContractId) {
      output.WriteRawTag(16);
      output.WriteUInt32(ContractId);
    }
    if (_extensions != null) {
      // Extensions are written after the declared fields and before the unknown fields.
      _extensions.WriteTo(ref output);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasAccountId) {
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(AccountId);
    }
    if (HasContractId) {
      // Unsigned varint size: 127 fits in one byte and 300 needs two, so ContractId 300 adds 1 + 2
      // = 3.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ContractId);
    }
    if (_extensions != null) {
      size += _extensions.CalculateSize();
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(HedgeBalanceKey other) {
    if (other == null) {
      return;
    }
    if (other.HasAccountId) {
      AccountId = other.AccountId;
    }
    if (other.HasContractId) {
      ContractId = other.ContractId;
    }
    // Extension values from other are merged into this set, which is created first if it does not
    // exist yet.
    pb::ExtensionSet.MergeFrom(ref _extensions, other._extensions);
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
          // An unrecognised tag is first offered to the extension registry in the parse context.
          // Only when no registered extension claims it does it go to the unknown set.
          if (!pb::ExtensionSet.TryMergeFieldFrom(ref _extensions, ref input)) {
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          }
          break;
        case 8: {
          AccountId = input.ReadSInt32();
          break;
        }
        case 16: {
          // Tag 16 is field 2 as a plain varint, matching WriteUInt32.
          ContractId = input.ReadUInt32();
          break;
        }
      }
    }
  }

  public TValue GetExtension<TValue>(pb::Extension<HedgeBalanceKey, TValue> extension) {
    // Returns the stored value, or the extension's default when none is set.
    return pb::ExtensionSet.Get(ref _extensions, extension);
  }
  public pbc::RepeatedField<TValue> GetExtension<TValue>(pb::RepeatedExtension<HedgeBalanceKey, TValue> extension) {
    return pb::ExtensionSet.Get(ref _extensions, extension);
  }
  public pbc::RepeatedField<TValue> GetOrInitializeExtension<TValue>(pb::RepeatedExtension<HedgeBalanceKey, TValue> extension) {
    // Unlike GetExtension, this creates and stores an empty list when none exists, so items added
    // to the result are kept.
    return pb::ExtensionSet.GetOrInitialize(ref _extensions, extension);
  }
  public void SetExtension<TValue>(pb::Extension<HedgeBalanceKey, TValue> extension, TValue value) {
    pb::ExtensionSet.Set(ref _extensions, extension, value);
  }
  public bool HasExtension<TValue>(pb::Extension<HedgeBalanceKey, TValue> extension) {
    return pb::ExtensionSet.Has(ref _extensions, extension);
  }
  public void ClearExtension<TValue>(pb::Extension<HedgeBalanceKey, TValue> extension) {
    pb::ExtensionSet.Clear(ref _extensions, extension);
  }
  public void ClearExtension<TValue>(pb::RepeatedExtension<HedgeBalanceKey, TValue> extension) {
    pb::ExtensionSet.Clear(ref _extensions, extension);
  }

}

}

#endregion Designer generated code
