namespace Welteno.Protocol.Simulation;

/// <summary>Template ids des trames que le simulateur émet, repris de <see cref="TemplateIds"/>.</summary>
internal enum TemplateId
{
    /// <summary>
    /// Every member takes its number from TemplateIds, so the values always match it. An id that
    /// exists there but is not listed here has no name in this enum.
    /// </summary>
    DepthByOrder = TemplateIds.DepthByOrder,
    ResponseAcceptAgreement = TemplateIds.ResponseAcceptAgreement,
    ResponseDepthByOrderSnapshot = TemplateIds.ResponseDepthByOrderSnapshot,
    ResponseDepthByOrderUpdates = TemplateIds.ResponseDepthByOrderUpdates,
    ResponseFrontMonthContract = TemplateIds.ResponseFrontMonthContract,
    ResponseGetVolumeAtPrice = TemplateIds.ResponseGetVolumeAtPrice,
    ResponseHeartbeat = TemplateIds.ResponseHeartbeat,
    ResponseListUnacceptedAgreements = TemplateIds.ResponseListUnacceptedAgreements,
    ResponseLogin = TemplateIds.ResponseLogin,
    ResponseLogout = TemplateIds.ResponseLogout,
    ResponseMarketDataUpdate = TemplateIds.ResponseMarketDataUpdate,
    ResponseProductCodes = TemplateIds.ResponseProductCodes,
    ResponseReferenceData = TemplateIds.ResponseReferenceData,
    ResponseSearchSymbols = TemplateIds.ResponseSearchSymbols,
    ResponseShowAgreement = TemplateIds.ResponseShowAgreement,
    ResponseTickBarReplay = TemplateIds.ResponseTickBarReplay,
    ResponseTimeBarReplay = TemplateIds.ResponseTimeBarReplay,
    ResponseVolumeProfileMinuteBars = TemplateIds.ResponseVolumeProfileMinuteBars,
    ResponseWeltenoSystemGatewayInfo = TemplateIds.ResponseWeltenoSystemGatewayInfo,
    ResponseWeltenoSystemInfo = TemplateIds.ResponseWeltenoSystemInfo,
}
