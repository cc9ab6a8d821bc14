namespace Welteno.Host;

/// <summary>
/// An exchange agreement the login has not accepted yet. When Welteno attaches an acceptance
/// request to it, the acceptance must state the market data usage capacity.
/// </summary>
public sealed record PendingAgreement(string Id, string Title, string? AcceptanceRequest)
{
    public bool NeedsUsageCapacity => !string.IsNullOrEmpty(AcceptanceRequest);
}

/// <summary>The text of one agreement as Welteno shows it.</summary>
public sealed record AgreementText(string Title, string Text, bool Mandatory);
