/*
 * Maps each order-book behaviour kind to what the detector and the display need: threshold
 * settings, visibility, colour, stable key, short label, full name and tooltip text. Settings can
 * come either from a study's numeric inputs or from the DOM appearance object, and both overloads
 * fill the same BookActSettings in the same positional order. Study visibility is looked up
 * through Key, so the keys double as input names. Every switch falls back to the stuffing entry
 * for any kind not listed.
 */
using System.Globalization;
using Welteno.MarketData;
using Welteno.Protocol;

namespace Welteno.Host;

/// <summary>
/// Règles des comportements du carnet lus par le détecteur : réglages tirés d'une étude ou de
/// l'apparence du DOM, visibilité, couleurs, clés, libellés et infobulles.
/// </summary>
public static class BookActRules
{
    /// <summary>
    /// Study type identifier under which these behaviour-detection inputs are grouped.
    /// </summary>
    public const string StudyType = "bookActs";

    /// <summary>
    /// Reads every setting from the study's double-valued inputs and truncates them to int or long.
    /// Percentage inputs are divided by 100, so an icebergRatio of 60 becomes 0.6. wallRatio and
    /// absorptionLevels pass through unscaled. spoofApproach is true for any nonzero input.
    /// Argument order must match the BookActSettings constructor and the DomLook overload below.
    /// </summary>
    public static BookActSettings Settings(Study s)
        => new(
            (int)s.Input("sweepLevels"),
            (long)s.Input("sweepVolume"),
            (int)s.Input("sweepMs"),
            (long)s.Input("icebergVolume"),
            s.Input("icebergRatio") / 100d,
            (int)s.Input("icebergRefills"),
            (long)s.Input("absorptionVolume"),
            (int)s.Input("absorptionHoldMs"),
            (int)s.Input("fightGapMs"),
            (long)s.Input("wallVolume"),
            s.Input("wallRatio"),
            s.Input("pullRatio") / 100d,
            (int)s.Input("spoofTicks"),
            (int)s.Input("spoofMaxSeconds"),
            (int)s.Input("layerLevels"),
            (int)s.Input("layerMs"),
            (int)s.Input("stuffingRate"),
            (long)s.Input("spoofVolume"),
            s.Input("spoofDrop") / 100d,
            (int)s.Input("spoofDropMs"),
            s.Input("spoofApproach") != 0d,
            s.Input("tradedShare") / 100d,
            (int)s.Input("judgeDelayMs"),
            (int)s.Input("refillWindowMs"),
            (int)s.Input("wallCooldownMs"),
            (int)s.Input("maxKept"),
            s.Input("absorptionLevels"),
            (int)s.Input("absorptionVerdictMs"),
            (int)s.Input("absorptionWatchMinutes"),
            s.Input("absorptionPierce") / 100d,
            (int)s.Input("absorptionPierceMs"),
            s.Input("icebergTip") / 100d,
            (int)s.Input("exhaustPushMs"),
            (int)s.Input("exhaustTicks"),
            s.Input("exhaustTip") / 100d,
            (int)s.Input("exhaustRecoil"),
            (int)s.Input("exhaustBeyond"),
            (int)s.Input("exhaustWatchMs"),
            s.Input("trappedMultiple") / 100d,
            (int)s.Input("trappedRecoil"),
            (int)s.Input("trappedMs"),
            (int)s.Input("absorptionZoneTicks"),
            s.Input("absorptionZoneShare") / 100d);

    /// <summary>
    /// Builds the same settings from the DOM appearance fields, applying the same divisions by 100
    /// as the Study overload. Both overloads must yield equivalent values for equivalent inputs.
    /// </summary>
    public static BookActSettings Settings(DomLook l)
        => new(
            l.FlowSweepLevels,
            (long)l.FlowSweepVolume,
            l.FlowSweepMs,
            (long)l.FlowIcebergVolume,
            l.FlowIcebergRatio / 100d,
            l.FlowIcebergRefills,
            (long)l.FlowAbsorptionVolume,
            l.FlowAbsorptionHoldMs,
            l.FlowFightGapMs,
            (long)l.FlowWallVolume,
            (double)l.FlowWallRatio,
            l.FlowPullRatio / 100d,
            l.FlowSpoofTicks,
            l.FlowSpoofMaxSeconds,
            l.FlowLayerLevels,
            l.FlowLayerMs,
            l.FlowStuffingRate,
            (long)l.FlowSpoofVolume,
            l.FlowSpoofDrop / 100d,
            l.FlowSpoofDropMs,
            l.FlowSpoofApproach,
            l.FlowTradedShare / 100d,
            l.FlowJudgeDelayMs,
            l.FlowRefillWindowMs,
            l.FlowWallCooldownMs,
            l.FlowMaxKept,
            (double)l.FlowAbsorptionLevels,
            l.FlowAbsorptionVerdictMs,
            l.FlowAbsorptionWatchMinutes,
            l.FlowAbsorptionPierce / 100d,
            l.FlowAbsorptionPierceMs,
            l.FlowIcebergTip / 100d,
            l.FlowExhaustPushMs,
            l.FlowExhaustTicks,
            l.FlowExhaustTip / 100d,
            l.FlowExhaustRecoil,
            l.FlowExhaustBeyond,
            l.FlowExhaustWatchMs,
            l.FlowTrappedMultiple / 100d,
            l.FlowTrappedRecoil,
            l.FlowTrappedMs,
            l.FlowAbsorptionZoneTicks,
            l.FlowAbsorptionZoneShare / 100d);

    /// <summary>
    /// Maps a kind to its DOM visibility flag. The discard arm covers Stuffing and any kind not
    /// listed.
    /// </summary>
    public static bool Shown(DomLook l, BookActKind kind) => kind switch
    {
        BookActKind.Iceberg => l.FlowIceberg,
        BookActKind.Sweep => l.FlowSweep,
        BookActKind.Absorption => l.FlowAbsorption,
        BookActKind.Spoofing => l.FlowSpoofing,
        BookActKind.Layering => l.FlowLayering,
        BookActKind.Wall => l.FlowWall,
        BookActKind.Pull => l.FlowPull,
        BookActKind.Broken => l.FlowBroken,
        BookActKind.Exhaustion => l.FlowExhaustion,
        BookActKind.Trapped => l.FlowTrapped,
        _ => l.FlowStuffing,
    };

    /// <summary>
    /// Maps a kind to its colour string from the appearance, with the same fallback to the stuffing
    /// colour.
    /// </summary>
    public static string Color(DomLook l, BookActKind kind) => kind switch
    {
        BookActKind.Iceberg => l.FlowIcebergColor,
        BookActKind.Sweep => l.FlowSweepColor,
        BookActKind.Absorption => l.FlowAbsorptionColor,
        BookActKind.Spoofing => l.FlowSpoofingColor,
        BookActKind.Layering => l.FlowLayeringColor,
        BookActKind.Wall => l.FlowWallColor,
        BookActKind.Pull => l.FlowPullColor,
        BookActKind.Broken => l.FlowBrokenColor,
        BookActKind.Exhaustion => l.FlowExhaustionColor,
        BookActKind.Trapped => l.FlowTrappedColor,
        _ => l.FlowStuffingColor,
    };

    /// <summary>
    /// Stable lowercase key per kind. Shown(Study) builds its input name from it, so renaming a key
    /// changes which study input controls visibility.
    /// </summary>
    public static string Key(BookActKind kind) => kind switch
    {
        BookActKind.Iceberg => "iceberg",
        BookActKind.Sweep => "sweep",
        BookActKind.Absorption => "absorption",
        BookActKind.Spoofing => "spoofing",
        BookActKind.Layering => "layering",
        BookActKind.Wall => "wall",
        BookActKind.Pull => "pull",
        BookActKind.Broken => "broken",
        BookActKind.Exhaustion => "exhaustion",
        BookActKind.Trapped => "trapped",
        _ => "stuffing",
    };

    /// <summary>
    /// Short marker text per kind, passed through Lang.T for translation.
    /// </summary>
    public static string Label(BookActKind kind) => kind switch
    {
        BookActKind.Iceberg => Lang.T("ICE"),
        BookActKind.Sweep => Lang.T("BAL"),
        BookActKind.Absorption => Lang.T("ABS"),
        BookActKind.Spoofing => Lang.T("SPF"),
        BookActKind.Layering => Lang.T("LAY"),
        BookActKind.Wall => Lang.T("MUR"),
        BookActKind.Pull => Lang.T("RET"),
        BookActKind.Broken => Lang.T("BRI"),
        BookActKind.Exhaustion => Lang.T("EPU"),
        BookActKind.Trapped => Lang.T("PIE"),
        _ => Lang.T("RAF"),
    };

    /// <summary>
    /// Full translated name used as the first part of the tooltip.
    /// </summary>
    public static string Name(BookActKind kind) => kind switch
    {
        BookActKind.Iceberg => Lang.T("Iceberg (présumé)"),
        BookActKind.Sweep => Lang.T("Balayage"),
        BookActKind.Absorption => Lang.T("Absorption"),
        BookActKind.Spoofing => Lang.T("Spoofing (soupçon)"),
        BookActKind.Layering => Lang.T("Layering (soupçon)"),
        BookActKind.Wall => Lang.T("Mur"),
        BookActKind.Pull => Lang.T("Mur retiré"),
        BookActKind.Broken => Lang.T("Mur brisé"),
        BookActKind.Exhaustion => Lang.T("Épuisement"),
        BookActKind.Trapped => Lang.T("Piégés"),
        _ => Lang.T("Rafale de mises à jour"),
    };

    /// <summary>
    /// A kind is visible when its study input is nonzero, e.g. the Wall kind reads "show.wall".
    /// </summary>
    public static bool Shown(Study s, BookActKind kind)
        => s.Input("show." + Key(kind)) != 0d;

    /// <summary>
    /// Returns a leading space so the state can be appended directly after the name, e.g. "Mur
    /// tenue". Any other state yields an empty string, leaving the name unchanged.
    /// </summary>
    public static string StateText(BookActState state) => state switch
    {
        BookActState.Testing => " " + Lang.T("à l'épreuve"),
        BookActState.Held => " " + Lang.T("tenue"),
        BookActState.Ceded => " " + Lang.T("cédée"),
        _ => "",
    };

    /// <summary>
    /// Builds the tooltip as name plus state, side, volume and price with up to four decimals
    /// (1.5000 prints as "1.5"), the local time of the act, and the detail. Time is in seconds and
    /// is multiplied by 1000 and cast to long, so fractions of a millisecond are dropped.
    /// </summary>
    public static string Tip(BookAct act)
        => Lang.T($"{Name(act.Kind)}{StateText(act.State)}, {(act.Buyers ? Lang.T("acheteurs") : Lang.T("vendeurs"))} : {act.Volume.ToString(CultureInfo.InvariantCulture)} à {act.Price.ToString("0.####", CultureInfo.InvariantCulture)}, {DateTimeOffset.FromUnixTimeMilliseconds((long)(act.Time * 1000d)).ToLocalTime():HH:mm:ss} ({act.Detail})");
}
