/*
 * Holds one account's summary as a protobuf message: subscription ids, snapshot and deleted flags,
 * an account id, a currency, three repeated lists of unsigned values, many double amounts,
 * unsigned counters and three Decimal sub-messages. Every scalar except Currency records presence
 * in the single mask _hasBits0; Currency and the Decimal fields use their null reference instead.
 * Unset values therefore read as defaults yet are skipped when hashing, merging, sizing and
 * writing. InternalWriteTo emits fields in ascending field-number order, and CalculateSize must
 * match its byte count. InternalMergeFrom switches on the full decoded tag and keeps unrecognised
 * ones in _unknownFields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TradeRouting2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class AccountSummaryStatus : pb::IMessage<AccountSummaryStatus>, pb::IBufferMessage {
  private static readonly pb::MessageParser<AccountSummaryStatus> _parser = new pb::MessageParser<AccountSummaryStatus>(() => new AccountSummaryStatus());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// All 32 bits of this mask are taken by the properties below. Bits rise with field number but
  /// skip the repeated, string and Decimal fields, so a bit cannot be computed from the field
  /// number alone: Deleted (field 31) uses 1 &lt;&lt; 24. GrowthDrawdownPc holds the sign bit,
  /// which is why its mask appears as -2147483648. No bit is left free for another scalar with
  /// presence.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<AccountSummaryStatus> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Entry 13 of the file descriptor's message list. It must match this message's position there,
    // or reflection-based code such as ToString would read the wrong field layout.
    get { return global::TradeRouting2.TradeRouting2Reflection.Descriptor.MessageTypes[13]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public AccountSummaryStatus() {
    OnConstruction();
  }

  partial void OnConstruction();

  public AccountSummaryStatus(AccountSummaryStatus other) : this() {
    // Copying the mask first carries over presence for every scalar. The backing values below are
    // copied even when their bit is clear, but the getters keep hiding them.
    _hasBits0 = other._hasBits0;
    // Each repeated list gets its own RepeatedField through Clone, so later adds to the copy leave
    // this instance's lists unchanged.
    subscriptionIds_ = other.subscriptionIds_.Clone();
    isSnapshot_ = other.isSnapshot_;
    accountId_ = other.accountId_;
    // The currency string reference is shared. .NET strings are immutable and the setter only
    // replaces the reference, so a later assignment on either message changes only its own field.
    currency_ = other.currency_;
    clearedFields_ = other.clearedFields_.Clone();
    failedFields_ = other.failedFields_.Clone();
    deleted_ = other.deleted_;
    totalMargin_ = other.totalMargin_;
    positionMargin_ = other.positionMargin_;
    noMultiplierPositionMargin_ = other.noMultiplierPositionMargin_;
    purchasingPower_ = other.purchasingPower_;
    ote_ = other.ote_;
    mvo_ = other.mvo_;
    mvf_ = other.mvf_;
    marginCredit_ = other.marginCredit_;
    cashExcess_ = other.cashExcess_;
    currentBalance_ = other.currentBalance_;
    profitLoss_ = other.profitLoss_;
    unrealizedProfitLoss_ = other.unrealizedProfitLoss_;
    yesterdayBalance_ = other.yesterdayBalance_;
    yesterdayNetLiquidationValue_ = other.yesterdayNetLiquidationValue_;
    yesterdayOte_ = other.yesterdayOte_;
    yesterdayMvo_ = other.yesterdayMvo_;
    yesterdayCollateral_ = other.yesterdayCollateral_;
    netChangePc_ = other.netChangePc_;
    netLiquidationValuePc_ = other.netLiquidationValuePc_;
    // Each Decimal sub-message is cloned only when present. A null one stays null, which keeps it
    // absent in the copy.
    totalFilledQty_ = other.totalFilledQty_ != null ? other.totalFilledQty_.Clone() : null;
    totalFilledOrders_ = other.totalFilledOrders_;
    totalParkedOrders_ = other.totalParkedOrders_;
    totalWorkingOrders_ = other.totalWorkingOrders_;
    longOpenPositionsQty_ = other.longOpenPositionsQty_ != null ? other.longOpenPositionsQty_.Clone() : null;
    shortOpenPositionsQty_ = other.shortOpenPositionsQty_ != null ? other.shortOpenPositionsQty_.Clone() : null;
    minDaysTillPositionContractExpiration_ = other.minDaysTillPositionContractExpiration_;
    purchasingPowerLimit_ = other.purchasingPowerLimit_;
    optionPremium_ = other.optionPremium_;
    yesterdayOldestMarginCallAgeDays_ = other.yesterdayOldestMarginCallAgeDays_;
    yesterdayTotalOutstandingMarginCalls_ = other.yesterdayTotalOutstandingMarginCalls_;
    growthDrawdown_ = other.growthDrawdown_;
    growthDrawdownPc_ = other.growthDrawdownPc_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public AccountSummaryStatus Clone() {
    return new AccountSummaryStatus(this);
  }

  /// <summary>Field number for the "subscription_ids" field.</summary>
  public const int SubscriptionIdsFieldNumber = 1;
  /// <summary>
  /// Tag 8 is field 1 with wire type 0, so each id is written with its own tag. The packed form
  /// under tag 10 is still accepted when reading.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_subscriptionIds_codec
      = pb::FieldCodec.ForUInt32(8);
  private readonly pbc::RepeatedField<uint> subscriptionIds_ = new pbc::RepeatedField<uint>();
  public pbc::RepeatedField<uint> SubscriptionIds {
    get { return subscriptionIds_; }
  }

  /// <summary>Field number for the "is_snapshot" field.</summary>
  public const int IsSnapshotFieldNumber = 2;
  private readonly static bool IsSnapshotDefaultValue = false;

  private bool isSnapshot_;
  public bool IsSnapshot {
    // Bit value 1 of _hasBits0. With the bit clear, the getter returns false whatever isSnapshot_
    // holds.
    get { if ((_hasBits0 & 1) != 0) { return isSnapshot_; } else { return IsSnapshotDefaultValue; } }
    set {
      _hasBits0 |= 1;
      isSnapshot_ = value;
    }
  }
  /// <summary>Gets whether the "is_snapshot" field is set</summary>
  public bool HasIsSnapshot {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "is_snapshot" field</summary>
  public void ClearIsSnapshot() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "account_id" field.</summary>
  public const int AccountIdFieldNumber = 3;
  private readonly static int AccountIdDefaultValue = 0;

  private int accountId_;
  public int AccountId {
    // Bit value 2. ClearAccountId drops only this bit, so an old id may remain in accountId_ but
    // is never returned or written.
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

  /// <summary>Field number for the "currency" field.</summary>
  public const int CurrencyFieldNumber = 4;
  private readonly static string CurrencyDefaultValue = "";

  private string currency_;
  public string Currency {
    // A null currency_ means unset, and the getter then returns CurrencyDefaultValue instead of
    // null. Only HasCurrency tells an absent currency from one set to that default.
    get { return currency_ ?? CurrencyDefaultValue; }
    set {
      // CheckNotNull throws on null, so ClearCurrency is the only way to unset the currency.
      currency_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "currency" field is set</summary>
  public bool HasCurrency {
    get { return currency_ != null; }
  }
  /// <summary>Clears the value of the "currency" field</summary>
  public void ClearCurrency() {
    currency_ = null;
  }

  /// <summary>Field number for the "cleared_fields" field.</summary>
  public const int ClearedFieldsFieldNumber = 5;
  /// <summary>
  /// Tag 40 is field 5 with wire type 0, written one tag per value. Case 42 in the parser accepts
  /// the packed form as well.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_clearedFields_codec
      = pb::FieldCodec.ForUInt32(40);
  private readonly pbc::RepeatedField<uint> clearedFields_ = new pbc::RepeatedField<uint>();
  public pbc::RepeatedField<uint> ClearedFields {
    get { return clearedFields_; }
  }

  /// <summary>Field number for the "failed_fields" field.</summary>
  public const int FailedFieldsFieldNumber = 32;
  /// <summary>
  /// Field 32 gives tag 256, which no longer fits in one byte, so each value costs the two tag
  /// bytes 128, 2 plus its varint. Tag 258 is the packed counterpart accepted on read.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_failedFields_codec
      = pb::FieldCodec.ForUInt32(256);
  private readonly pbc::RepeatedField<uint> failedFields_ = new pbc::RepeatedField<uint>();
  public pbc::RepeatedField<uint> FailedFields {
    get { return failedFields_; }
  }

  /// <summary>Field number for the "deleted" field.</summary>
  public const int DeletedFieldNumber = 31;
  private readonly static bool DeletedDefaultValue = false;

  private bool deleted_;
  public bool Deleted {
    // Deleted is field 31 but uses bit value 16777216 (1 << 24). The getter, setter, HasDeleted
    // and ClearDeleted must all use this same constant.
    get { if ((_hasBits0 & 16777216) != 0) { return deleted_; } else { return DeletedDefaultValue; } }
    set {
      _hasBits0 |= 16777216;
      deleted_ = value;
    }
  }
  /// <summary>Gets whether the "deleted" field is set</summary>
  public bool HasDeleted {
    get { return (_hasBits0 & 16777216) != 0; }
  }
  /// <summary>Clears the value of the "deleted" field</summary>
  public void ClearDeleted() {
    _hasBits0 &= ~16777216;
  }

  /// <summary>Field number for the "total_margin" field.</summary>
  public const int TotalMarginFieldNumber = 6;
  private readonly static double TotalMarginDefaultValue = 0D;

  private double totalMargin_;
  public double TotalMargin {
    // TotalMargin uses bit value 4 and, like every double below, reads as 0 while its bit is
    // clear.
    get { if ((_hasBits0 & 4) != 0) { return totalMargin_; } else { return TotalMarginDefaultValue; } }
    set {
      _hasBits0 |= 4;
      totalMargin_ = value;
    }
  }
  /// <summary>Gets whether the "total_margin" field is set</summary>
  public bool HasTotalMargin {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "total_margin" field</summary>
  public void ClearTotalMargin() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "position_margin" field.</summary>
  public const int PositionMarginFieldNumber = 7;
  private readonly static double PositionMarginDefaultValue = 0D;

  private double positionMargin_;
  public double PositionMargin {
    // Bit value 8. The value is written under tag 57 (7 << 3 | 1), where wire type 1 means eight
    // fixed bytes.
    get { if ((_hasBits0 & 8) != 0) { return positionMargin_; } else { return PositionMarginDefaultValue; } }
    set {
      _hasBits0 |= 8;
      positionMargin_ = value;
    }
  }
  /// <summary>Gets whether the "position_margin" field is set</summary>
  public bool HasPositionMargin {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "position_margin" field</summary>
  public void ClearPositionMargin() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "no_multiplier_position_margin" field.</summary>
  public const int NoMultiplierPositionMarginFieldNumber = 33;
  private readonly static double NoMultiplierPositionMarginDefaultValue = 0D;

  private double noMultiplierPositionMargin_;
  public double NoMultiplierPositionMargin {
    // Declared beside PositionMargin but numbered 33, so it takes bit value 33554432 (1 << 25).
    // Its tag 265 needs the two bytes 137, 2 on the wire.
    get { if ((_hasBits0 & 33554432) != 0) { return noMultiplierPositionMargin_; } else { return NoMultiplierPositionMarginDefaultValue; } }
    set {
      _hasBits0 |= 33554432;
      noMultiplierPositionMargin_ = value;
    }
  }
  /// <summary>Gets whether the "no_multiplier_position_margin" field is set</summary>
  public bool HasNoMultiplierPositionMargin {
    get { return (_hasBits0 & 33554432) != 0; }
  }
  /// <summary>Clears the value of the "no_multiplier_position_margin" field</summary>
  public void ClearNoMultiplierPositionMargin() {
    _hasBits0 &= ~33554432;
  }

  /// <summary>Field number for the "purchasing_power" field.</summary>
  public const int PurchasingPowerFieldNumber = 8;
  private readonly static double PurchasingPowerDefaultValue = 0D;

  private double purchasingPower_;
  public double PurchasingPower {
    // Bit value 16 for field 8, written under tag 65 (8 << 3 | 1).
    get { if ((_hasBits0 & 16) != 0) { return purchasingPower_; } else { return PurchasingPowerDefaultValue; } }
    set {
      _hasBits0 |= 16;
      purchasingPower_ = value;
    }
  }
  /// <summary>Gets whether the "purchasing_power" field is set</summary>
  public bool HasPurchasingPower {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "purchasing_power" field</summary>
  public void ClearPurchasingPower() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "ote" field.</summary>
  public const int OteFieldNumber = 9;
  private readonly static double OteDefaultValue = 0D;

  private double ote_;
  public double Ote {
    // Ote uses bit value 32, and Mvo and Mvf below follow with 64 and 128. Their fields 9, 10 and
    // 11 give tags 73, 81 and 89.
    get { if ((_hasBits0 & 32) != 0) { return ote_; } else { return OteDefaultValue; } }
    set {
      _hasBits0 |= 32;
      ote_ = value;
    }
  }
  /// <summary>Gets whether the "ote" field is set</summary>
  public bool HasOte {
    get { return (_hasBits0 & 32) != 0; }
  }
  /// <summary>Clears the value of the "ote" field</summary>
  public void ClearOte() {
    _hasBits0 &= ~32;
  }

  /// <summary>Field number for the "mvo" field.</summary>
  public const int MvoFieldNumber = 10;
  private readonly static double MvoDefaultValue = 0D;

  private double mvo_;
  public double Mvo {
    get { if ((_hasBits0 & 64) != 0) { return mvo_; } else { return MvoDefaultValue; } }
    set {
      _hasBits0 |= 64;
      mvo_ = value;
    }
  }
  /// <summary>Gets whether the "mvo" field is set</summary>
  public bool HasMvo {
    get { return (_hasBits0 & 64) != 0; }
  }
  /// <summary>Clears the value of the "mvo" field</summary>
  public void ClearMvo() {
    _hasBits0 &= ~64;
  }

  /// <summary>Field number for the "mvf" field.</summary>
  public const int MvfFieldNumber = 11;
  private readonly static double MvfDefaultValue = 0D;

  private double mvf_;
  public double Mvf {
    get { if ((_hasBits0 & 128) != 0) { return mvf_; } else { return MvfDefaultValue; } }
    set {
      _hasBits0 |= 128;
      mvf_ = value;
    }
  }
  /// <summary>Gets whether the "mvf" field is set</summary>
  public bool HasMvf {
    get { return (_hasBits0 & 128) != 0; }
  }
  /// <summary>Clears the value of the "mvf" field</summary>
  public void ClearMvf() {
    _hasBits0 &= ~128;
  }

  /// <summary>Field number for the "margin_credit" field.</summary>
  public const int MarginCreditFieldNumber = 12;
  private readonly static double MarginCreditDefaultValue = 0D;

  private double marginCredit_;
  public double MarginCredit {
    // Bit value 256 for field 12, tag 97. CashExcess, field 13, follows with bit value 512 and tag
    // 105.
    get { if ((_hasBits0 & 256) != 0) { return marginCredit_; } else { return MarginCreditDefaultValue; } }
    set {
      _hasBits0 |= 256;
      marginCredit_ = value;
    }
  }
  /// <summary>Gets whether the "margin_credit" field is set</summary>
  public bool HasMarginCredit {
    get { return (_hasBits0 & 256) != 0; }
  }
  /// <summary>Clears the value of the "margin_credit" field</summary>
  public void ClearMarginCredit() {
    _hasBits0 &= ~256;
  }

  /// <summary>Field number for the "cash_excess" field.</summary>
  public const int CashExcessFieldNumber = 13;
  private readonly static double CashExcessDefaultValue = 0D;

  private double cashExcess_;
  public double CashExcess {
    get { if ((_hasBits0 & 512) != 0) { return cashExcess_; } else { return CashExcessDefaultValue; } }
    set {
      _hasBits0 |= 512;
      cashExcess_ = value;
    }
  }
  /// <summary>Gets whether the "cash_excess" field is set</summary>
  public bool HasCashExcess {
    get { return (_hasBits0 & 512) != 0; }
  }
  /// <summary>Clears the value of the "cash_excess" field</summary>
  public void ClearCashExcess() {
    _hasBits0 &= ~512;
  }

  /// <summary>Field number for the "current_balance" field.</summary>
  public const int CurrentBalanceFieldNumber = 15;
  private readonly static double CurrentBalanceDefaultValue = 0D;

  private double currentBalance_;
  public double CurrentBalance {
    // Bit value 2048, while YesterdayCollateral, declared further down, holds 1024. Bits follow
    // field numbers 13, 14 and 15 here, not declaration order.
    get { if ((_hasBits0 & 2048) != 0) { return currentBalance_; } else { return CurrentBalanceDefaultValue; } }
    set {
      _hasBits0 |= 2048;
      currentBalance_ = value;
    }
  }
  /// <summary>Gets whether the "current_balance" field is set</summary>
  public bool HasCurrentBalance {
    get { return (_hasBits0 & 2048) != 0; }
  }
  /// <summary>Clears the value of the "current_balance" field</summary>
  public void ClearCurrentBalance() {
    _hasBits0 &= ~2048;
  }

  /// <summary>Field number for the "profit_loss" field.</summary>
  public const int ProfitLossFieldNumber = 16;
  private readonly static double ProfitLossDefaultValue = 0D;

  private double profitLoss_;
  public double ProfitLoss {
    // Field 16 is the first double whose tag (129) needs two bytes. From here on, the size entry
    // for a double is 2 + 8 instead of 1 + 8.
    get { if ((_hasBits0 & 4096) != 0) { return profitLoss_; } else { return ProfitLossDefaultValue; } }
    set {
      _hasBits0 |= 4096;
      profitLoss_ = value;
    }
  }
  /// <summary>Gets whether the "profit_loss" field is set</summary>
  public bool HasProfitLoss {
    get { return (_hasBits0 & 4096) != 0; }
  }
  /// <summary>Clears the value of the "profit_loss" field</summary>
  public void ClearProfitLoss() {
    _hasBits0 &= ~4096;
  }

  /// <summary>Field number for the "unrealized_profit_loss" field.</summary>
  public const int UnrealizedProfitLossFieldNumber = 17;
  private readonly static double UnrealizedProfitLossDefaultValue = 0D;

  private double unrealizedProfitLoss_;
  public double UnrealizedProfitLoss {
    get { if ((_hasBits0 & 8192) != 0) { return unrealizedProfitLoss_; } else { return UnrealizedProfitLossDefaultValue; } }
    set {
      _hasBits0 |= 8192;
      unrealizedProfitLoss_ = value;
    }
  }
  /// <summary>Gets whether the "unrealized_profit_loss" field is set</summary>
  public bool HasUnrealizedProfitLoss {
    get { return (_hasBits0 & 8192) != 0; }
  }
  /// <summary>Clears the value of the "unrealized_profit_loss" field</summary>
  public void ClearUnrealizedProfitLoss() {
    _hasBits0 &= ~8192;
  }

  /// <summary>Field number for the "yesterday_balance" field.</summary>
  public const int YesterdayBalanceFieldNumber = 18;
  private readonly static double YesterdayBalanceDefaultValue = 0D;

  private double yesterdayBalance_;
  public double YesterdayBalance {
    get { if ((_hasBits0 & 16384) != 0) { return yesterdayBalance_; } else { return YesterdayBalanceDefaultValue; } }
    set {
      _hasBits0 |= 16384;
      yesterdayBalance_ = value;
    }
  }
  /// <summary>Gets whether the "yesterday_balance" field is set</summary>
  public bool HasYesterdayBalance {
    get { return (_hasBits0 & 16384) != 0; }
  }
  /// <summary>Clears the value of the "yesterday_balance" field</summary>
  public void ClearYesterdayBalance() {
    _hasBits0 &= ~16384;
  }

  /// <summary>Field number for the "yesterday_net_liquidation_value" field.</summary>
  public const int YesterdayNetLiquidationValueFieldNumber = 34;
  private readonly static double YesterdayNetLiquidationValueDefaultValue = 0D;

  private double yesterdayNetLiquidationValue_;
  public double YesterdayNetLiquidationValue {
    // Declared beside YesterdayBalance but numbered 34, so it takes a high bit, 1 << 26. It is
    // written near the end, after the failed-field list, under tag bytes 145, 2.
    get { if ((_hasBits0 & 67108864) != 0) { return yesterdayNetLiquidationValue_; } else { return YesterdayNetLiquidationValueDefaultValue; } }
    set {
      _hasBits0 |= 67108864;
      yesterdayNetLiquidationValue_ = value;
    }
  }
  /// <summary>Gets whether the "yesterday_net_liquidation_value" field is set</summary>
  public bool HasYesterdayNetLiquidationValue {
    get { return (_hasBits0 & 67108864) != 0; }
  }
  /// <summary>Clears the value of the "yesterday_net_liquidation_value" field</summary>
  public void ClearYesterdayNetLiquidationValue() {
    _hasBits0 &= ~67108864;
  }

  /// <summary>Field number for the "yesterday_ote" field.</summary>
  public const int YesterdayOteFieldNumber = 24;
  private readonly static double YesterdayOteDefaultValue = 0D;

  private double yesterdayOte_;
  public double YesterdayOte {
    // Field 24 with bit value 131072 (1 << 17). The fields 19 to 23 between it and
    // YesterdayBalance use only two bits, because three of them are Decimal messages with
    // null-based presence.
    get { if ((_hasBits0 & 131072) != 0) { return yesterdayOte_; } else { return YesterdayOteDefaultValue; } }
    set {
      _hasBits0 |= 131072;
      yesterdayOte_ = value;
    }
  }
  /// <summary>Gets whether the "yesterday_ote" field is set</summary>
  public bool HasYesterdayOte {
    get { return (_hasBits0 & 131072) != 0; }
  }
  /// <summary>Clears the value of the "yesterday_ote" field</summary>
  public void ClearYesterdayOte() {
    _hasBits0 &= ~131072;
  }

  /// <summary>Field number for the "yesterday_mvo" field.</summary>
  public const int YesterdayMvoFieldNumber = 25;
  private readonly static double YesterdayMvoDefaultValue = 0D;

  private double yesterdayMvo_;
  public double YesterdayMvo {
    get { if ((_hasBits0 & 262144) != 0) { return yesterdayMvo_; } else { return YesterdayMvoDefaultValue; } }
    set {
      _hasBits0 |= 262144;
      yesterdayMvo_ = value;
    }
  }
  /// <summary>Gets whether the "yesterday_mvo" field is set</summary>
  public bool HasYesterdayMvo {
    get { return (_hasBits0 & 262144) != 0; }
  }
  /// <summary>Clears the value of the "yesterday_mvo" field</summary>
  public void ClearYesterdayMvo() {
    _hasBits0 &= ~262144;
  }

  /// <summary>Field number for the "yesterday_collateral" field.</summary>
  public const int YesterdayCollateralFieldNumber = 14;
  private readonly static double YesterdayCollateralDefaultValue = 0D;

  private double yesterdayCollateral_;
  public double YesterdayCollateral {
    // Field 14 with bit value 1024. It is declared after the other yesterday values, yet it sits
    // between CashExcess and CurrentBalance in both bit order and write order.
    get { if ((_hasBits0 & 1024) != 0) { return yesterdayCollateral_; } else { return YesterdayCollateralDefaultValue; } }
    set {
      _hasBits0 |= 1024;
      yesterdayCollateral_ = value;
    }
  }
  /// <summary>Gets whether the "yesterday_collateral" field is set</summary>
  public bool HasYesterdayCollateral {
    get { return (_hasBits0 & 1024) != 0; }
  }
  /// <summary>Clears the value of the "yesterday_collateral" field</summary>
  public void ClearYesterdayCollateral() {
    _hasBits0 &= ~1024;
  }

  /// <summary>Field number for the "net_change_pc" field.</summary>
  public const int NetChangePcFieldNumber = 26;
  private readonly static double NetChangePcDefaultValue = 0D;

  private double netChangePc_;
  public double NetChangePc {
    get { if ((_hasBits0 & 524288) != 0) { return netChangePc_; } else { return NetChangePcDefaultValue; } }
    set {
      _hasBits0 |= 524288;
      netChangePc_ = value;
    }
  }
  /// <summary>Gets whether the "net_change_pc" field is set</summary>
  public bool HasNetChangePc {
    get { return (_hasBits0 & 524288) != 0; }
  }
  /// <summary>Clears the value of the "net_change_pc" field</summary>
  public void ClearNetChangePc() {
    _hasBits0 &= ~524288;
  }

  /// <summary>Field number for the "net_liquidation_value_pc" field.</summary>
  public const int NetLiquidationValuePcFieldNumber = 35;
  private readonly static double NetLiquidationValuePcDefaultValue = 0D;

  private double netLiquidationValuePc_;
  public double NetLiquidationValuePc {
    // Bit value 134217728 (1 << 27) for field 35, written under the two-byte tag 153, 2 (281 = 35
    // << 3 | 1).
    get { if ((_hasBits0 & 134217728) != 0) { return netLiquidationValuePc_; } else { return NetLiquidationValuePcDefaultValue; } }
    set {
      _hasBits0 |= 134217728;
      netLiquidationValuePc_ = value;
    }
  }
  /// <summary>Gets whether the "net_liquidation_value_pc" field is set</summary>
  public bool HasNetLiquidationValuePc {
    get { return (_hasBits0 & 134217728) != 0; }
  }
  /// <summary>Clears the value of the "net_liquidation_value_pc" field</summary>
  public void ClearNetLiquidationValuePc() {
    _hasBits0 &= ~134217728;
  }

  /// <summary>Field number for the "total_filled_qty" field.</summary>
  public const int TotalFilledQtyFieldNumber = 19;
  /// <summary>
  /// No presence bit here: the reference itself is the presence. Assigning null removes the
  /// quantity, and a non-null but empty Decimal still counts as present and is written with a zero
  /// length.
  /// </summary>
  private global::Quarevia.Decimal totalFilledQty_;
  public global::Quarevia.Decimal TotalFilledQty {
    get { return totalFilledQty_; }
    set {
      totalFilledQty_ = value;
    }
  }

  /// <summary>Field number for the "total_filled_orders" field.</summary>
  public const int TotalFilledOrdersFieldNumber = 20;
  private readonly static uint TotalFilledOrdersDefaultValue = 0;

  private uint totalFilledOrders_;
  public uint TotalFilledOrders {
    // Bit value 32768 (1 << 15). The count is written as a plain varint, so 100 takes one byte and
    // 300 takes two.
    get { if ((_hasBits0 & 32768) != 0) { return totalFilledOrders_; } else { return TotalFilledOrdersDefaultValue; } }
    set {
      _hasBits0 |= 32768;
      totalFilledOrders_ = value;
    }
  }
  /// <summary>Gets whether the "total_filled_orders" field is set</summary>
  public bool HasTotalFilledOrders {
    get { return (_hasBits0 & 32768) != 0; }
  }
  /// <summary>Clears the value of the "total_filled_orders" field</summary>
  public void ClearTotalFilledOrders() {
    _hasBits0 &= ~32768;
  }

  /// <summary>Field number for the "total_parked_orders" field.</summary>
  public const int TotalParkedOrdersFieldNumber = 28;
  private readonly static uint TotalParkedOrdersDefaultValue = 0;

  private uint totalParkedOrders_;
  public uint TotalParkedOrders {
    // Fields 28 and 29 take bits 1 << 21 and 1 << 22 and use the same varint encoding as
    // TotalFilledOrders.
    get { if ((_hasBits0 & 2097152) != 0) { return totalParkedOrders_; } else { return TotalParkedOrdersDefaultValue; } }
    set {
      _hasBits0 |= 2097152;
      totalParkedOrders_ = value;
    }
  }
  /// <summary>Gets whether the "total_parked_orders" field is set</summary>
  public bool HasTotalParkedOrders {
    get { return (_hasBits0 & 2097152) != 0; }
  }
  /// <summary>Clears the value of the "total_parked_orders" field</summary>
  public void ClearTotalParkedOrders() {
    _hasBits0 &= ~2097152;
  }

  /// <summary>Field number for the "total_working_orders" field.</summary>
  public const int TotalWorkingOrdersFieldNumber = 29;
  private readonly static uint TotalWorkingOrdersDefaultValue = 0;

  private uint totalWorkingOrders_;
  public uint TotalWorkingOrders {
    get { if ((_hasBits0 & 4194304) != 0) { return totalWorkingOrders_; } else { return TotalWorkingOrdersDefaultValue; } }
    set {
      _hasBits0 |= 4194304;
      totalWorkingOrders_ = value;
    }
  }
  /// <summary>Gets whether the "total_working_orders" field is set</summary>
  public bool HasTotalWorkingOrders {
    get { return (_hasBits0 & 4194304) != 0; }
  }
  /// <summary>Clears the value of the "total_working_orders" field</summary>
  public void ClearTotalWorkingOrders() {
    _hasBits0 &= ~4194304;
  }

  /// <summary>Field number for the "long_open_positions_qty" field.</summary>
  public const int LongOpenPositionsQtyFieldNumber = 21;
  /// <summary>
  /// Same null-reference presence as TotalFilledQty. Field 21 becomes tag 170 (21 &lt;&lt; 3 | 2),
  /// whose varint form is 170, 1.
  /// </summary>
  private global::Quarevia.Decimal longOpenPositionsQty_;
  public global::Quarevia.Decimal LongOpenPositionsQty {
    get { return longOpenPositionsQty_; }
    set {
      longOpenPositionsQty_ = value;
    }
  }

  /// <summary>Field number for the "short_open_positions_qty" field.</summary>
  public const int ShortOpenPositionsQtyFieldNumber = 22;
  /// <summary>
  /// Field 22, tag bytes 178, 1. Both merging and parsing fill an existing instance rather than
  /// replacing it.
  /// </summary>
  private global::Quarevia.Decimal shortOpenPositionsQty_;
  public global::Quarevia.Decimal ShortOpenPositionsQty {
    get { return shortOpenPositionsQty_; }
    set {
      shortOpenPositionsQty_ = value;
    }
  }

  /// <summary>Field number for the "min_days_till_position_contract_expiration" field.</summary>
  public const int MinDaysTillPositionContractExpirationFieldNumber = 23;
  private readonly static uint MinDaysTillPositionContractExpirationDefaultValue = 0;

  private uint minDaysTillPositionContractExpiration_;
  public uint MinDaysTillPositionContractExpiration {
    // Bit value 65536 (1 << 16). An unset value reads as 0, so
    // HasMinDaysTillPositionContractExpiration is the only way to tell unset from zero.
    get { if ((_hasBits0 & 65536) != 0) { return minDaysTillPositionContractExpiration_; } else { return MinDaysTillPositionContractExpirationDefaultValue; } }
    set {
      _hasBits0 |= 65536;
      minDaysTillPositionContractExpiration_ = value;
    }
  }
  /// <summary>Gets whether the "min_days_till_position_contract_expiration" field is set</summary>
  public bool HasMinDaysTillPositionContractExpiration {
    get { return (_hasBits0 & 65536) != 0; }
  }
  /// <summary>Clears the value of the "min_days_till_position_contract_expiration" field</summary>
  public void ClearMinDaysTillPositionContractExpiration() {
    _hasBits0 &= ~65536;
  }

  /// <summary>Field number for the "purchasing_power_limit" field.</summary>
  public const int PurchasingPowerLimitFieldNumber = 27;
  private readonly static double PurchasingPowerLimitDefaultValue = 0D;

  private double purchasingPowerLimit_;
  public double PurchasingPowerLimit {
    // Field 27, bit 1 << 20, written under tag bytes 217, 1.
    get { if ((_hasBits0 & 1048576) != 0) { return purchasingPowerLimit_; } else { return PurchasingPowerLimitDefaultValue; } }
    set {
      _hasBits0 |= 1048576;
      purchasingPowerLimit_ = value;
    }
  }
  /// <summary>Gets whether the "purchasing_power_limit" field is set</summary>
  public bool HasPurchasingPowerLimit {
    get { return (_hasBits0 & 1048576) != 0; }
  }
  /// <summary>Clears the value of the "purchasing_power_limit" field</summary>
  public void ClearPurchasingPowerLimit() {
    _hasBits0 &= ~1048576;
  }

  /// <summary>Field number for the "option_premium" field.</summary>
  public const int OptionPremiumFieldNumber = 30;
  private readonly static double OptionPremiumDefaultValue = 0D;

  private double optionPremium_;
  public double OptionPremium {
    // Field 30, bit 1 << 23, written under tag bytes 241, 1.
    get { if ((_hasBits0 & 8388608) != 0) { return optionPremium_; } else { return OptionPremiumDefaultValue; } }
    set {
      _hasBits0 |= 8388608;
      optionPremium_ = value;
    }
  }
  /// <summary>Gets whether the "option_premium" field is set</summary>
  public bool HasOptionPremium {
    get { return (_hasBits0 & 8388608) != 0; }
  }
  /// <summary>Clears the value of the "option_premium" field</summary>
  public void ClearOptionPremium() {
    _hasBits0 &= ~8388608;
  }

  /// <summary>Field number for the "yesterday_oldest_margin_call_age_days" field.</summary>
  public const int YesterdayOldestMarginCallAgeDaysFieldNumber = 36;
  private readonly static uint YesterdayOldestMarginCallAgeDaysDefaultValue = 0;

  private uint yesterdayOldestMarginCallAgeDays_;
  public uint YesterdayOldestMarginCallAgeDays {
    // Field 36 is a uint with bit 1 << 28. Its tag 288 (36 << 3) is written as 160, 2.
    get { if ((_hasBits0 & 268435456) != 0) { return yesterdayOldestMarginCallAgeDays_; } else { return YesterdayOldestMarginCallAgeDaysDefaultValue; } }
    set {
      _hasBits0 |= 268435456;
      yesterdayOldestMarginCallAgeDays_ = value;
    }
  }
  /// <summary>Gets whether the "yesterday_oldest_margin_call_age_days" field is set</summary>
  public bool HasYesterdayOldestMarginCallAgeDays {
    get { return (_hasBits0 & 268435456) != 0; }
  }
  /// <summary>Clears the value of the "yesterday_oldest_margin_call_age_days" field</summary>
  public void ClearYesterdayOldestMarginCallAgeDays() {
    _hasBits0 &= ~268435456;
  }

  /// <summary>Field number for the "yesterday_total_outstanding_margin_calls" field.</summary>
  public const int YesterdayTotalOutstandingMarginCallsFieldNumber = 37;
  private readonly static double YesterdayTotalOutstandingMarginCallsDefaultValue = 0D;

  private double yesterdayTotalOutstandingMarginCalls_;
  public double YesterdayTotalOutstandingMarginCalls {
    // Field 37 holds a double with bit 1 << 29, written under tag 297 as 169, 2 and followed by
    // eight fixed bytes.
    get { if ((_hasBits0 & 536870912) != 0) { return yesterdayTotalOutstandingMarginCalls_; } else { return YesterdayTotalOutstandingMarginCallsDefaultValue; } }
    set {
      _hasBits0 |= 536870912;
      yesterdayTotalOutstandingMarginCalls_ = value;
    }
  }
  /// <summary>Gets whether the "yesterday_total_outstanding_margin_calls" field is set</summary>
  public bool HasYesterdayTotalOutstandingMarginCalls {
    get { return (_hasBits0 & 536870912) != 0; }
  }
  /// <summary>Clears the value of the "yesterday_total_outstanding_margin_calls" field</summary>
  public void ClearYesterdayTotalOutstandingMarginCalls() {
    _hasBits0 &= ~536870912;
  }

  /// <summary>Field number for the "growth_drawdown" field.</summary>
  public const int GrowthDrawdownFieldNumber = 38;
  private readonly static double GrowthDrawdownDefaultValue = 0D;

  private double growthDrawdown_;
  public double GrowthDrawdown {
    // Field 38 with bit 1 << 30, the highest positive bit of the mask, written under tag bytes
    // 177, 2.
    get { if ((_hasBits0 & 1073741824) != 0) { return growthDrawdown_; } else { return GrowthDrawdownDefaultValue; } }
    set {
      _hasBits0 |= 1073741824;
      growthDrawdown_ = value;
    }
  }
  /// <summary>Gets whether the "growth_drawdown" field is set</summary>
  public bool HasGrowthDrawdown {
    get { return (_hasBits0 & 1073741824) != 0; }
  }
  /// <summary>Clears the value of the "growth_drawdown" field</summary>
  public void ClearGrowthDrawdown() {
    _hasBits0 &= ~1073741824;
  }

  /// <summary>Field number for the "growth_drawdown_pc" field.</summary>
  public const int GrowthDrawdownPcFieldNumber = 39;
  private readonly static double GrowthDrawdownPcDefaultValue = 0D;

  private double growthDrawdownPc_;
  public double GrowthDrawdownPc {
    // Field 39 holds the sign bit, 1 << 31, which as an int is -2147483648. The test against it is
    // true exactly when that bit is set, whatever the other bits are.
    get { if ((_hasBits0 & -2147483648) != 0) { return growthDrawdownPc_; } else { return GrowthDrawdownPcDefaultValue; } }
    set {
      _hasBits0 |= -2147483648;
      growthDrawdownPc_ = value;
    }
  }
  /// <summary>Gets whether the "growth_drawdown_pc" field is set</summary>
  public bool HasGrowthDrawdownPc {
    get { return (_hasBits0 & -2147483648) != 0; }
  }
  /// <summary>Clears the value of the "growth_drawdown_pc" field</summary>
  public void ClearGrowthDrawdownPc() {
    // ~-2147483648 equals 2147483647 (int.MaxValue), so this clears only the sign bit and leaves
    // the other 31 flags intact.
    _hasBits0 &= ~-2147483648;
  }

  public override bool Equals(object other) {
    return Equals(other as AccountSummaryStatus);
  }

  public bool Equals(AccountSummaryStatus other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Repeated lists compare element by element in order, so [1, 2] and [2, 1] make the messages
    // unequal.
    if(!subscriptionIds_.Equals(other.subscriptionIds_)) return false;
    if (IsSnapshot != other.IsSnapshot) return false;
    if (AccountId != other.AccountId) return false;
    // The comparison goes through the getter, so a null currency_ and one explicitly set to the
    // default value count as equal.
    if (Currency != other.Currency) return false;
    if(!clearedFields_.Equals(other.clearedFields_)) return false;
    if(!failedFields_.Equals(other.failedFields_)) return false;
    if (Deleted != other.Deleted) return false;
    // Doubles are compared by bit pattern. NaN equals NaN when the bits match, while 0.0 and -0.0
    // differ because their sign bits differ.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(TotalMargin, other.TotalMargin)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(PositionMargin, other.PositionMargin)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(NoMultiplierPositionMargin, other.NoMultiplierPositionMargin)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(PurchasingPower, other.PurchasingPower)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Ote, other.Ote)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Mvo, other.Mvo)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Mvf, other.Mvf)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(MarginCredit, other.MarginCredit)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(CashExcess, other.CashExcess)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(CurrentBalance, other.CurrentBalance)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ProfitLoss, other.ProfitLoss)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(UnrealizedProfitLoss, other.UnrealizedProfitLoss)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(YesterdayBalance, other.YesterdayBalance)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(YesterdayNetLiquidationValue, other.YesterdayNetLiquidationValue)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(YesterdayOte, other.YesterdayOte)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(YesterdayMvo, other.YesterdayMvo)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(YesterdayCollateral, other.YesterdayCollateral)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(NetChangePc, other.NetChangePc)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(NetLiquidationValuePc, other.NetLiquidationValuePc)) return false;
    // object.Equals returns true when both Decimals are null and false when exactly one is.
    // Otherwise the Decimal's own Equals decides.
    if (!object.Equals(TotalFilledQty, other.TotalFilledQty)) return false;
    if (TotalFilledOrders != other.TotalFilledOrders) return false;
    if (TotalParkedOrders != other.TotalParkedOrders) return false;
    if (TotalWorkingOrders != other.TotalWorkingOrders) return false;
    if (!object.Equals(LongOpenPositionsQty, other.LongOpenPositionsQty)) return false;
    if (!object.Equals(ShortOpenPositionsQty, other.ShortOpenPositionsQty)) return false;
    if (MinDaysTillPositionContractExpiration != other.MinDaysTillPositionContractExpiration) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(PurchasingPowerLimit, other.PurchasingPowerLimit)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(OptionPremium, other.OptionPremium)) return false;
    if (YesterdayOldestMarginCallAgeDays != other.YesterdayOldestMarginCallAgeDays) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(YesterdayTotalOutstandingMarginCalls, other.YesterdayTotalOutstandingMarginCalls)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(GrowthDrawdown, other.GrowthDrawdown)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(GrowthDrawdownPc, other.GrowthDrawdownPc)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Repeated lists are mixed into the hash even when empty. The scalars below contribute only
    // when their presence bit is set.
    hash ^= subscriptionIds_.GetHashCode();
    if (HasIsSnapshot) hash ^= IsSnapshot.GetHashCode();
    if (HasAccountId) hash ^= AccountId.GetHashCode();
    if (HasCurrency) hash ^= Currency.GetHashCode();
    hash ^= clearedFields_.GetHashCode();
    hash ^= failedFields_.GetHashCode();
    if (HasDeleted) hash ^= Deleted.GetHashCode();
    // The double hash uses the same bit-pattern view as Equals, so the two agree on NaN and signed
    // zero.
    if (HasTotalMargin) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(TotalMargin);
    if (HasPositionMargin) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(PositionMargin);
    if (HasNoMultiplierPositionMargin) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(NoMultiplierPositionMargin);
    if (HasPurchasingPower) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(PurchasingPower);
    if (HasOte) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Ote);
    if (HasMvo) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Mvo);
    if (HasMvf) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Mvf);
    if (HasMarginCredit) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(MarginCredit);
    if (HasCashExcess) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(CashExcess);
    if (HasCurrentBalance) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(CurrentBalance);
    if (HasProfitLoss) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(ProfitLoss);
    if (HasUnrealizedProfitLoss) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(UnrealizedProfitLoss);
    if (HasYesterdayBalance) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(YesterdayBalance);
    if (HasYesterdayNetLiquidationValue) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(YesterdayNetLiquidationValue);
    if (HasYesterdayOte) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(YesterdayOte);
    if (HasYesterdayMvo) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(YesterdayMvo);
    if (HasYesterdayCollateral) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(YesterdayCollateral);
    if (HasNetChangePc) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(NetChangePc);
    if (HasNetLiquidationValuePc) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(NetLiquidationValuePc);
    // Decimal values join the hash only when their reference is non-null, mirroring their
    // null-based presence.
    if (totalFilledQty_ != null) hash ^= TotalFilledQty.GetHashCode();
    if (HasTotalFilledOrders) hash ^= TotalFilledOrders.GetHashCode();
    if (HasTotalParkedOrders) hash ^= TotalParkedOrders.GetHashCode();
    if (HasTotalWorkingOrders) hash ^= TotalWorkingOrders.GetHashCode();
    if (longOpenPositionsQty_ != null) hash ^= LongOpenPositionsQty.GetHashCode();
    if (shortOpenPositionsQty_ != null) hash ^= ShortOpenPositionsQty.GetHashCode();
    if (HasMinDaysTillPositionContractExpiration) hash ^= MinDaysTillPositionContractExpiration.GetHashCode();
    if (HasPurchasingPowerLimit) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(PurchasingPowerLimit);
    if (HasOptionPremium) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(OptionPremium);
    if (HasYesterdayOldestMarginCallAgeDays) hash ^= YesterdayOldestMarginCallAgeDays.GetHashCode();
    if (HasYesterdayTotalOutstandingMarginCalls) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(YesterdayTotalOutstandingMarginCalls);
    if (HasGrowthDrawdown) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(GrowthDrawdown);
    if (HasGrowthDrawdownPc) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(GrowthDrawdownPc);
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
    // Writes run in ascending field-number order, not declaration order.
    // NoMultiplierPositionMargin (field 33), for example, is emitted near the end although it is
    // declared beside PositionMargin.
    subscriptionIds_.WriteTo(ref output, _repeated_subscriptionIds_codec);
    if (HasIsSnapshot) {
      output.WriteRawTag(16);
      output.WriteBool(IsSnapshot);
    }
    if (HasAccountId) {
      output.WriteRawTag(24);
      output.WriteSInt32(AccountId);
    }
    if (HasCurrency) {
      output.WriteRawTag(34);
      output.WriteString(Currency);
    }
    // Field 5 goes here, between the currency (field 4) and TotalMargin (field 6), to keep the
    // ascending order.
    clearedFields_.WriteTo(ref output, _repeated_clearedFields_codec);
    if (HasTotalMargin) {
      // Tag 49 is field 6 with wire type 1 (6 << 3 | 1 = 49), followed by the double's eight
      // little-endian bytes.
      output.WriteRawTag(49);
      output.WriteDouble(TotalMargin);
    }
    if (HasPositionMargin) {
      output.WriteRawTag(57);
      output.WriteDouble(PositionMargin);
    }
    if (HasPurchasingPower) {
      output.WriteRawTag(65);
      output.WriteDouble(PurchasingPower);
    }
    if (HasOte) {
      output.WriteRawTag(73);
      output.WriteDouble(Ote);
    }
    if (HasMvo) {
      output.WriteRawTag(81);
      output.WriteDouble(Mvo);
    }
    if (HasMvf) {
      output.WriteRawTag(89);
      output.WriteDouble(Mvf);
    }
    if (HasMarginCredit) {
      output.WriteRawTag(97);
      output.WriteDouble(MarginCredit);
    }
    if (HasCashExcess) {
      output.WriteRawTag(105);
      output.WriteDouble(CashExcess);
    }
    if (HasYesterdayCollateral) {
      // Field 14 is written between CashExcess and CurrentBalance, where its number falls, though
      // it is declared much further down.
      output.WriteRawTag(113);
      output.WriteDouble(YesterdayCollateral);
    }
    if (HasCurrentBalance) {
      output.WriteRawTag(121);
      output.WriteDouble(CurrentBalance);
    }
    if (HasProfitLoss) {
      // Field 16 gives tag 129, too large for one byte, so it goes out as two varint bytes. The
      // first is 129 (low seven bits 1 plus the continuation bit), and the second is 1 for the
      // next seven bits.
      output.WriteRawTag(129, 1);
      output.WriteDouble(ProfitLoss);
    }
    if (HasUnrealizedProfitLoss) {
      output.WriteRawTag(137, 1);
      output.WriteDouble(UnrealizedProfitLoss);
    }
    if (HasYesterdayBalance) {
      output.WriteRawTag(145, 1);
      output.WriteDouble(YesterdayBalance);
    }
    if (totalFilledQty_ != null) {
      // Tag 154 is field 19 with wire type 2. WriteMessage adds the length prefix and then the
      // Decimal's body.
      output.WriteRawTag(154, 1);
      output.WriteMessage(TotalFilledQty);
    }
    if (HasTotalFilledOrders) {
      output.WriteRawTag(160, 1);
      output.WriteUInt32(TotalFilledOrders);
    }
    if (longOpenPositionsQty_ != null) {
      output.WriteRawTag(170, 1);
      output.WriteMessage(LongOpenPositionsQty);
    }
    if (shortOpenPositionsQty_ != null) {
      output.WriteRawTag(178, 1);
      output.WriteMessage(ShortOpenPositionsQty);
    }
    if (HasMinDaysTillPositionContractExpiration) {
      output.WriteRawTag(184, 1);
      output.WriteUInt32(MinDaysTillPositionContractExpiration);
    }
    if (HasYesterdayOte) {
      output.WriteRawTag(193, 1);
      output.WriteDouble(YesterdayOte);
    }
    if (HasYesterdayMvo) {
      output.WriteRawTag(201, 1);
      output.WriteDouble(YesterdayMvo);
    }
    if (HasNetChangePc) {
      output.WriteRawTag(209, 1);
      output.WriteDouble(NetChangePc);
    }
    if (HasPurchasingPowerLimit) {
      output.WriteRawTag(217, 1);
      output.WriteDouble(PurchasingPowerLimit);
    }
    if (HasTotalParkedOrders) {
      output.WriteRawTag(224, 1);
      output.WriteUInt32(TotalParkedOrders);
    }
    if (HasTotalWorkingOrders) {
      output.WriteRawTag(232, 1);
      output.WriteUInt32(TotalWorkingOrders);
    }
    if (HasOptionPremium) {
      output.WriteRawTag(241, 1);
      output.WriteDouble(OptionPremium);
    }
    if (HasDeleted) {
      // Tag 248 is field 31 with wire type 0, written as 248, 1 and followed by one byte for the
      // bool.
      output.WriteRawTag(248, 1);
      output.WriteBool(Deleted);
    }
    // The failed-field list, field 32, follows Deleted and precedes field 33, keeping the
    // ascending order.
    failedFields_.WriteTo(ref output, _repeated_failedFields_codec);
    if (HasNoMultiplierPositionMargin) {
      // 265 = 33 << 3 | 1. Its low seven bits are 9, which with the continuation bit give 137, and
      // 265 >> 7 gives 2.
      output.WriteRawTag(137, 2);
      output.WriteDouble(NoMultiplierPositionMargin);
    }
    if (HasYesterdayNetLiquidationValue) {
      output.WriteRawTag(145, 2);
      output.WriteDouble(YesterdayNetLiquidationValue);
    }
    if (HasNetLiquidationValuePc) {
      output.WriteRawTag(153, 2);
      output.WriteDouble(NetLiquidationValuePc);
    }
    if (HasYesterdayOldestMarginCallAgeDays) {
      output.WriteRawTag(160, 2);
      output.WriteUInt32(YesterdayOldestMarginCallAgeDays);
    }
    if (HasYesterdayTotalOutstandingMarginCalls) {
      output.WriteRawTag(169, 2);
      output.WriteDouble(YesterdayTotalOutstandingMarginCalls);
    }
    if (HasGrowthDrawdown) {
      output.WriteRawTag(177, 2);
      output.WriteDouble(GrowthDrawdown);
    }
    if (HasGrowthDrawdownPc) {
      output.WriteRawTag(185, 2);
      // 313 = 39 << 3 | 1 is the largest tag this message writes, still two bytes: 185, then 2.
      output.WriteDouble(GrowthDrawdownPc);
    }
    // Unknown fields go last, after every known field. A parse followed by a write therefore moves
    // any unknown tags to the end.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    // Each list's size counts one tag per value plus that value's varint; an empty list adds 0.
    size += subscriptionIds_.CalculateSize(_repeated_subscriptionIds_codec);
    if (HasIsSnapshot) {
      // One tag byte plus one byte for the bool.
      size += 1 + 1;
    }
    if (HasAccountId) {
      size += 1 + pb::CodedOutputStream.ComputeSInt32Size(AccountId);
    }
    if (HasCurrency) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Currency);
    }
    size += clearedFields_.CalculateSize(_repeated_clearedFields_codec);
    // Each failed-field entry costs two tag bytes, because tag 256 needs two.
    size += failedFields_.CalculateSize(_repeated_failedFields_codec);
    if (HasDeleted) {
      // Deleted's tag 248 needs two bytes, so its size is 2 + 1.
      size += 2 + 1;
    }
    if (HasTotalMargin) {
      // One tag byte plus a double's eight fixed bytes; fields 1 to 15 fit their tag in a single
      // byte.
      size += 1 + 8;
    }
    if (HasPositionMargin) {
      size += 1 + 8;
    }
    if (HasNoMultiplierPositionMargin) {
      size += 2 + 8;
    }
    if (HasPurchasingPower) {
      size += 1 + 8;
    }
    if (HasOte) {
      size += 1 + 8;
    }
    if (HasMvo) {
      size += 1 + 8;
    }
    if (HasMvf) {
      size += 1 + 8;
    }
    if (HasMarginCredit) {
      size += 1 + 8;
    }
    if (HasCashExcess) {
      size += 1 + 8;
    }
    if (HasCurrentBalance) {
      size += 1 + 8;
    }
    if (HasProfitLoss) {
      // From field 16 on, every tag takes two bytes, so each double costs 2 + 8 = 10.
      size += 2 + 8;
    }
    if (HasUnrealizedProfitLoss) {
      size += 2 + 8;
    }
    if (HasYesterdayBalance) {
      size += 2 + 8;
    }
    if (HasYesterdayNetLiquidationValue) {
      size += 2 + 8;
    }
    if (HasYesterdayOte) {
      size += 2 + 8;
    }
    if (HasYesterdayMvo) {
      size += 2 + 8;
    }
    if (HasYesterdayCollateral) {
      size += 1 + 8;
    }
    if (HasNetChangePc) {
      size += 2 + 8;
    }
    if (HasNetLiquidationValuePc) {
      size += 2 + 8;
    }
    if (totalFilledQty_ != null) {
      // Two tag bytes plus ComputeMessageSize, which includes the Decimal's length prefix and
      // body.
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(TotalFilledQty);
    }
    if (HasTotalFilledOrders) {
      // ComputeUInt32Size returns 1 to 5 bytes, for example 1 for 100 and 2 for 300.
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TotalFilledOrders);
    }
    if (HasTotalParkedOrders) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TotalParkedOrders);
    }
    if (HasTotalWorkingOrders) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TotalWorkingOrders);
    }
    if (longOpenPositionsQty_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(LongOpenPositionsQty);
    }
    if (shortOpenPositionsQty_ != null) {
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(ShortOpenPositionsQty);
    }
    if (HasMinDaysTillPositionContractExpiration) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(MinDaysTillPositionContractExpiration);
    }
    if (HasPurchasingPowerLimit) {
      size += 2 + 8;
    }
    if (HasOptionPremium) {
      size += 2 + 8;
    }
    if (HasYesterdayOldestMarginCallAgeDays) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(YesterdayOldestMarginCallAgeDays);
    }
    if (HasYesterdayTotalOutstandingMarginCalls) {
      size += 2 + 8;
    }
    if (HasGrowthDrawdown) {
      size += 2 + 8;
    }
    if (HasGrowthDrawdownPc) {
      size += 2 + 8;
    }
    // Unknown fields are sized last, matching where InternalWriteTo emits them.
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(AccountSummaryStatus other) {
    if (other == null) {
      return;
    }
    // All three repeated lists are appended to, not replaced. Merging a status with subscription
    // id 7 into one already holding 7 leaves [7, 7].
    subscriptionIds_.Add(other.subscriptionIds_);
    // Scalars are copied only when the source has them set, and assigning through the setters sets
    // this instance's presence bits too.
    if (other.HasIsSnapshot) {
      IsSnapshot = other.IsSnapshot;
    }
    if (other.HasAccountId) {
      AccountId = other.AccountId;
    }
    if (other.HasCurrency) {
      // The source currency replaces this one only when present, so an absent source currency
      // never clears a present one here.
      Currency = other.Currency;
    }
    clearedFields_.Add(other.clearedFields_);
    failedFields_.Add(other.failedFields_);
    if (other.HasDeleted) {
      Deleted = other.Deleted;
    }
    if (other.HasTotalMargin) {
      TotalMargin = other.TotalMargin;
    }
    if (other.HasPositionMargin) {
      PositionMargin = other.PositionMargin;
    }
    if (other.HasNoMultiplierPositionMargin) {
      NoMultiplierPositionMargin = other.NoMultiplierPositionMargin;
    }
    if (other.HasPurchasingPower) {
      PurchasingPower = other.PurchasingPower;
    }
    if (other.HasOte) {
      Ote = other.Ote;
    }
    if (other.HasMvo) {
      Mvo = other.Mvo;
    }
    if (other.HasMvf) {
      Mvf = other.Mvf;
    }
    if (other.HasMarginCredit) {
      MarginCredit = other.MarginCredit;
    }
    if (other.HasCashExcess) {
      CashExcess = other.CashExcess;
    }
    if (other.HasCurrentBalance) {
      CurrentBalance = other.CurrentBalance;
    }
    if (other.HasProfitLoss) {
      ProfitLoss = other.ProfitLoss;
    }
    if (other.HasUnrealizedProfitLoss) {
      UnrealizedProfitLoss = other.UnrealizedProfitLoss;
    }
    if (other.HasYesterdayBalance) {
      YesterdayBalance = other.YesterdayBalance;
    }
    if (other.HasYesterdayNetLiquidationValue) {
      YesterdayNetLiquidationValue = other.YesterdayNetLiquidationValue;
    }
    if (other.HasYesterdayOte) {
      YesterdayOte = other.YesterdayOte;
    }
    if (other.HasYesterdayMvo) {
      YesterdayMvo = other.YesterdayMvo;
    }
    if (other.HasYesterdayCollateral) {
      YesterdayCollateral = other.YesterdayCollateral;
    }
    if (other.HasNetChangePc) {
      NetChangePc = other.NetChangePc;
    }
    if (other.HasNetLiquidationValuePc) {
      NetLiquidationValuePc = other.NetLiquidationValuePc;
    }
    if (other.totalFilledQty_ != null) {
      // A missing Decimal is created empty and then merged into, so the source's Decimal object
      // itself is never attached to this message.
      if (totalFilledQty_ == null) {
        TotalFilledQty = new global::Quarevia.Decimal();
      }
      TotalFilledQty.MergeFrom(other.TotalFilledQty);
    }
    if (other.HasTotalFilledOrders) {
      TotalFilledOrders = other.TotalFilledOrders;
    }
    if (other.HasTotalParkedOrders) {
      TotalParkedOrders = other.TotalParkedOrders;
    }
    if (other.HasTotalWorkingOrders) {
      TotalWorkingOrders = other.TotalWorkingOrders;
    }
    if (other.longOpenPositionsQty_ != null) {
      if (longOpenPositionsQty_ == null) {
        LongOpenPositionsQty = new global::Quarevia.Decimal();
      }
      LongOpenPositionsQty.MergeFrom(other.LongOpenPositionsQty);
    }
    if (other.shortOpenPositionsQty_ != null) {
      if (shortOpenPositionsQty_ == null) {
        ShortOpenPositionsQty = new global::Quarevia.Decimal();
      }
      ShortOpenPositionsQty.MergeFrom(other.ShortOpenPositionsQty);
    }
    if (other.HasMinDaysTillPositionContractExpiration) {
      MinDaysTillPositionContractExpiration = other.MinDaysTillPositionContractExpiration;
    }
    if (other.HasPurchasingPowerLimit) {
      PurchasingPowerLimit = other.PurchasingPowerLimit;
    }
    if (other.HasOptionPremium) {
      OptionPremium = other.OptionPremium;
    }
    if (other.HasYesterdayOldestMarginCallAgeDays) {
      YesterdayOldestMarginCallAgeDays = other.YesterdayOldestMarginCallAgeDays;
    }
    if (other.HasYesterdayTotalOutstandingMarginCalls) {
      YesterdayTotalOutstandingMarginCalls = other.YesterdayTotalOutstandingMarginCalls;
    }
    if (other.HasGrowthDrawdown) {
      GrowthDrawdown = other.GrowthDrawdown;
    }
    if (other.HasGrowthDrawdownPc) {
      GrowthDrawdownPc = other.GrowthDrawdownPc;
    }
    // Unknown fields from both messages are combined, and this instance's own are kept.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // A tag whose low three bits equal 4 closes a group, and returning ends this message's parse
    // at that tag.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    // The switch matches the whole decoded tag, field number and wire type together. A known field
    // arriving with an unexpected wire type falls to default and is kept as unknown.
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        // Case 10 reads a packed run of ids and case 8 a single id, and both append. Ids 3 and 5
        // sent as 10, 2, 3, 5 or as 8, 3, 8, 5 yield the same list.
        case 10:
        case 8: {
          subscriptionIds_.AddEntriesFrom(ref input, _repeated_subscriptionIds_codec);
          break;
        }
        case 16: {
          IsSnapshot = input.ReadBool();
          break;
        }
        case 24: {
          AccountId = input.ReadSInt32();
          break;
        }
        case 34: {
          Currency = input.ReadString();
          break;
        }
        // The cleared-field list accepts its packed form (42) and single values (40) alike.
        case 42:
        case 40: {
          clearedFields_.AddEntriesFrom(ref input, _repeated_clearedFields_codec);
          break;
        }
        case 49: {
          TotalMargin = input.ReadDouble();
          break;
        }
        case 57: {
          PositionMargin = input.ReadDouble();
          break;
        }
        case 65: {
          PurchasingPower = input.ReadDouble();
          break;
        }
        case 73: {
          Ote = input.ReadDouble();
          break;
        }
        case 81: {
          Mvo = input.ReadDouble();
          break;
        }
        case 89: {
          Mvf = input.ReadDouble();
          break;
        }
        case 97: {
          MarginCredit = input.ReadDouble();
          break;
        }
        case 105: {
          CashExcess = input.ReadDouble();
          break;
        }
        case 113: {
          YesterdayCollateral = input.ReadDouble();
          break;
        }
        case 121: {
          CurrentBalance = input.ReadDouble();
          break;
        }
        // ReadTag returns the decoded tag, so the two-byte wire form 129, 1 appears here as the
        // single value 129.
        case 129: {
          ProfitLoss = input.ReadDouble();
          break;
        }
        case 137: {
          UnrealizedProfitLoss = input.ReadDouble();
          break;
        }
        case 145: {
          YesterdayBalance = input.ReadDouble();
          break;
        }
        // A repeated occurrence of tag 154 merges into the Decimal already present instead of
        // replacing it.
        case 154: {
          if (totalFilledQty_ == null) {
            TotalFilledQty = new global::Quarevia.Decimal();
          }
          input.ReadMessage(TotalFilledQty);
          break;
        }
        // Counters are read as varints through the setter, so a later occurrence of the same tag
        // overwrites the earlier value and sets the bit.
        case 160: {
          TotalFilledOrders = input.ReadUInt32();
          break;
        }
        case 170: {
          if (longOpenPositionsQty_ == null) {
            LongOpenPositionsQty = new global::Quarevia.Decimal();
          }
          input.ReadMessage(LongOpenPositionsQty);
          break;
        }
        case 178: {
          if (shortOpenPositionsQty_ == null) {
            ShortOpenPositionsQty = new global::Quarevia.Decimal();
          }
          input.ReadMessage(ShortOpenPositionsQty);
          break;
        }
        case 184: {
          MinDaysTillPositionContractExpiration = input.ReadUInt32();
          break;
        }
        case 193: {
          YesterdayOte = input.ReadDouble();
          break;
        }
        case 201: {
          YesterdayMvo = input.ReadDouble();
          break;
        }
        case 209: {
          NetChangePc = input.ReadDouble();
          break;
        }
        case 217: {
          PurchasingPowerLimit = input.ReadDouble();
          break;
        }
        case 224: {
          TotalParkedOrders = input.ReadUInt32();
          break;
        }
        case 232: {
          TotalWorkingOrders = input.ReadUInt32();
          break;
        }
        case 241: {
          OptionPremium = input.ReadDouble();
          break;
        }
        case 248: {
          Deleted = input.ReadBool();
          break;
        }
        // Failed fields arrive as 256 for a single value or 258 for a packed run, and both are
        // appended.
        case 258:
        case 256: {
          failedFields_.AddEntriesFrom(ref input, _repeated_failedFields_codec);
          break;
        }
        // Tags from 265 upward belong to fields 33 to 39, and all of them take two bytes on the
        // wire.
        case 265: {
          NoMultiplierPositionMargin = input.ReadDouble();
          break;
        }
        case 273: {
          YesterdayNetLiquidationValue = input.ReadDouble();
          break;
        }
        case 281: {
          NetLiquidationValuePc = input.ReadDouble();
          break;
        }
        case 288: {
          YesterdayOldestMarginCallAgeDays = input.ReadUInt32();
          break;
        }
        case 297: {
          YesterdayTotalOutstandingMarginCalls = input.ReadDouble();
          break;
        }
        case 305: {
          GrowthDrawdown = input.ReadDouble();
          break;
        }
        // 313 is the highest tag this parser recognises; any larger tag goes to the unknown fields
        // through default.
        case 313: {
          GrowthDrawdownPc = input.ReadDouble();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
