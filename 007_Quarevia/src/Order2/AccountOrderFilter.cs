/*
 * A protobuf message with six optional scalar fields. Each field has one bit in _hasBits0, so the
 * message can tell an unset field from one set to its default. Setters turn the bit on and Clear
 * methods turn it off. Getters return the stored value only when the bit is on, and a fixed
 * default otherwise. Writing, size and merging act only on fields whose bit is set, while Equals
 * compares getter values. Parsing maps each known tag to a setter and keeps every other tag in the
 * unknown-field set. Its descriptor is entry 14 of Order2Reflection.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Order2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class AccountOrderFilter : pb::IMessage<AccountOrderFilter>, pb::IBufferMessage {
  private static readonly pb::MessageParser<AccountOrderFilter> _parser = new pb::MessageParser<AccountOrderFilter>(() => new AccountOrderFilter());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// One bit per field: 1 account_id, 2 mine, 4 suspended, 8 side, 16 contract_id, 32
  /// current_day_only. A bit is turned on only by the matching property setter, which parsing and
  /// merging also use.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<AccountOrderFilter> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Order2.Order2Reflection.Descriptor.MessageTypes[14]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public AccountOrderFilter() {
    OnConstruction();
  }

  partial void OnConstruction();

  public AccountOrderFilter(AccountOrderFilter other) : this() {
    // Copying _hasBits0 together with the raw backing fields keeps presence exact. A field that
    // was set and then cleared carries its old backing value across, but stays hidden because its
    // bit is off.
    _hasBits0 = other._hasBits0;
    accountId_ = other.accountId_;
    mine_ = other.mine_;
    suspended_ = other.suspended_;
    side_ = other.side_;
    contractId_ = other.contractId_;
    currentDayOnly_ = other.currentDayOnly_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public AccountOrderFilter Clone() {
    return new AccountOrderFilter(this);
  }

  /// <summary>Field number for the "account_id" field.</summary>
  public const int AccountIdFieldNumber = 1;
  private readonly static int AccountIdDefaultValue = 0;

  private int accountId_;
  public int AccountId {
    // On a new instance bit 1 is off, so this returns 0 even if accountId_ holds a stale value
    // left by ClearAccountId.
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
    // The ~1 mask keeps every other field's bit. The backing value is left in place and simply
    // hidden by the getter.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "mine" field.</summary>
  public const int MineFieldNumber = 2;
  /// <summary>
  /// Mine defaults to true, unlike the other flags. An unset Mine therefore reads true, and only
  /// HasMine shows whether it was ever set.
  /// </summary>
  private readonly static bool MineDefaultValue = true;

  private bool mine_;
  public bool Mine {
    get { if ((_hasBits0 & 2) != 0) { return mine_; } else { return MineDefaultValue; } }
    set {
      _hasBits0 |= 2;
      mine_ = value;
    }
  }
  /// <summary>Gets whether the "mine" field is set</summary>
  public bool HasMine {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "mine" field</summary>
  public void ClearMine() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "suspended" field.</summary>
  public const int SuspendedFieldNumber = 3;
  private readonly static bool SuspendedDefaultValue = false;

  private bool suspended_;
  public bool Suspended {
    get { if ((_hasBits0 & 4) != 0) { return suspended_; } else { return SuspendedDefaultValue; } }
    set {
      _hasBits0 |= 4;
      suspended_ = value;
    }
  }
  /// <summary>Gets whether the "suspended" field is set</summary>
  public bool HasSuspended {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "suspended" field</summary>
  public void ClearSuspended() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "side" field.</summary>
  public const int SideFieldNumber = 4;
  private readonly static uint SideDefaultValue = 0;

  private uint side_;
  public uint Side {
    get { if ((_hasBits0 & 8) != 0) { return side_; } else { return SideDefaultValue; } }
    set {
      _hasBits0 |= 8;
      side_ = value;
    }
  }
  /// <summary>Gets whether the "side" field is set</summary>
  public bool HasSide {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "side" field</summary>
  public void ClearSide() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "contract_id" field.</summary>
  public const int ContractIdFieldNumber = 5;
  private readonly static uint ContractIdDefaultValue = 0;

  private uint contractId_;
  public uint ContractId {
    get { if ((_hasBits0 & 16) != 0) { return contractId_; } else { return ContractIdDefaultValue; } }
    set {
      _hasBits0 |= 16;
      contractId_ = value;
    }
  }
  /// <summary>Gets whether the "contract_id" field is set</summary>
  public bool HasContractId {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "contract_id" field</summary>
  public void ClearContractId() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "current_day_only" field.</summary>
  public const int CurrentDayOnlyFieldNumber = 6;
  private readonly static bool CurrentDayOnlyDefaultValue = false;

  private bool currentDayOnly_;
  public bool CurrentDayOnly {
    get { if ((_hasBits0 & 32) != 0) { return currentDayOnly_; } else { return CurrentDayOnlyDefaultValue; } }
    set {
      _hasBits0 |= 32;
      currentDayOnly_ = value;
    }
  }
  /// <summary>Gets whether the "current_day_only" field is set</summary>
  public bool HasCurrentDayOnly {
    get { return (_hasBits0 & 32) != 0; }
  }
  /// <summary>Clears the value of the "current_day_only" field</summary>
  public void ClearCurrentDayOnly() {
    _hasBits0 &= ~32;
  }

  public override bool Equals(object other) {
    return Equals(other as AccountOrderFilter);
  }

  public bool Equals(AccountOrderFilter other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // These comparisons use values, not presence. A filter with Mine unset equals one with Mine
    // explicitly set to true.
    if (AccountId != other.AccountId) return false;
    if (Mine != other.Mine) return false;
    if (Suspended != other.Suspended) return false;
    if (Side != other.Side) return false;
    if (ContractId != other.ContractId) return false;
    if (CurrentDayOnly != other.CurrentDayOnly) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Only fields whose bit is set are mixed into the hash, which starts at 1.
    if (HasAccountId) hash ^= AccountId.GetHashCode();
    if (HasMine) hash ^= Mine.GetHashCode();
    if (HasSuspended) hash ^= Suspended.GetHashCode();
    if (HasSide) hash ^= Side.GetHashCode();
    if (HasContractId) hash ^= ContractId.GetHashCode();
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
      // A tag is the field number shifted left by 3, OR'd with the wire type. Here 8 is field 1 as
      // a varint, and tags 16 through 48 cover fields 2 through 6 in the same way.
      output.WriteRawTag(8);
      // SInt32 uses ZigZag encoding, so an AccountId of -1 is written as 1 in one byte instead of
      // the ten bytes a plain negative varint needs.
      output.WriteSInt32(AccountId);
    }
    if (HasMine) {
      output.WriteRawTag(16);
      output.WriteBool(Mine);
    }
    if (HasSuspended) {
      output.WriteRawTag(24);
      output.WriteBool(Suspended);
    }
    if (HasSide) {
      output.WriteRawTag(32);
      // Side and ContractId are unsigned and are written as plain varints.
      output.WriteUInt32(Side);
    }
    if (HasContractId) {
      output.WriteRawTag(40);
      output.WriteUInt32(ContractId);
    }
    if (HasCurrentDayOnly) {
      output.WriteRawTag(48);
      output.WriteBool(CurrentDayOnly);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasAccountId) {
      // One tag byte plus the ZigZag varint length. For example, AccountId 100 zigzags to 200,
      // which needs two bytes, so the field costs 3 bytes.
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(AccountId);
    }
    if (HasMine) {
      // A bool always takes one tag byte and one value byte.
      size += 1 + 1;
    }
    if (HasSuspended) {
      size += 1 + 1;
    }
    if (HasSide) {
      // For example, Side 300 needs two varint bytes, so the field costs 3 bytes.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Side);
    }
    if (HasContractId) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ContractId);
    }
    if (HasCurrentDayOnly) {
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(AccountOrderFilter other) {
    if (other == null) {
      return;
    }
    // Only fields present in other overwrite this instance. A field set here but unset in other
    // keeps its value, so a cleared field in other never clears one here.
    if (other.HasAccountId) {
      AccountId = other.AccountId;
    }
    if (other.HasMine) {
      Mine = other.Mine;
    }
    if (other.HasSuspended) {
      Suspended = other.Suspended;
    }
    if (other.HasSide) {
      Side = other.Side;
    }
    if (other.HasContractId) {
      ContractId = other.ContractId;
    }
    if (other.HasCurrentDayOnly) {
      CurrentDayOnly = other.CurrentDayOnly;
    }
    // Unknown fields from other are added to this instance's set.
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
    // Each case matches the whole tag, field number and wire type together. A known field number
    // arriving with another wire type falls to default and is kept as unknown. For example, tag 10
    // is field 1 with wire type 2, which does not reach case 8.
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // Reading through the setter turns the bit on, so a parsed field counts as present even
          // when its value equals the default. If a tag repeats, the last value read wins.
          AccountId = input.ReadSInt32();
          break;
        }
        case 16: {
          // A Mine read as false is distinct from an unset Mine, which reads true.
          Mine = input.ReadBool();
          break;
        }
        case 24: {
          Suspended = input.ReadBool();
          break;
        }
        case 32: {
          Side = input.ReadUInt32();
          break;
        }
        case 40: {
          ContractId = input.ReadUInt32();
          break;
        }
        case 48: {
          CurrentDayOnly = input.ReadBool();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
