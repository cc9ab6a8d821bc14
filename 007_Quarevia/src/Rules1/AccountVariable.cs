/*
 * Wraps a single optional unsigned number, Type, in a protobuf message and declares a nested enum
 * of named account quantities. The field is stored and serialized as a plain uint rather than as
 * the enum, so conversion between the two is left to callers and any number read is kept as is.
 * Presence lives in bit 1 of _hasBits0, which the getter, Has and Clear members, copying, hashing,
 * sizing and writing all consult. Parsing goes through InternalMergeFrom, which reads tag 8 and
 * sets every other tag aside as an unknown field.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Rules1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class AccountVariable : pb::IMessage<AccountVariable>, pb::IBufferMessage {
  /// <summary>
  /// Shared parser that creates a fresh instance for each parse.
  /// </summary>
  private static readonly pb::MessageParser<AccountVariable> _parser = new pb::MessageParser<AccountVariable>(() => new AccountVariable());
  private pb::UnknownFieldSet _unknownFields;
  private int _hasBits0;
  public static pb::MessageParser<AccountVariable> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Returns the descriptor at position 13 in the reflection descriptor's message list.
    get { return global::Rules1.Rules1Reflection.Descriptor.MessageTypes[13]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public AccountVariable() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copies the presence bits and the raw value together, so an unset Type stays unset in the copy.
  /// </summary>
  public AccountVariable(AccountVariable other) : this() {
    _hasBits0 = other._hasBits0;
    type_ = other.type_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public AccountVariable Clone() {
    return new AccountVariable(this);
  }

  /// <summary>Field number for the "type" field.</summary>
  public const int TypeFieldNumber = 1;
  private readonly static uint TypeDefaultValue = 0;

  private uint type_;
  public uint Type {
    // Unset reads as 0, which matches Unspecified in the nested enum, so a cast of an unset field
    // gives that member.
    get { if ((_hasBits0 & 1) != 0) { return type_; } else { return TypeDefaultValue; } }
    set {
      _hasBits0 |= 1;
      type_ = value;
    }
  }
  /// <summary>Gets whether the "type" field is set</summary>
  public bool HasType {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "type" field</summary>
  public void ClearType() {
    // Only the bit is cleared; type_ keeps its old value, which the getter then hides.
    _hasBits0 &= ~1;
  }

  public override bool Equals(object other) {
    return Equals(other as AccountVariable);
  }

  public bool Equals(AccountVariable other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Compares getter values, so an unset Type and one explicitly set to 0 are equal.
    if (Type != other.Type) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Matches Equals, because 0u.GetHashCode() is 0, so an explicit 0 hashes like an unset field.
    if (HasType) hash ^= Type.GetHashCode();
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
    if (HasType) {
      // Tag 8 is field 1 as a varint: (1 << 3) | 0.
      output.WriteRawTag(8);
      output.WriteUInt32(Type);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasType) {
      // One tag byte plus the value's varint length. For example, Type 27 takes 1 + 1 = 2 bytes,
      // while 200 needs two varint bytes, giving 3.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Type);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(AccountVariable other) {
    if (other == null) {
      return;
    }
    if (other.HasType) {
      // Overwrites only when the source has Type set; an unset source keeps the current value.
      Type = other.Type;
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
          // The last tag 8 wins. Any uint is accepted here, including numbers that match no member
          // of the nested enum.
          Type = input.ReadUInt32();
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the AccountVariable message type.</summary>
  public static partial class Types {
    /// <summary>
    /// Wire values are the assigned numbers, not the declaration order: NoMultiplierPositionMargin
    /// is listed fourth but is 27. Each number from 0 to 33 is used exactly once.
    /// </summary>
    public enum Type {
      [pbr::OriginalName("TYPE_UNSPECIFIED")] Unspecified = 0,
      [pbr::OriginalName("TYPE_TOTAL_MARGIN")] TotalMargin = 1,
      [pbr::OriginalName("TYPE_POSITION_MARGIN")] PositionMargin = 2,
      [pbr::OriginalName("TYPE_NO_MULTIPLIER_POSITION_MARGIN")] NoMultiplierPositionMargin = 27,
      [pbr::OriginalName("TYPE_PURCHASING_POWER")] PurchasingPower = 3,
      [pbr::OriginalName("TYPE_OTE")] Ote = 4,
      [pbr::OriginalName("TYPE_OTE_UPL")] OteUpl = 26,
      [pbr::OriginalName("TYPE_OPEN_TRADE_LOSS_UNREALIZED_LOSS")] OpenTradeLossUnrealizedLoss = 5,
      [pbr::OriginalName("TYPE_MVO")] Mvo = 6,
      [pbr::OriginalName("TYPE_NLV")] Nlv = 7,
      [pbr::OriginalName("TYPE_MVF")] Mvf = 8,
      [pbr::OriginalName("TYPE_MARGIN_CREDIT")] MarginCredit = 9,
      [pbr::OriginalName("TYPE_MARGIN_EXCESS")] MarginExcess = 10,
      [pbr::OriginalName("TYPE_CASH_EXCESS")] CashExcess = 11,
      [pbr::OriginalName("TYPE_CURRENT_BALANCE")] CurrentBalance = 13,
      [pbr::OriginalName("TYPE_PROFIT_LOSS")] ProfitLoss = 14,
      [pbr::OriginalName("TYPE_UNREALIZED_PROFIT_LOSS")] UnrealizedProfitLoss = 15,
      [pbr::OriginalName("TYPE_OTE_UPL_AND_PL")] OteUplAndPl = 16,
      [pbr::OriginalName("TYPE_YESTERDAY_BALANCE")] YesterdayBalance = 17,
      [pbr::OriginalName("TYPE_YESTERDAY_NET_LIQUIDATION_VALUE")] YesterdayNetLiquidationValue = 28,
      [pbr::OriginalName("TYPE_YESTERDAY_OTE")] YesterdayOte = 23,
      [pbr::OriginalName("TYPE_YESTERDAY_MVO")] YesterdayMvo = 24,
      [pbr::OriginalName("TYPE_YESTERDAY_COLLATERAL")] YesterdayCollateral = 12,
      [pbr::OriginalName("TYPE_NET_CHANGE_PC")] NetChangePc = 25,
      [pbr::OriginalName("TYPE_NET_LIQUIDATION_VALUE_PC")] NetLiquidationValuePc = 29,
      [pbr::OriginalName("TYPE_TOTAL_FILLED_QTY")] TotalFilledQty = 18,
      [pbr::OriginalName("TYPE_TOTAL_FILLED_ORDERS")] TotalFilledOrders = 19,
      [pbr::OriginalName("TYPE_LONG_OPEN_POSITIONS_QTY")] LongOpenPositionsQty = 20,
      [pbr::OriginalName("TYPE_SHORT_OPEN_POSITIONS_QTY")] ShortOpenPositionsQty = 21,
      [pbr::OriginalName("TYPE_MIN_DAYS_TILL_POSITION_CONTRACT_EXPIRATION")] MinDaysTillPositionContractExpiration = 22,
      [pbr::OriginalName("TYPE_YESTERDAY_OLDEST_MARGIN_CALL_AGE_DAYS")] YesterdayOldestMarginCallAgeDays = 30,
      [pbr::OriginalName("TYPE_YESTERDAY_TOTAL_OUTSTANDING_MARGIN_CALLS")] YesterdayTotalOutstandingMarginCalls = 31,
      [pbr::OriginalName("TYPE_GROWTH_DRAWDOWN")] GrowthDrawdown = 32,
      [pbr::OriginalName("TYPE_GROWTH_DRAWDOWN_PC")] GrowthDrawdownPc = 33,
    }

  }
  #endregion

}

}

#endregion Designer generated code
