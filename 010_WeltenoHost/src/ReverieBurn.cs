using System.Globalization;
using Welteno.MarketData;
using Welteno.Protocol;

namespace Welteno.Host;

/// Niveaux de FLAT et avertissement de fin de range.
/// Flat levels and end-of-range warning.
/// <summary>burn : flats optimiste / conservateur ; Danger allume l'etoile d'avant IND (ANALYTICS.md §17).</summary>
public sealed record BurnInfo(double? Line, double? Alert, double? Preview,
    double? FlatLong, double? FlatShort, IReadOnlyList<string> Text, bool Danger);

/// Formats des nombres de l'UI : espace mille, virgule décimale (convention du projet).
/// French number formatting used across the user interface.
public static class FrenchNumbers
{
    /// <summary>
    /// Group separator is a plain space and signs are explicit; only the number separators are set,
    /// other fields keep invariant defaults.
    /// </summary>
    public static readonly NumberFormatInfo Format =
        new() { NumberGroupSeparator = " ", NumberDecimalSeparator = ",", NegativeSign = "-", PositiveSign = "+" };
}
