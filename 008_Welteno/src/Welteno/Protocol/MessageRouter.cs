/*
 * Turns raw Protobuf frames into typed messages by parsing the same bytes twice: PeekTemplateId
 * parses them as the MessageType envelope and keeps only its template_id, then TryDecode looks
 * that id up in the static Parsers table and parses the whole frame again with the matching
 * concrete parser. InboundMessage keeps the id, the typed message, the original bytes and the
 * receive time together, so the frame can be stored as received. The table is filled once when the
 * type initialises and only read after that. A locally built message serializes itself and peeks
 * its id from those bytes.
 */
using Google.Protobuf;

namespace Welteno.Protocol;

/// <summary>
/// Message Protobuf typé, associé à ses octets bruts pour la persistance.
/// </summary>
public sealed record InboundMessage(int TemplateId, IMessage Message, byte[] Raw, DateTimeOffset ReceivedAt)
{
    /// <summary>Un message construit sur place : ses octets sont sa sérialisation, son id celui de son enveloppe.</summary>
    public InboundMessage(IMessage message, DateTimeOffset receivedAt)
        : this(0, message, message.ToByteArray(), receivedAt) =>
        TemplateId = MessageRouter.PeekTemplateId(Raw);
}

/// <summary>
/// Route une trame brute vers son type Protobuf concret : lit le template_id
/// du MessageType puis désérialise avec le parseur correspondant.
/// Aucun changement wire : l'enveloppe reste celle d'origine du Gateway.
/// </summary>
public static class MessageRouter
{
    /// <summary>template_id → parseur du message concret. Un template inconnu produit une erreur explicite.</summary>
    private static readonly Dictionary<int, MessageParser> Parsers = new()
    {
        // Session (authentification, heartbeat)
        [11] = Renlarex.ResponseLogin.Parser,
        [13] = Renlarex.ResponseLogout.Parser,
        [17] = Renlarex.ResponseWeltenoSystemInfo.Parser,
        [19] = Renlarex.ResponseHeartbeat.Parser,
        [75] = Renlarex.Reject.Parser,
        [77] = Renlarex.ForcedLogout.Parser,
        [76] = Renlarex.UserAccountUpdate.Parser,

        // Market data
        [101] = Renlarex.ResponseMarketDataUpdate.Parser,
        [110] = Renlarex.ResponseSearchSymbols.Parser,
        [114] = Renlarex.ResponseFrontMonthContract.Parser,
        [15] = Renlarex.ResponseReferenceData.Parser,
        [112] = Renlarex.ResponseProductCodes.Parser,
        [150] = Renlarex.LastTrade.Parser,
        [151] = Renlarex.BestBidOffer.Parser,
        [152] = Renlarex.TradeStatistics.Parser,
        [120] = Renlarex.ResponseGetVolumeAtPrice.Parser,
        [156] = Renlarex.OrderBook.Parser,
        [116] = Renlarex.ResponseDepthByOrderSnapshot.Parser,
        [118] = Renlarex.ResponseDepthByOrderUpdates.Parser,
        [160] = Renlarex.DepthByOrder.Parser,

        // Historique
        [207] = Renlarex.ResponseTickBarReplay.Parser,
        [203] = Renlarex.ResponseTimeBarReplay.Parser,
        [209] = Renlarex.ResponseVolumeProfileMinuteBars.Parser,

        // Comptes
        [301] = Renlarex.ResponseLoginInfo.Parser,
        [303] = Renlarex.ResponseAccountList.Parser,
        [21] = Renlarex.ResponseWeltenoSystemGatewayInfo.Parser,
        [305] = Renlarex.ResponseAccountRmsInfo.Parser,
        [3509] = Renlarex.ResponseAccountRmsUpdates.Parser,
        [356] = Renlarex.AccountRmsUpdates.Parser,
        [358] = Renlarex.AccountAndUserUpdate.Parser,

        // Ordres
        [311] = Renlarex.ResponseTradeRoutes.Parser,
        [309] = Renlarex.ResponseSubscribeForOrderUpdates.Parser,
        [313] = Renlarex.ResponseNewOrder.Parser,
        [315] = Renlarex.ResponseModifyOrder.Parser,
        [317] = Renlarex.ResponseCancelOrder.Parser,
        [347] = Renlarex.ResponseCancelAllOrders.Parser,
        [3505] = Renlarex.ResponseExitPosition.Parser,
        [331] = Renlarex.ResponseBracketOrder.Parser,
        [335] = Renlarex.ResponseUpdateStopBracketLevel.Parser,
        [333] = Renlarex.ResponseUpdateTargetBracketLevel.Parser,
        [337] = Renlarex.ResponseSubscribeToBracketUpdates.Parser,
        [321] = Renlarex.ResponseShowOrders.Parser,

        // PnL
        [401] = Renlarex.ResponsePnLPositionUpdates.Parser,
        [403] = Renlarex.ResponsePnLPositionSnapshot.Parser,

        // Historique d'ordres
        [3513] = Renlarex.ResponseShowFillHistory.Parser,
        [319] = Renlarex.ResponseShowOrderHistoryDates.Parser,
        [325] = Renlarex.ResponseShowOrderHistorySummary.Parser,

        // Liaison d'ordres
        [345] = Renlarex.ResponseLinkOrders.Parser,

        // Notifications du flux d'ordres
        [351] = Renlarex.WeltenoOrderNotification.Parser,
        [352] = Renlarex.ExchangeOrderNotification.Parser,
        [353] = Renlarex.BracketUpdates.Parser,

        // Flux de positions PnL
        [450] = Renlarex.InstrumentPnLPositionUpdate.Parser,
        [451] = Renlarex.AccountPnLPositionUpdate.Parser,

        // Accords
        [501] = Renlarex.ResponseListUnacceptedAgreements.Parser,
        [507] = Renlarex.ResponseShowAgreement.Parser,
        [505] = Renlarex.ResponseAcceptAgreement.Parser,

        // Requêtes (utilisées pour vérifier le rejeu des trames capturées)
        [3512] = Renlarex.RequestShowFillHistory.Parser,
        [318] = Renlarex.RequestShowOrderHistoryDates.Parser,
        [324] = Renlarex.RequestShowOrderHistorySummary.Parser,
        [344] = Renlarex.RequestLinkOrders.Parser,
        [300] = Renlarex.RequestLoginInfo.Parser,
        [302] = Renlarex.RequestAccountList.Parser,
        [304] = Renlarex.RequestAccountRmsInfo.Parser,
        [3508] = Renlarex.RequestAccountRmsUpdates.Parser,
        [310] = Renlarex.RequestTradeRoutes.Parser,
        [308] = Renlarex.RequestSubscribeForOrderUpdates.Parser,
        [312] = Renlarex.RequestNewOrder.Parser,
        [314] = Renlarex.RequestModifyOrder.Parser,
        [316] = Renlarex.RequestCancelOrder.Parser,
        [346] = Renlarex.RequestCancelAllOrders.Parser,
        [3504] = Renlarex.RequestExitPosition.Parser,
        [330] = Renlarex.RequestBracketOrder.Parser,
        [334] = Renlarex.RequestUpdateStopBracketLevel.Parser,
        [332] = Renlarex.RequestUpdateTargetBracketLevel.Parser,
        [336] = Renlarex.RequestSubscribeToBracketUpdates.Parser,
        [320] = Renlarex.RequestShowOrders.Parser,
        [400] = Renlarex.RequestPnLPositionUpdates.Parser,
        [402] = Renlarex.RequestPnLPositionSnapshot.Parser,
        [500] = Renlarex.RequestListUnacceptedAgreements.Parser,
        [506] = Renlarex.RequestShowAgreement.Parser,
        [504] = Renlarex.RequestAcceptAgreement.Parser,
        [10] = Renlarex.RequestLogin.Parser,
        [12] = Renlarex.RequestLogout.Parser,
        [16] = Renlarex.RequestWeltenoSystemInfo.Parser,
        [20] = Renlarex.RequestWeltenoSystemGatewayInfo.Parser,
        [18] = Renlarex.RequestHeartbeat.Parser,
        [100] = Renlarex.RequestMarketDataUpdate.Parser,
        [115] = Renlarex.RequestDepthByOrderSnapshot.Parser,
        [117] = Renlarex.RequestDepthByOrderUpdates.Parser,
        [109] = Renlarex.RequestSearchSymbols.Parser,
        [113] = Renlarex.RequestFrontMonthContract.Parser,
        [14] = Renlarex.RequestReferenceData.Parser,
        [111] = Renlarex.RequestProductCodes.Parser,
        [119] = Renlarex.RequestGetVolumeAtPrice.Parser,
        [206] = Renlarex.RequestTickBarReplay.Parser,
        [202] = Renlarex.RequestTimeBarReplay.Parser,
        [208] = Renlarex.RequestVolumeProfileMinuteBars.Parser,
    };

    /// <summary>Lit le template_id d’une trame sans désérialiser le message complet.</summary>
    public static int PeekTemplateId(ReadOnlySpan<byte> frame) =>
        Renlarex.MessageType.Parser.ParseFrom(frame).TemplateId;

    /// <summary>Désérialise une trame vers son message concret. Retourne false avec un diagnostic si le template est inconnu ou la trame invalide.</summary>
    public static bool TryDecode(byte[] frame, DateTimeOffset receivedAt, out InboundMessage? message, out string? error)
    {
        // Both out parameters are set before anything can fail, so each return leaves exactly one
        // of them meaningful: on success error stays null, on failure message stays null.
        message = null;
        error = null;
        // The try covers both parses, since each can throw InvalidProtocolBufferException on
        // malformed bytes; only that exception becomes a false return, and any other exception
        // type reaches the caller unchanged.
        try
        {
            // Reading the envelope first picks the parser without knowing the message type. A
            // zero-length frame still parses, as an envelope with every field at its default, so
            // it yields template_id 0, which is not in the table and ends on the unsupported
            // branch below rather than in the catch.
            var templateId = PeekTemplateId(frame);
            // An id missing from Parsers is a normal failure, not an exception: the caller gets
            // false and a diagnostic naming the id, e.g. a frame with template_id 9999 gives
            // "template_id 9999 non pris en charge".
            if (!Parsers.TryGetValue(templateId, out var parser))
            {
                error = $"template_id {templateId} non pris en charge";
                // Returning here skips the full parse, so a frame of an unknown type is never
                // deserialized beyond its envelope.
                return false;
            }
            // The concrete parser reads the frame from its start again, envelope field included,
            // and the same array becomes Raw without a copy, so later writes to the caller's array
            // would show in the stored frame. A frame whose template_id is 19, for instance, comes
            // back as a ResponseHeartbeat tagged 19.
            message = new InboundMessage(templateId, parser.ParseFrom(frame), frame, receivedAt);
            return true;
        }
        catch (InvalidProtocolBufferException ex)
        {
            // The parser's own message follows a fixed prefix, so the diagnostic says what was
            // wrong in the bytes; message is still null here from the start of the method.
            error = "trame Protobuf invalide : " + ex.Message;
            return false;
        }
    }

    /// <summary>Vrai si le template est déserialisé vers un message concret.</summary>
    public static bool IsSupported(int templateId) => Parsers.ContainsKey(templateId);
}
