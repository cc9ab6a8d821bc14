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

/// <summary>Un événement du calendrier économique tel que la base le garde (date au format yyyy-MM-dd).</summary>
public sealed record EconEventRow(
    string Id,
    string Date,
    long? At,
    string Title,
    string Country,
    int Rank,
    string? Forecast,
    string? Previous,
    string? Actual);
