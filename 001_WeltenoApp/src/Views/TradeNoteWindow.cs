/*
 * Shows a modal editor for one trade's journal note and saves it back through the host controller.
 * The constructor reads any existing note with TradeNoteOf and uses it to fill the text box, the
 * case-insensitive set of chosen tags and the rating. It then builds the summary, the star row,
 * the tag chips and the buttons. The stars and chips change the shared _rating and _chosen fields
 * in place. Nothing is written until Save or Clear calls SaveTradeNote and closes the window, so
 * Cancel or closing the window drops the edits.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Layout;
using Welteno.Host;
using Welteno.Protocol;
using static Welteno.App.Views.Ui;

namespace Welteno.App.Views;

/// <summary>Modal window for one trade's note: free text, quality stars, tags.</summary>
public sealed class TradeNoteWindow : Window
{
    private readonly HostController _host;
    private readonly TradeLine _trade;
    private readonly TextBox _text;
    private readonly WrapPanel _tags;
    private readonly TextBox _newTag;
    private readonly List<Avalonia.Controls.Primitives.ToggleButton> _stars = [];
    /// <summary>
    /// Tag matching ignores case, so "Scalp" and "scalp" count as one chosen tag; RebuildTags and
    /// the chip handlers rely on this set.
    /// </summary>
    private readonly HashSet<string> _chosen = new(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// Number of filled stars, from 0 (unrated) to 5; 0 is also what Clear saves.
    /// </summary>
    private int _rating;

    /// <summary>Entry and exit times, shown in the machine's local time.</summary>
    private static string Time(DateTimeOffset at)
        => at.ToLocalTime().ToString("dd/MM/yy HH:mm", CultureInfo.InvariantCulture);

    public TradeNoteWindow(HostController host, TradeLine trade)
    {
        _host = host;
        _trade = trade;

        Title = Lang.T("Note du trade");
        Width = 560;
        SizeToContent = SizeToContent.Height;
        CanResize = false;
        ShowInTaskbar = false;
        WindowStartupLocation = WindowStartupLocation.CenterOwner;
        Background = Bar;
        Icon = Ui.AppIcon;

        _text = new TextBox { AcceptsReturn = true, TextWrapping = Avalonia.Media.TextWrapping.Wrap, MinHeight = 110, MaxLength = 2000, Name = "note-text", PlaceholderText = Lang.T("Ce que tu as vu, ce que tu as fait, ce que tu referais autrement…") };
        _tags = new WrapPanel { Orientation = Orientation.Horizontal };
        _newTag = new TextBox { PlaceholderText = Lang.T("Nouvelle étiquette"), MinWidth = 150, MaxLength = 24, Name = "note-new-tag" };

        // note is null for a trade with no saved note. That leaves empty text, no tags and rating
        // 0, and later disables Clear.
        var note = host.TradeNoteOf(trade);
        _text.Text = note?.Text ?? "";
        foreach (var tag in note?.Tags ?? [])
            _chosen.Add(tag);
        _rating = note?.Rating ?? 0;

        // Colour for the second summary line: dimmed while the trade is open, green for a net
        // gain, red for a loss, plain text at exactly zero.
        var result = trade.Open ? Dim : trade.Net > 0 ? Brush("#26a69a") : trade.Net < 0 ? Brush("#ef5350") : Text;
        var summary = new StackPanel { Spacing = 2 };
        summary.Children.Add(new TextBlock
        {
            Text = $"{(trade.Long ? Lang.T("Long") : Lang.T("Short"))} {trade.Quantity} {trade.Symbol} · {host.AccountLabel(trade.Account)}",
            FontSize = 14,
            FontWeight = Avalonia.Media.FontWeight.SemiBold,
            Foreground = Text,
        });
        // The exit part is shown only when ExitAt has a value, and then ExitPrice is read with the
        // null-forgiving operator, so a closed trade is expected to carry both.
        summary.Children.Add(new TextBlock
        {
            Text = $"{Lang.T($"Entrée {Time(trade.EntryAt)} à {Format.PriceOf(trade.Symbol, trade.EntryPrice)}")} · {(trade.ExitAt != null ? Lang.T($"Sortie {Time(trade.ExitAt.Value)} à {Format.PriceOf(trade.Symbol, trade.ExitPrice!.Value)} · Net {TradeBar.Money(trade.Net)}") : Lang.T("position ouverte"))}",
            FontSize = 12,
            Foreground = result,
        });

        var stars = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 2 };
        for (var star = 1; star <= 5; star++)
        {
            // Copies the loop counter because the C# for variable is shared by every iteration;
            // without the copy every click handler would see 6.
            var value = star;
            var button = new Avalonia.Controls.Primitives.ToggleButton { Content = "★", FontSize = 16, Padding = new Avalonia.Thickness(5, 0), MinHeight = 26, Name = $"note-rating-{star}" };
            ToolTip.SetTip(button, star switch
            {
                1 => Lang.T("Mauvais trade"),
                2 => Lang.T("Médiocre"),
                3 => Lang.T("Correct"),
                4 => Lang.T("Bon trade"),
                _ => Lang.T("Trade parfait"),
            });
            // Clicking the star equal to the current rating clears it to 0, and any other star
            // sets the rating to its number: with rating 3, star 3 gives 0 and star 5 gives 5.
            // PaintStars then overrides the check state the ToggleButton flipped on its own.
            button.Click += (_, _) => { _rating = _rating == value ? 0 : value; PaintStars(); };
            _stars.Add(button);
            stars.Children.Add(button);
        }
        PaintStars();

        RebuildTags();
        var add = Btn(Lang.T("+ Ajouter"), Lang.T("Crée une étiquette à toi, proposée ensuite pour tous les trades"), () => AddTag());
        add.Name = "note-add-tag";
        // Enter in the new-tag box adds the tag just as the button does, and Handled keeps the key
        // from going further.
        _newTag.KeyDown += (_, e) => { if (e.Key == Avalonia.Input.Key.Enter) { AddTag(); e.Handled = true; } };

        var save = Btn(Lang.T("Enregistrer"), null, () =>
        {
            // Keyed by the trade's EntryKey and account; a null text box value is saved as an
            // empty string, and the tags are copied out of the set into a list.
            _host.SaveTradeNote(new TradeNote(_trade.EntryKey, _trade.Account, _text.Text ?? "", _chosen.ToList(), _rating));
            Close();
        });
        save.Name = "note-save";
        save.Background = Ui.Brush("@accent");
        save.Foreground = Ui.Brush("@onAccent");

        var clear = Btn(Lang.T("Effacer la note"), Lang.T("Retire le texte, les étiquettes et la note de ce trade"), () =>
        {
            // Clear writes a note with empty text, no tags and rating 0 under the same key, then
            // closes.
            _host.SaveTradeNote(new TradeNote(_trade.EntryKey, _trade.Account, "", [], 0));
            Close();
        });
        clear.Name = "note-clear";
        // Only a trade that already had a saved note can be cleared.
        clear.IsEnabled = note != null;

        // Clear on the left, Cancel and Save on the right.
        var actions = new Grid { ColumnDefinitions = new ColumnDefinitions("Auto,*,Auto") };
        actions.Children.Add(clear);
        var validate = Row(Btn(Lang.T("Annuler"), null, Close), save);
        Grid.SetColumn(validate, 2);
        actions.Children.Add(validate);

        Content = new StackPanel
        {
            Margin = new Avalonia.Thickness(16),
            Spacing = 10,
            Children =
            {
                summary,
                Row(Label(Lang.T("Qualité"), Dim), stars),
                Label(Lang.T("Étiquettes"), Dim),
                _tags,
                Row(_newTag, add),
                Label(Lang.T("Note"), Dim),
                _text,
                actions,
            },
        };
    }

    private void PaintStars()
    {
        // Star i (counted from 0) is lit when i < _rating: rating 3 lights indices 0, 1 and 2 in
        // gold and dims 3 and 4.
        for (var i = 0; i < _stars.Count; i++)
        {
            _stars[i].IsChecked = i < _rating;
            _stars[i].Foreground = i < _rating ? Brush("#f0b429") : Dim;
        }
    }

    private void RebuildTags()
    {
        // Rebuilds every chip from scratch; it runs once at construction and again after each
        // added tag.
        _tags.Children.Clear();
        // Known tags come first and DistinctBy keeps the first spelling, so a chosen tag that
        // differs only in case from a known one shows under the known spelling, and chosen tags
        // not yet known are appended.
        foreach (var tag in _host.KnownTags().Concat(_chosen).DistinctBy(t => t, StringComparer.OrdinalIgnoreCase))
        {
            // IsChecked is set before the handler is attached, so building the chip does not touch
            // _chosen.
            var chip = new Avalonia.Controls.Primitives.ToggleButton { Content = tag, IsChecked = _chosen.Contains(tag), Margin = new Avalonia.Thickness(0, 0, 4, 4), Name = $"note-tag-{tag}", CornerRadius = new Avalonia.CornerRadius(999) };
            chip.IsCheckedChanged += (_, _) =>
            {
                // Toggling a chip adds or removes its tag; because the set ignores case, this
                // matches whatever spelling is stored.
                if (chip.IsChecked == true) _chosen.Add(tag);
                else _chosen.Remove(tag);
            };
            _tags.Children.Add(chip);
        }
    }

    private void AddTag()
    {
        // TradeTags.Clean reworks the typed text first; an empty result adds nothing and leaves
        // the box unchanged.
        var tag = TradeTags.Clean(_newTag.Text ?? "");
        if (tag.Length == 0)
            return;
        // A new tag is chosen at once and appears as a checked chip after the rebuild.
        _chosen.Add(tag);
        _newTag.Text = "";
        RebuildTags();
    }
}
