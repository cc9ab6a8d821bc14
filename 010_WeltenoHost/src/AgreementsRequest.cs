/*
 * Pairs an account and its pending agreements with a WeltenoAgreementSession as one immutable
 * value.
 */
using Welteno.Protocol;

namespace Welteno.Host;

public sealed record AgreementsRequest(
    string Account,
    IReadOnlyList<PendingAgreement> Pending,
    WeltenoAgreementSession Session);
