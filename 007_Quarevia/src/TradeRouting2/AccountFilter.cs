/*
 * Holds one protobuf message of the TradeRouting2 schema made of seven optional boolean flags and
 * an optional nested GroupAccountFilter message. Each flag keeps its presence in a bit of
 * _hasBits0, so it can be absent, set false or set true. The nested message counts as present
 * whenever its reference is non-null. Parser and MergeFrom(CodedInputStream) feed
 * InternalMergeFrom, which maps each tag to its setter. WriteTo feeds InternalWriteTo, which
 * writes present fields in field-number order and then any unknown fields, and CalculateSize
 * counts the same fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TradeRouting2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class AccountFilter : pb::IMessage<AccountFilter>, pb::IBufferMessage {
  private static readonly pb::MessageParser<AccountFilter> _parser = new pb::MessageParser<AccountFilter>(() => new AccountFilter());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// One presence bit per flag: 1 ExcludeOmnibus, 2 ExcludeGroupMember, 4 ExcludeNonDerivative, 8
  /// ExcludeClearedWithZeroedPositions, 16 ExcludeClearedWithZeroedBalances, 32 ExcludeManaged and
  /// 64 ReincludeAccumulatedGroupMember. For example, setting ExcludeOmnibus = false and
  /// ExcludeManaged = true gives 1 | 32 = 33.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<AccountFilter> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Zero-based index 6 in the TradeRouting2 file descriptor's message list; it has to follow
    // this message's position in that schema.
    get { return global::TradeRouting2.TradeRouting2Reflection.Descriptor.MessageTypes[6]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public AccountFilter() {
    OnConstruction();
  }

  partial void OnConstruction();

  public AccountFilter(AccountFilter other) : this() {
    // Copying the presence bits keeps which flags are set; without it the clone would report every
    // flag absent and would write none of them.
    _hasBits0 = other._hasBits0;
    excludeOmnibus_ = other.excludeOmnibus_;
    excludeGroupMember_ = other.excludeGroupMember_;
    reincludeAccumulatedGroupMember_ = other.reincludeAccumulatedGroupMember_;
    excludeNonDerivative_ = other.excludeNonDerivative_;
    excludeClearedWithZeroedPositions_ = other.excludeClearedWithZeroedPositions_;
    excludeClearedWithZeroedBalances_ = other.excludeClearedWithZeroedBalances_;
    excludeManaged_ = other.excludeManaged_;
    // The nested filter is cloned rather than shared, and a null source leaves the copy's filter
    // null too.
    groupAccountFilter_ = other.groupAccountFilter_ != null ? other.groupAccountFilter_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public AccountFilter Clone() {
    return new AccountFilter(this);
  }

  /// <summary>Field number for the "exclude_omnibus" field.</summary>
  public const int ExcludeOmnibusFieldNumber = 1;
  private readonly static bool ExcludeOmnibusDefaultValue = false;

  private bool excludeOmnibus_;
  public bool ExcludeOmnibus {
    // Returns the stored flag only while bit 1 is set, otherwise false, so an absent flag and one
    // explicitly set false read the same and only HasExcludeOmnibus tells them apart.
    get { if ((_hasBits0 & 1) != 0) { return excludeOmnibus_; } else { return ExcludeOmnibusDefaultValue; } }
    set {
      _hasBits0 |= 1;
      excludeOmnibus_ = value;
    }
  }
  /// <summary>Gets whether the "exclude_omnibus" field is set</summary>
  public bool HasExcludeOmnibus {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "exclude_omnibus" field</summary>
  public void ClearExcludeOmnibus() {
    // Clears only the presence bit; the stored bool is left behind but is hidden by the getter and
    // skipped when writing, sizing and hashing.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "exclude_group_member" field.</summary>
  public const int ExcludeGroupMemberFieldNumber = 2;
  private readonly static bool ExcludeGroupMemberDefaultValue = false;

  private bool excludeGroupMember_;
  public bool ExcludeGroupMember {
    get { if ((_hasBits0 & 2) != 0) { return excludeGroupMember_; } else { return ExcludeGroupMemberDefaultValue; } }
    set {
      _hasBits0 |= 2;
      excludeGroupMember_ = value;
    }
  }
  /// <summary>Gets whether the "exclude_group_member" field is set</summary>
  public bool HasExcludeGroupMember {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "exclude_group_member" field</summary>
  public void ClearExcludeGroupMember() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "reinclude_accumulated_group_member" field.</summary>
  public const int ReincludeAccumulatedGroupMemberFieldNumber = 8;
  private readonly static bool ReincludeAccumulatedGroupMemberDefaultValue = false;

  private bool reincludeAccumulatedGroupMember_;
  public bool ReincludeAccumulatedGroupMember {
    // Field 8 uses bit 64, the last bit assigned here, so from field 3 on the bit values no longer
    // line up with field numbers; field 6 takes no bit at all.
    get { if ((_hasBits0 & 64) != 0) { return reincludeAccumulatedGroupMember_; } else { return ReincludeAccumulatedGroupMemberDefaultValue; } }
    set {
      _hasBits0 |= 64;
      reincludeAccumulatedGroupMember_ = value;
    }
  }
  /// <summary>Gets whether the "reinclude_accumulated_group_member" field is set</summary>
  public bool HasReincludeAccumulatedGroupMember {
    get { return (_hasBits0 & 64) != 0; }
  }
  /// <summary>Clears the value of the "reinclude_accumulated_group_member" field</summary>
  public void ClearReincludeAccumulatedGroupMember() {
    _hasBits0 &= ~64;
  }

  /// <summary>Field number for the "exclude_non_derivative" field.</summary>
  public const int ExcludeNonDerivativeFieldNumber = 3;
  private readonly static bool ExcludeNonDerivativeDefaultValue = false;

  private bool excludeNonDerivative_;
  public bool ExcludeNonDerivative {
    get { if ((_hasBits0 & 4) != 0) { return excludeNonDerivative_; } else { return ExcludeNonDerivativeDefaultValue; } }
    set {
      _hasBits0 |= 4;
      excludeNonDerivative_ = value;
    }
  }
  /// <summary>Gets whether the "exclude_non_derivative" field is set</summary>
  public bool HasExcludeNonDerivative {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "exclude_non_derivative" field</summary>
  public void ClearExcludeNonDerivative() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "exclude_cleared_with_zeroed_positions" field.</summary>
  public const int ExcludeClearedWithZeroedPositionsFieldNumber = 4;
  private readonly static bool ExcludeClearedWithZeroedPositionsDefaultValue = false;

  private bool excludeClearedWithZeroedPositions_;
  public bool ExcludeClearedWithZeroedPositions {
    get { if ((_hasBits0 & 8) != 0) { return excludeClearedWithZeroedPositions_; } else { return ExcludeClearedWithZeroedPositionsDefaultValue; } }
    set {
      _hasBits0 |= 8;
      excludeClearedWithZeroedPositions_ = value;
    }
  }
  /// <summary>Gets whether the "exclude_cleared_with_zeroed_positions" field is set</summary>
  public bool HasExcludeClearedWithZeroedPositions {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "exclude_cleared_with_zeroed_positions" field</summary>
  public void ClearExcludeClearedWithZeroedPositions() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "exclude_cleared_with_zeroed_balances" field.</summary>
  public const int ExcludeClearedWithZeroedBalancesFieldNumber = 5;
  private readonly static bool ExcludeClearedWithZeroedBalancesDefaultValue = false;

  private bool excludeClearedWithZeroedBalances_;
  public bool ExcludeClearedWithZeroedBalances {
    get { if ((_hasBits0 & 16) != 0) { return excludeClearedWithZeroedBalances_; } else { return ExcludeClearedWithZeroedBalancesDefaultValue; } }
    set {
      _hasBits0 |= 16;
      excludeClearedWithZeroedBalances_ = value;
    }
  }
  /// <summary>Gets whether the "exclude_cleared_with_zeroed_balances" field is set</summary>
  public bool HasExcludeClearedWithZeroedBalances {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "exclude_cleared_with_zeroed_balances" field</summary>
  public void ClearExcludeClearedWithZeroedBalances() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "exclude_managed" field.</summary>
  public const int ExcludeManagedFieldNumber = 7;
  private readonly static bool ExcludeManagedDefaultValue = false;

  private bool excludeManaged_;
  public bool ExcludeManaged {
    get { if ((_hasBits0 & 32) != 0) { return excludeManaged_; } else { return ExcludeManagedDefaultValue; } }
    set {
      _hasBits0 |= 32;
      excludeManaged_ = value;
    }
  }
  /// <summary>Gets whether the "exclude_managed" field is set</summary>
  public bool HasExcludeManaged {
    get { return (_hasBits0 & 32) != 0; }
  }
  /// <summary>Clears the value of the "exclude_managed" field</summary>
  public void ClearExcludeManaged() {
    _hasBits0 &= ~32;
  }

  /// <summary>Field number for the "group_account_filter" field.</summary>
  public const int GroupAccountFilterFieldNumber = 6;
  /// <summary>
  /// Field 6 has no presence bit: it counts as present whenever the reference is non-null, and
  /// setting null makes it absent.
  /// </summary>
  private global::TradeRouting2.GroupAccountFilter groupAccountFilter_;
  public global::TradeRouting2.GroupAccountFilter GroupAccountFilter {
    get { return groupAccountFilter_; }
    set {
      groupAccountFilter_ = value;
    }
  }

  public override bool Equals(object other) {
    return Equals(other as AccountFilter);
  }

  public bool Equals(AccountFilter other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Flags are compared through their getters, so absent and explicitly false compare equal; the
    // nested filter is compared with object.Equals, which treats two nulls as equal.
    if (ExcludeOmnibus != other.ExcludeOmnibus) return false;
    if (ExcludeGroupMember != other.ExcludeGroupMember) return false;
    if (ReincludeAccumulatedGroupMember != other.ReincludeAccumulatedGroupMember) return false;
    if (ExcludeNonDerivative != other.ExcludeNonDerivative) return false;
    if (ExcludeClearedWithZeroedPositions != other.ExcludeClearedWithZeroedPositions) return false;
    if (ExcludeClearedWithZeroedBalances != other.ExcludeClearedWithZeroedBalances) return false;
    if (ExcludeManaged != other.ExcludeManaged) return false;
    if (!object.Equals(GroupAccountFilter, other.GroupAccountFilter)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    // XORs in the hash of each present flag, of the nested filter if non-null and of any unknown
    // fields; a message with nothing set and no unknown fields hashes to 1.
    int hash = 1;
    if (HasExcludeOmnibus) hash ^= ExcludeOmnibus.GetHashCode();
    if (HasExcludeGroupMember) hash ^= ExcludeGroupMember.GetHashCode();
    if (HasReincludeAccumulatedGroupMember) hash ^= ReincludeAccumulatedGroupMember.GetHashCode();
    if (HasExcludeNonDerivative) hash ^= ExcludeNonDerivative.GetHashCode();
    if (HasExcludeClearedWithZeroedPositions) hash ^= ExcludeClearedWithZeroedPositions.GetHashCode();
    if (HasExcludeClearedWithZeroedBalances) hash ^= ExcludeClearedWithZeroedBalances.GetHashCode();
    if (HasExcludeManaged) hash ^= ExcludeManaged.GetHashCode();
    if (groupAccountFilter_ != null) hash ^= GroupAccountFilter.GetHashCode();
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

  /// <summary>
  /// Fields go out in ascending field number, so the nested filter (field 6, tag 50) sits between
  /// fields 5 and 7, and ReincludeAccumulatedGroupMember (field 8, tag 64) is written last. Bool
  /// tags use wire type 0, e.g. 7&lt;&lt;3 = 56, and the message tag uses wire type 2, 6&lt;&lt;3|2
  /// = 50.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasExcludeOmnibus) {
      output.WriteRawTag(8);
      output.WriteBool(ExcludeOmnibus);
    }
    if (HasExcludeGroupMember) {
      output.WriteRawTag(16);
      output.WriteBool(ExcludeGroupMember);
    }
    if (HasExcludeNonDerivative) {
      output.WriteRawTag(24);
      output.WriteBool(ExcludeNonDerivative);
    }
    if (HasExcludeClearedWithZeroedPositions) {
      output.WriteRawTag(32);
      output.WriteBool(ExcludeClearedWithZeroedPositions);
    }
    if (HasExcludeClearedWithZeroedBalances) {
      output.WriteRawTag(40);
      output.WriteBool(ExcludeClearedWithZeroedBalances);
    }
    if (groupAccountFilter_ != null) {
      output.WriteRawTag(50);
      output.WriteMessage(GroupAccountFilter);
    }
    if (HasExcludeManaged) {
      output.WriteRawTag(56);
      output.WriteBool(ExcludeManaged);
    }
    if (HasReincludeAccumulatedGroupMember) {
      output.WriteRawTag(64);
      output.WriteBool(ReincludeAccumulatedGroupMember);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Each present flag costs two bytes, one tag byte and one varint byte, so with only
  /// ExcludeOmnibus and ExcludeManaged set the size is 4. The checks run in a different order from
  /// InternalWriteTo, but the total is the same.
  /// </summary>
  public int CalculateSize() {
    int size = 0;
    if (HasExcludeOmnibus) {
      size += 1 + 1;
    }
    if (HasExcludeGroupMember) {
      size += 1 + 1;
    }
    if (HasReincludeAccumulatedGroupMember) {
      size += 1 + 1;
    }
    if (HasExcludeNonDerivative) {
      size += 1 + 1;
    }
    if (HasExcludeClearedWithZeroedPositions) {
      size += 1 + 1;
    }
    if (HasExcludeClearedWithZeroedBalances) {
      size += 1 + 1;
    }
    if (HasExcludeManaged) {
      size += 1 + 1;
    }
    if (groupAccountFilter_ != null) {
      // ComputeMessageSize adds the nested filter's length prefix to its body size.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(GroupAccountFilter);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Flags present in other overwrite this side, so an explicit false in other replaces a true
  /// here; flags absent in other leave this side unchanged, and a null other does nothing.
  /// </summary>
  public void MergeFrom(AccountFilter other) {
    if (other == null) {
      return;
    }
    if (other.HasExcludeOmnibus) {
      ExcludeOmnibus = other.ExcludeOmnibus;
    }
    if (other.HasExcludeGroupMember) {
      ExcludeGroupMember = other.ExcludeGroupMember;
    }
    if (other.HasReincludeAccumulatedGroupMember) {
      ReincludeAccumulatedGroupMember = other.ReincludeAccumulatedGroupMember;
    }
    if (other.HasExcludeNonDerivative) {
      ExcludeNonDerivative = other.ExcludeNonDerivative;
    }
    if (other.HasExcludeClearedWithZeroedPositions) {
      ExcludeClearedWithZeroedPositions = other.ExcludeClearedWithZeroedPositions;
    }
    if (other.HasExcludeClearedWithZeroedBalances) {
      ExcludeClearedWithZeroedBalances = other.ExcludeClearedWithZeroedBalances;
    }
    if (other.HasExcludeManaged) {
      ExcludeManaged = other.ExcludeManaged;
    }
    // The nested filter is merged into this side's filter rather than replacing it, and an empty
    // one is created first if needed.
    if (other.groupAccountFilter_ != null) {
      if (groupAccountFilter_ == null) {
        GroupAccountFilter = new global::TradeRouting2.GroupAccountFilter();
      }
      GroupAccountFilter.MergeFrom(other.GroupAccountFilter);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 closes a group; returning gives control back to the reader of that group.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Tags not listed, including a known field number with a different wire type, go into
          // _unknownFields and are written back later.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // Each case assigns through the property, which also sets the presence bit, so a flag
          // read as false from the input still counts as present and will be written again.
          ExcludeOmnibus = input.ReadBool();
          break;
        }
        case 16: {
          ExcludeGroupMember = input.ReadBool();
          break;
        }
        case 24: {
          ExcludeNonDerivative = input.ReadBool();
          break;
        }
        case 32: {
          ExcludeClearedWithZeroedPositions = input.ReadBool();
          break;
        }
        case 40: {
          ExcludeClearedWithZeroedBalances = input.ReadBool();
          break;
        }
        case 50: {
          if (groupAccountFilter_ == null) {
            GroupAccountFilter = new global::TradeRouting2.GroupAccountFilter();
          }
          // A second occurrence of field 6 merges into the filter already read instead of
          // replacing it.
          input.ReadMessage(GroupAccountFilter);
          break;
        }
        case 56: {
          ExcludeManaged = input.ReadBool();
          break;
        }
        case 64: {
          // Tag 64 is field 8 with wire type 0, that is 8<<3.
          ReincludeAccumulatedGroupMember = input.ReadBool();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
