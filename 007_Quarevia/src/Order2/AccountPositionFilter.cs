/*
 * A protobuf message with four optional scalar fields, entry 23 of Order2Reflection. A bit in
 * _hasBits0 records whether each field was set, and getters fall back to a fixed default when the
 * bit is off. Serialization, size, hashing and merging include a field only when its bit is on.
 * Equals compares the values the getters return. InternalMergeFrom sends each recognized tag to
 * the matching setter and stores anything else as unknown.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Order2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class AccountPositionFilter : pb::IMessage<AccountPositionFilter>, pb::IBufferMessage {
  private static readonly pb::MessageParser<AccountPositionFilter> _parser = new pb::MessageParser<AccountPositionFilter>(() => new AccountPositionFilter());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 1 is account_id, 2 contract_id, 4 is_short and 8 current_day_only. Setters turn a bit on
  /// and Clear methods turn it off.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<AccountPositionFilter> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Order2.Order2Reflection.Descriptor.MessageTypes[23]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public AccountPositionFilter() {
    OnConstruction();
  }

  partial void OnConstruction();

  public AccountPositionFilter(AccountPositionFilter other) : this() {
    // Presence bits and backing fields are copied together, so the copy reports the same Has
    // values and returns the same getter results.
    _hasBits0 = other._hasBits0;
    accountId_ = other.accountId_;
    contractId_ = other.contractId_;
    isShort_ = other.isShort_;
    currentDayOnly_ = other.currentDayOnly_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public AccountPositionFilter Clone() {
    return new AccountPositionFilter(this);
  }

  /// <summary>Field number for the "account_id" field.</summary>
  public const int AccountIdFieldNumber = 1;
  private readonly static int AccountIdDefaultValue = 0;

  private int accountId_;
  public int AccountId {
    // With bit 1 off this returns 0, regardless of what accountId_ holds.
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
    // Clearing drops only bit 1. accountId_ keeps its old value but is no longer returned or
    // written.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "contract_id" field.</summary>
  public const int ContractIdFieldNumber = 2;
  /// <summary>
  /// contract_id is field 2 here, while in AccountOrderFilter it is field 5, so each message
  /// encodes it under a different tag.
  /// </summary>
  private readonly static uint ContractIdDefaultValue = 0;

  private uint contractId_;
  public uint ContractId {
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
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "is_short" field.</summary>
  public const int IsShortFieldNumber = 3;
  private readonly static bool IsShortDefaultValue = false;

  private bool isShort_;
  public bool IsShort {
    // An unset IsShort reads false, the same as one set to false, so use HasIsShort to tell them
    // apart.
    get { if ((_hasBits0 & 4) != 0) { return isShort_; } else { return IsShortDefaultValue; } }
    set {
      _hasBits0 |= 4;
      isShort_ = value;
    }
  }
  /// <summary>Gets whether the "is_short" field is set</summary>
  public bool HasIsShort {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "is_short" field</summary>
  public void ClearIsShort() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "current_day_only" field.</summary>
  public const int CurrentDayOnlyFieldNumber = 4;
  private readonly static bool CurrentDayOnlyDefaultValue = false;

  private bool currentDayOnly_;
  public bool CurrentDayOnly {
    get { if ((_hasBits0 & 8) != 0) { return currentDayOnly_; } else { return CurrentDayOnlyDefaultValue; } }
    set {
      _hasBits0 |= 8;
      currentDayOnly_ = value;
    }
  }
  /// <summary>Gets whether the "current_day_only" field is set</summary>
  public bool HasCurrentDayOnly {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "current_day_only" field</summary>
  public void ClearCurrentDayOnly() {
    _hasBits0 &= ~8;
  }

  public override bool Equals(object other) {
    return Equals(other as AccountPositionFilter);
  }

  public bool Equals(AccountPositionFilter other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Equality follows getter values, so an unset field matches one set explicitly to its default.
    if (AccountId != other.AccountId) return false;
    if (ContractId != other.ContractId) return false;
    if (IsShort != other.IsShort) return false;
    if (CurrentDayOnly != other.CurrentDayOnly) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Unset fields add nothing, and a filter with no fields and no unknown fields hashes to 1.
    if (HasAccountId) hash ^= AccountId.GetHashCode();
    if (HasContractId) hash ^= ContractId.GetHashCode();
    if (HasIsShort) hash ^= IsShort.GetHashCode();
    if (HasCurrentDayOnly) hash ^= CurrentDayOnly.GetHashCode();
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
      // Tag 8 is field 1 with wire type 0. The later tags 16, 24 and 32 follow the same pattern
      // for fields 2 to 4.
      output.WriteRawTag(8);
      // ZigZag encoding keeps small negative account ids short. For example, -2 maps to 3 and
      // takes one byte.
      output.WriteSInt32(AccountId);
    }
    if (HasContractId) {
      output.WriteRawTag(16);
      // Field 2 here gives tag 16, whereas AccountOrderFilter writes its contract_id under tag 40.
      output.WriteUInt32(ContractId);
    }
    if (HasIsShort) {
      output.WriteRawTag(24);
      output.WriteBool(IsShort);
    }
    if (HasCurrentDayOnly) {
      output.WriteRawTag(32);
      output.WriteBool(CurrentDayOnly);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasAccountId) {
      // One tag byte plus the ZigZag varint length. For example, AccountId -64 zigzags to 127 and
      // costs 2 bytes in all, while -65 zigzags to 129 and costs 3.
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(AccountId);
    }
    if (HasContractId) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ContractId);
    }
    if (HasIsShort) {
      // Bools always cost two bytes: the tag and a single value byte.
      size += 1 + 1;
    }
    if (HasCurrentDayOnly) {
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(AccountPositionFilter other) {
    if (other == null) {
      return;
    }
    // A field unset in other leaves this instance's value and presence bit unchanged.
    if (other.HasAccountId) {
      AccountId = other.AccountId;
    }
    if (other.HasContractId) {
      ContractId = other.ContractId;
    }
    if (other.HasIsShort) {
      IsShort = other.IsShort;
    }
    if (other.HasCurrentDayOnly) {
      CurrentDayOnly = other.CurrentDayOnly;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // The wire type sits in the low three bits of the tag. The value 4 marks an end-group tag and
    // stops this read.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Tags that match no case, including a known field number sent with the wrong wire type,
          // are kept so they are written back out.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // The setter marks account_id present even when the value read is 0.
          AccountId = input.ReadSInt32();
          break;
        }
        case 16: {
          ContractId = input.ReadUInt32();
          break;
        }
        case 24: {
          IsShort = input.ReadBool();
          break;
        }
        case 32: {
          CurrentDayOnly = input.ReadBool();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
