/*
 * Numeric message-type identifiers for the RApi+ protobuf messages, grouped by plant: control,
 * market data, history, order, PnL and agreements. In every request/response pair shown, the
 * response id is the request id plus one, and no two constants share a value. Ids without a
 * Request or Response prefix have no paired request in this list. Because they are const, the
 * values are copied into callers at compile time, so changing one means rebuilding its callers.
 */
namespace Welteno.Protocol;

/// <summary>
///     Template ids utilisés (RApi+ Protocol Buffer Messages).
/// </summary>
public static class TemplateIds
{
    // Control plant
    public const int RequestLogin = 10;
    public const int ResponseLogin = 11;
    public const int RequestLogout = 12;
    public const int RequestReferenceData = 14;
    public const int ResponseReferenceData = 15;
    /// <summary>
    /// Declared after 14 and 15; declaration order here does not follow numeric order.
    /// </summary>
    public const int ResponseLogout = 13;
    public const int RequestWeltenoSystemInfo = 16;
    public const int ResponseWeltenoSystemInfo = 17;
    public const int RequestWeltenoSystemGatewayInfo = 20;
    public const int ResponseWeltenoSystemGatewayInfo = 21;
    /// <summary>
    /// Heartbeat ids 18 and 19 sit numerically between system info (16, 17) and gateway info (20,
    /// 21), although they are declared after both.
    /// </summary>
    public const int RequestHeartbeat = 18;
    public const int ResponseHeartbeat = 19;
    /// <summary>
    /// Reject, UserAccountUpdate and ForcedLogout are the only control-plant ids here without a
    /// request counterpart.
    /// </summary>
    public const int Reject = 75;
    public const int ForcedLogout = 77;
    public const int UserAccountUpdate = 76;

    // Market data plant
    public const int RequestMarketDataUpdate = 100;
    public const int ResponseMarketDataUpdate = 101;
    /// <summary>
    /// From here up to 120 the request ids are odd and the responses even, unlike the earlier
    /// pairs.
    /// </summary>
    public const int RequestSearchSymbols = 109;
    public const int ResponseSearchSymbols = 110;
    public const int RequestProductCodes = 111;
    public const int ResponseProductCodes = 112;
    public const int RequestFrontMonthContract = 113;
    public const int ResponseFrontMonthContract = 114;
    public const int RequestDepthByOrderSnapshot = 115;
    public const int ResponseDepthByOrderSnapshot = 116;
    public const int RequestDepthByOrderUpdates = 117;
    public const int ResponseDepthByOrderUpdates = 118;
    public const int RequestGetVolumeAtPrice = 119;
    public const int ResponseGetVolumeAtPrice = 120;
    /// <summary>
    /// LastTrade, BestBidOffer and OrderBook are the ids SyntheticMarketFeed stamps on its trades,
    /// BBOs and book updates.
    /// </summary>
    public const int LastTrade = 150;
    public const int BestBidOffer = 151;
    public const int TradeStatistics = 152;
    public const int OrderBook = 156;
    public const int DepthByOrder = 160;
    /// <summary>
    /// Unlike the message ids this is a uint, the type Book assigns to OrderBook.PresenceBits.
    /// </summary>
    public const uint MbpUpdateBits = 47u;

    // History plant
    public const int RequestTimeBarReplay = 202;
    public const int ResponseTimeBarReplay = 203;
    public const int RequestVolumeProfileMinuteBars = 208;
    public const int ResponseVolumeProfileMinuteBars = 209;
    /// <summary>
    /// Declared after 208 and 209 even though their values are lower.
    /// </summary>
    public const int RequestTickBarReplay = 206;
    public const int ResponseTickBarReplay = 207;

    // Order plant (comptes)
    public const int RequestLoginInfo = 300;
    public const int ResponseLoginInfo = 301;
    public const int RequestAccountList = 302;
    public const int ResponseAccountList = 303;
    public const int RequestAccountRmsInfo = 304;
    public const int ResponseAccountRmsInfo = 305;
    /// <summary>
    /// Four-digit ids such as 3504, 3508 and 3512 follow the same plus-one pairing as the
    /// three-digit ones.
    /// </summary>
    public const int RequestAccountRmsUpdates = 3508;
    public const int ResponseAccountRmsUpdates = 3509;
    /// <summary>
    /// 356 and 358 have no paired request in this list.
    /// </summary>
    public const int AccountRmsUpdates = 356;
    public const int AccountAndUserUpdate = 358;

    // Order plant (ordres)
    public const int RequestSubscribeForOrderUpdates = 308;
    public const int ResponseSubscribeForOrderUpdates = 309;
    public const int RequestTradeRoutes = 310;
    public const int ResponseTradeRoutes = 311;
    public const int RequestNewOrder = 312;
    public const int ResponseNewOrder = 313;
    public const int RequestModifyOrder = 314;
    public const int ResponseModifyOrder = 315;
    public const int RequestCancelOrder = 316;
    public const int ResponseCancelOrder = 317;
    public const int RequestShowOrders = 320;
    public const int ResponseShowOrders = 321;
    public const int RequestBracketOrder = 330;
    public const int ResponseBracketOrder = 331;
    public const int RequestUpdateTargetBracketLevel = 332;
    public const int ResponseUpdateTargetBracketLevel = 333;
    public const int RequestUpdateStopBracketLevel = 334;
    public const int ResponseUpdateStopBracketLevel = 335;
    public const int RequestSubscribeToBracketUpdates = 336;
    public const int ResponseSubscribeToBracketUpdates = 337;
    public const int RequestCancelAllOrders = 346;
    public const int ResponseCancelAllOrders = 347;
    public const int RequestExitPosition = 3504;
    public const int ResponseExitPosition = 3505;

    // PnL plant
    public const int RequestPnlPositionUpdates = 400;
    public const int ResponsePnlPositionUpdates = 401;
    public const int RequestPnlPositionSnapshot = 402;
    public const int ResponsePnlPositionSnapshot = 403;
    /// <summary>
    /// Grouped with PnL, though its value sits in the same 35xx range as the order-plant exit and
    /// RMS ids.
    /// </summary>
    public const int RequestShowFillHistory = 3512;
    public const int ResponseShowFillHistory = 3513;
    public const int RequestShowOrderHistoryDates = 318;        // jours couverts par l'historique d'ordres
    public const int ResponseShowOrderHistoryDates = 319;
    public const int RequestShowOrderHistorySummary = 324;
    public const int ResponseShowOrderHistorySummary = 325;
    public const int RequestLinkOrders = 344;                   // liaison parent ↔ OCO enfants (bracket)
    public const int ResponseLinkOrders = 345;
    /// <summary>
    /// 351 to 353, 450 and 451 have no paired request in this list.
    /// </summary>
    public const int WeltenoOrderNotification = 351;
    public const int ExchangeOrderNotification = 352;
    public const int BracketUpdates = 353;
    public const int InstrumentPnlPositionUpdate = 450;
    public const int AccountPnlPositionUpdate = 451;

    // System Agreements (pré-requis login)
    public const int RequestListUnacceptedAgreements = 500;
    /// <summary>
    /// The agreement ids skip 502 and 503; no constant here uses those values.
    /// </summary>
    public const int ResponseListUnacceptedAgreements = 501;
    public const int RequestAcceptAgreement = 504;
    public const int ResponseAcceptAgreement = 505;
    public const int RequestShowAgreement = 506;
    public const int ResponseShowAgreement = 507;
}
