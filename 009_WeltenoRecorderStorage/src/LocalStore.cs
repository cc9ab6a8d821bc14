namespace Welteno.Recorder.Storage;

/// <summary>
/// Une ligne du journal d'ordres/exécutions. Le message complet reste
/// disponible dans <see cref="Raw"/>.
/// </summary>
public sealed record JournalRow(
    string Key,
    long AtMicros,
    string Account,
    bool Demo,
    string Symbol,
    string Kind,
    string? Side,
    long Quantity,
    double? Price,
    string Detail,
    string Raw,
    double? Fee = null,
    bool Corrects = false);

/// <summary>Note et évaluation d'un trade.</summary>
public sealed record TradeNoteRow(
    string TradeKey,
    string Account,
    string Note,
    string TagsJson,
    int Rating);
