using Avalonia.Controls;
using Avalonia.Media;

namespace Welteno.App.Views;

/// <summary>
/// Les pièces communes aux onglets du journal : cadres et tuiles du tableau de bord, pastilles et
/// chiffres des fiches de comptes, et la teinte d'un montant signé.
/// </summary>
internal static class JournalParts
{
    public static Border Frame(string name, string title, Control content) => JournalDashboardView.Frame(name, title, content);

    public static Border Tile(string name, string label, string value, IBrush tone, string? tip = null) =>
        JournalDashboardView.Tile(name, label, value, tone, tip);

    public static Border Badge(string text, string back, string fore) => JournalAccountsView.Badge(text, back, fore);

    public static StackPanel Figure(string label, string value, IBrush tone, string? name = null) =>
        JournalAccountsView.Fact(label, value, tone, name);

    /// <summary>Vert pour un gain, rouge pour une perte, neutre à zéro.</summary>
    public static IBrush Tone(double amount) =>
        amount > 0 ? Ui.Brush("#26a69a") : amount < 0 ? Ui.Brush("#ef5350") : Ui.Text;
}
