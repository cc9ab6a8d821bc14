/*
 * Keeps a private, editable copy of a list of money lines and shows it sorted by date, each row
 * with a remove button. The typed date, label and amount become a new line when the add button is
 * pressed, when Enter is pressed in the amount box, or when Lines() is read, so pending input is
 * kept.
 */
using System.Globalization;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Layout;
using Welteno.Host;
using Welteno.Protocol;
using static Welteno.Protocol.Lang;

namespace Welteno.App.Views;

/// <summary>One small list of money lines, with a row input (date + free-text label +
/// amount) and a remove button on each line. The list is the single authoritative source:
/// the caller owns updating the profile from Lines() before saving.</summary>
public sealed class MoneyLinesEditor : StackPanel
{
    private readonly List<MoneyLine> _lines;
    private readonly StackPanel _rows = new() { Spacing = 2 };
    private readonly TextBox _date = new() { Watermark = T("jj/mm/aaaa"), Width = 100 };
    private readonly TextBox _label = new() { Width = 170, MaxLength = 60 };
    private readonly TextBox _amount = new() { Width = 90, Watermark = "$" };
    private readonly string _name;

    public MoneyLinesEditor(string name, IReadOnlyList<MoneyLine> lines, string labelHint)
    {
        _name = name;
        // ToList makes a new list, so adding and removing here never changes the caller's list.
        _lines = lines.ToList();
        Spacing = 4;
        _date.Name = name + "-date";
        _label.Name = name + "-label";
        _label.Watermark = labelHint;
        _amount.Name = name + "-amount";
        // The date stays filled after each add, so several lines can be entered for the same day.
        _date.Text = DailyCard.Today().ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);

        var add = Ui.Btn("+", T("Ajouter cette ligne"), TakeButton);
        add.Name = name + "-add";
        _amount.KeyDown += TakeKey;
        Children.Add(_rows);
        Children.Add(Ui.Row(_date, _label, _amount, add));
        Rebuild();
    }

    public IReadOnlyList<MoneyLine> Lines()
    {
        // Adds any amount still typed. A zero or negative amount throws a FormatException here,
        // and this method does not catch it.
        TakeTyped();
        var result = new List<MoneyLine>();
        result.AddRange(_lines.OrderBy(l => l.Date));
        return result.AsReadOnly();
    }
    /// <summary>
    /// Catching the FormatException means a non-positive amount from the button or Enter adds
    /// nothing and leaves the fields as typed.
    /// </summary>
    private void TakeButton() { try { if (TakeTyped()) Rebuild(); } catch (FormatException) { } }
    private bool TakeTyped()
    {
        // If the amount does not parse, there is nothing to add, and every field is left as it is.
        if (AccountProfileWindow.ParseNum(_amount.Text) is not double amount)
            return false;
        if (amount <= 0) throw new FormatException(T("Un montant se saisit en positif."));
        // An unparseable date falls back to today, and a null label becomes empty.
        _lines.Add(new MoneyLine(AccountProfileWindow.ParseDate(_date.Text) ?? DailyCard.Today(), amount, (_label.Text ?? "").Trim()));
        _amount.Text = "";
        _label.Text = "";
        return true;
    }
    private void Rebuild()
    {
        _rows.Children.Clear();
        int n = 0;
        // Rows follow date order, while _lines keeps insertion order.
        foreach (var line in _lines.OrderBy(l => l.Date).ToList())
        {
            var kept = line;
            var remove = Ui.Btn("✕", T("Retirer cette ligne"), () => { _lines.Remove(kept); Rebuild(); });
            // Names use the sorted position, so removing a line shifts the later indices.
            remove.Name = $"{_name}-remove-{n}";
            var text = new TextBlock
            {
                Text = $"{line.Date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)}   {line.Amount.ToString("#,##0.00 $", Ui.French)}" +
                       (line.Label.Length > 0 ? "   " + line.Label : ""),
                FontSize = 12, Foreground = Ui.Text, VerticalAlignment = VerticalAlignment.Center
            };
            text.Name = $"{_name}-line-{n++}";
            var grid = new Grid { ColumnDefinitions = new ColumnDefinitions("*,Auto") };
            grid.Children.Add(text);
            Grid.SetColumn(remove, 1);
            grid.Children.Add(remove);
            _rows.Children.Add(grid);
        }
    }
    private void TakeKey(object? sender, KeyEventArgs e)
    {
        if (e.Key == Key.Enter) TakeButton();
    }
}
