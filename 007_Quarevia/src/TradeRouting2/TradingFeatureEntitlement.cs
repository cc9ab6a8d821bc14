/*
 * Protobuf enum of nine trading feature entitlements, each tied by OriginalName to its schema
 * identifier. Values run from 3 to 13, with gaps at 7 and 10.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;
namespace TradeRouting2 {

/// <summary>
/// No member has the value 0, so default(TradingFeatureEntitlement) is an unnamed value and
/// Enum.IsDefined returns false for it.
/// </summary>
public enum TradingFeatureEntitlement {
  [pbr::OriginalName("TRADING_FEATURE_ENTITLEMENT_DISALLOW_SKIP_NON_FAST_CLICK_CONFIRMATIONS")] DisallowSkipNonFastClickConfirmations = 3,
  [pbr::OriginalName("TRADING_FEATURE_ENTITLEMENT_DISALLOW_SKIP_NON_DDT_FAST_CLICK_CONFIRMATIONS")] DisallowSkipNonDdtFastClickConfirmations = 4,
  [pbr::OriginalName("TRADING_FEATURE_ENTITLEMENT_DISALLOW_HEADS_UP")] DisallowHeadsUp = 5,
  [pbr::OriginalName("TRADING_FEATURE_ENTITLEMENT_DISALLOW_ORDER_VIEW")] DisallowOrderView = 6,
  [pbr::OriginalName("TRADING_FEATURE_ENTITLEMENT_DISALLOW_RESPONSIVE_DOM_TRADER")] DisallowResponsiveDomTrader = 8,
  [pbr::OriginalName("TRADING_FEATURE_ENTITLEMENT_DISALLOW_DYNAMIC_DOM_TRADER")] DisallowDynamicDomTrader = 9,
  [pbr::OriginalName("TRADING_FEATURE_ENTITLEMENT_DISALLOW_BUY_SELL_FAST_CLICK")] DisallowBuySellFastClick = 11,
  [pbr::OriginalName("TRADING_FEATURE_ENTITLEMENT_DISALLOW_SKIP_DDT_FAST_CLICK_CONFIRMATIONS")] DisallowSkipDdtFastClickConfirmations = 12,
  [pbr::OriginalName("TRADING_FEATURE_ENTITLEMENT_DISALLOW_SKIP_FORCE_ORDER_CONFIRMATION")] DisallowSkipForceOrderConfirmation = 13,
}

}

#endregion Designer generated code
