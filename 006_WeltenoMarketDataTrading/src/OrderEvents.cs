namespace Welteno.MarketData.Trading;

/// <summary>
/// Journalisation typée des événements de trading.
/// </summary>
public static class JournalKinds
{
    /// <summary>
    /// Values are French operator-facing labels; changing the text changes what the journal shows,
    /// so edit them as display strings, not identifiers.
    /// </summary>
    public const string Order = "Ordre";
    public const string Fill = "Exécution";
    public const string FillReplayed = "Exécution relue";
    public const string Reject = "Rejet";
    public const string Exchange = "Bourse";
}

public enum OrderSide { Buy, Sell }

/// <summary>
/// StopLimit carries both a stop trigger and a limit price; StopMarket only the trigger.
/// </summary>
public enum OrderKind { Market, Limit, StopMarket, StopLimit }

/// <summary>
/// Signalement opérateur d'un événement d'ordre, en langage métier.
/// </summary>
public enum OrderSignal { Placed, Modified, Filled, StopFilled, Canceled, Rejected }
