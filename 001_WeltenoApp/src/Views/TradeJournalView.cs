/*
 * Shows the host's trade journal as a sideways-scrolled list, with one grid row per trade. The
 * header and every row are built from the same column-width table, so the columns line up. Reload
 * gathers the account choices, the notes and the trades for the chosen account or scope, applies
 * the optional Filter, then rebuilds the summary line. The view listens to the host's journal and
 * notes events only between attach and detach. Those events reload only when a host revision has
 * moved, while SetScope and Refresh always force a reload.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Threading;
using Welteno.Host;
using Welteno.Protocol;

namespace Welteno.App.Views;

/// <summary>
/// The trade journal — one <c>TradeLine</c> per position, closed or still open.
///
/// One row per trade, entry to exit on a single line, scrolled sideways: durations, signed
/// P/L in points and in dollars, fees, status, maximum adverse and favorable excursion
/// (MAE/MFE) and the trade's note. A fixed header drives the row's column widths. An account
/// filter narrows to one account; a note can be edited on any trade. The whole list reloads
/// when the journal or the notes change.
/// </summary>
public sealed class TradeJournalView : Border
{
    private static string AllAccounts => Lang.T("Tous les comptes");
    /// <summary>
    /// Holds one entry per column, 18 in all, matching the 18 header titles and the column indexes
    /// 0–17 used by Build. The "*" note column takes whatever width is left, and "34" holds the
    /// edit button.
    /// </summary>
    private static readonly string[] Widths =
        { "135", "135", "110", "150", "70", "60", "50", "85", "85", "70", "90", "80", "100", "72",
          "125", "125", "*", "34" };

    private readonly HostController _host;
    private readonly ComboBox _account;
    private readonly TextBlock _summary;
    private readonly ListBox _list;
    private IReadOnlyDictionary<string, TradeNote> _notes = new Dictionary<string, TradeNote>();
    /// <summary>
    /// These hold the host's journal and notes revisions seen at the last load. An unforced Reload
    /// does nothing while both still match.
    /// </summary>
    private int _revision = -1;
    private int _notesRevision = -1;
    /// <summary>
    /// Set while Reload swaps the account list, so the SelectionChanged this causes does not start
    /// a second, nested reload.
    /// </summary>
    private bool _syncing;
    /// <summary>
    /// Used only when the account selector is hidden; otherwise the selector decides the account.
    /// </summary>
    private string? _scope;

    /// <summary>
    /// With <paramref name="showAccountFilter"/> false the account selector is hidden and the
    /// account set through <see cref="SetScope"/> applies instead.
    /// </summary>
    public TradeJournalView(HostController host, bool showAccountFilter = true)
    {
        _host = host;
        _account = new ComboBox { MinWidth = 200, Name = "trades-account" };
        _account.IsVisible = showAccountFilter;
        // The purge window is shown owned by the enclosing Window when one exists, and unowned
        // otherwise.
        var purge = Ui.Btn(Lang.T("Purger…"), Lang.T("Efface le journal du compte démo et des comptes qui ne sont plus connectés"), () =>
        {
            var narrow = new PurgeJournalWindow(_host);
            if (TopLevel.GetTopLevel(this) is Window window) { narrow.Show(window); }
            else { narrow.Show(); }
        });
        var header = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 14, Margin = new Thickness(10, 8, 10, 4) };
        header.Children.Add(_account);
        header.Children.Add(purge);
        _summary = new TextBlock { FontSize = 12, VerticalAlignment = VerticalAlignment.Center };
        header.Children.Add(_summary);

        var columns = Row();
        string[] titles =
        {
            Lang.T("Heure d'entrée"), Lang.T("Heure de sortie"), Lang.T("Durée du trade"),
            Lang.T("Compte"), Lang.T("Produit"), Lang.T("Sens"), Lang.T("Qté"),
            Lang.T("Prix entrée"), Lang.T("Prix sortie"), Lang.T("Points"),
            Lang.T("Brut"), Lang.T("Frais"), Lang.T("Net"), Lang.T("Statut"), "MAE", "MFE", Lang.T("Note"), "",
        };
        // Header cells go into a grid from Row(), so they get exactly the widths the trade rows
        // use.
        for (var c = 0; c < titles.Length; c++) { Put(columns, c, titles[c], Ui.Dim, 11); }
        columns.Margin = new Thickness(10, 2, 10, 0);

        _list = new ListBox { Background = Brushes.Transparent, Name = "trades-list" };
        _list.ItemTemplate = new FuncDataTemplate<TradeLine>((trade, _) => trade is null ? new Border() : Build(trade));
        _account.SelectionChanged += (_, _) => { if (!_syncing) { Reload(true); } };

        var inner = new DockPanel();
        DockPanel.SetDock(header, Dock.Top);
        DockPanel.SetDock(columns, Dock.Top);
        inner.Children.Add(header);
        inner.Children.Add(columns);
        inner.Children.Add(_list);
        // The fixed columns add up to 1576, so this minimum leaves the note column some room. When
        // the view is narrower, the outer ScrollViewer scrolls sideways instead of squeezing the
        // columns. Vertical scrolling is disabled there, so the ListBox gets a bounded height and
        // scrolls its own rows.
        inner.MinWidth = 1730;
        Child = new ScrollViewer
        {
            HorizontalScrollBarVisibility = Avalonia.Controls.Primitives.ScrollBarVisibility.Auto,
            VerticalScrollBarVisibility = Avalonia.Controls.Primitives.ScrollBarVisibility.Disabled,
            Content = inner,
        };

        // Changes made while detached were not seen, so attaching forces a reload. Detaching
        // removes both handlers so the host's events stop reaching this view.
        AttachedToVisualTree += (_, _) =>
        {
            host.JournalChanged += OnChanged;
            host.TradeNotesChanged += OnChanged;
            Reload(force: true);
        };
        DetachedFromVisualTree += (_, _) =>
        {
            host.JournalChanged -= OnChanged;
            host.TradeNotesChanged -= OnChanged;
        };
    }

    /// <summary>Limit the embedded journal to one account (null for all).</summary>
    public void SetScope(string? account)
    {
        // The scope only matters while the account selector is hidden; the reload is forced so it
        // takes effect at once.
        _scope = account;
        Reload(force: true);
    }

    /// <summary>Re-read the journal.</summary>
    public void Refresh() => Reload(force: true);

    /// <summary>An optional extra row filter.</summary>
    public Func<TradeLine, bool>? Filter { get; set; }

    /// <summary>
    /// Host notifications reload unforced, so an event with unchanged revisions costs only one
    /// comparison.
    /// </summary>
    private void OnChanged() => Reload(force: false);

    /// <summary>Open the note window for a trade.</summary>
    public void EditNote(TradeLine trade)
    {
        var window = new TradeNoteWindow(_host, trade);
        if (TopLevel.GetTopLevel(this) is Window owner) { window.Show(owner); } else { window.Show(); }
    }

    private static Grid Row()
    {
        var grid = new Grid();
        foreach (var width in Widths) { grid.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Parse(width))); }
        return grid;
    }

    private static void Put(Grid grid, int column, string text, IBrush brush, double size = 12, FontWeight weight = FontWeight.Normal)
    {
        var cell = new TextBlock
        {
            Text = text, Foreground = brush, FontSize = size, FontWeight = weight,
            TextTrimming = TextTrimming.CharacterEllipsis, Margin = new Thickness(0, 2, 8, 2),
        };
        Grid.SetColumn(cell, column);
        grid.Children.Add(cell);
    }

    /// <summary>
    /// Returns "1 h 05 min" for 1 h 5 min 3 s and "1 min 30 s" for 90 s. Anything under a minute
    /// gives whole seconds, such as "42 s", and null gives an empty cell.
    /// </summary>
    private static string Span(TimeSpan? span)
    {
        if (span is null) { return ""; }
        var value = span.Value;
        return value.TotalHours >= 1 ? $"{(int)value.TotalHours} h {value.Minutes:00} min"
             : value.TotalMinutes >= 1 ? $"{(int)value.TotalMinutes} min {value.Seconds:00} s"
             : $"{value.Seconds} s";
    }

    /// <summary>One excursion cell: dollars and ticks, or points when no dollar value is known.</summary>
    internal static string ExcursionText(TradeLine t, double points, bool loss)
    {
        // When no positive dollar value is known for a positive move, it falls back to signed
        // points: 1.5 adverse points gives "-1.50 pts". Otherwise it shows money, negated for the
        // adverse side, plus a whole tick count. Zero points takes the money branch.
        var dollars = TradeExcursions.Dollars(t, points);
        return dollars <= 0 && points > 0
            ? (loss ? "-" : "+") + points.ToString("0.00", CultureInfo.InvariantCulture) + " pts"
            : Ui.Money(loss ? -dollars : dollars)
              + " · " + TradeExcursions.Ticks(t, points).ToString("0", CultureInfo.InvariantCulture) + " t";
    }

    /// <summary>
    /// A rating of 3 gives "★★★☆☆", and ratings above 5 show five filled stars. Zero or negative
    /// shows nothing.
    /// </summary>
    internal static string Stars(int rating) =>
        rating <= 0 ? "" : new string('★', Math.Min(5, rating)) + new string('☆', 5 - Math.Min(5, rating));

    private Control Build(TradeLine t)
    {
        var row = Row();
        // Open trades are dimmed; closed ones are coloured by the sign of Net, with the plain text
        // colour for exactly zero.
        var brush = t.Open ? Ui.Dim : t.Net > 0 ? Ui.Brush("#26a69a") : t.Net < 0 ? Ui.Brush("#ef5350") : Ui.Text;
        // The lookup uses the notes loaded by the last Reload; a trade with no entry leaves note
        // null.
        _notes.TryGetValue(t.EntryKey, out var note);
        // The preview joins stars, bracketed tags and the first line of the note text with two
        // spaces, skipping empty parts.
        var preview = note is null
            ? ""
            : string.Join("  ", new[]
            {
                Stars(note.Rating),
                note.Tags.Count > 0 ? "[" + string.Join(", ", note.Tags) + "]" : "",
                note.Text.Split('\n')[0],
            }.Where(s => s.Length > 0));
        Put(row, 16, preview, note is null ? Ui.Dim : Ui.Text);
        var noteButton = new Button
        {
            Content = "✎", Padding = new Thickness(6, 0), MinHeight = 20, FontSize = 12,
            Name = "trade-note-" + t.Key,
            HorizontalAlignment = HorizontalAlignment.Left,
            Margin = new Thickness(0, 0, 4, 0),
        };
        ToolTip.SetTip(noteButton, note is null
            ? Lang.T("Ajouter une note, des étiquettes, une note de qualité")
            : note.Text.Length > 0 ? note.Text : Lang.T("Modifier la note"));
        noteButton.Click += (_, _) => EditNote(t);
        // Times are shown in the local zone.
        static string Time(DateTimeOffset at) => at.ToLocalTime().ToString("dd/MM/yy HH:mm:ss", CultureInfo.InvariantCulture);
        // The edit button sits in the last, 34-wide column.
        Grid.SetColumn(noteButton, 17);
        row.Children.Add(noteButton);
        Put(row, 0, Time(t.EntryAt), Ui.Dim);
        Put(row, 1, t.ExitAt is { } exited ? Time(exited) : "", Ui.Dim);
        Put(row, 2, Span(t.Duration), Ui.Dim);
        Put(row, 3, t.Account + (t.Demo ? " " + Lang.T("(démo)") : ""), Ui.Text);
        Put(row, 4, t.Symbol, Ui.Text);
        Put(row, 5, t.Long ? Lang.T("Long") : Lang.T("Short"), t.Long ? Ui.Brush("#26a69a") : Ui.Brush("#ef5350"));
        Put(row, 6, t.Quantity.ToString(CultureInfo.InvariantCulture), Ui.Text);
        Put(row, 7, Format.PriceOf(t.Symbol, t.EntryPrice), Ui.Text);
        Put(row, 8, t.ExitPrice is { } closed ? Format.PriceOf(t.Symbol, closed) : "", Ui.Text);
        // Open trades leave points, gross, fees and net blank.
        Put(row, 9, t.Open ? "" : t.Points.ToString("+0.00;-0.00;0.00", CultureInfo.InvariantCulture), brush);
        Put(row, 10, t.Open ? "" : Money(t.Pnl), Ui.Text);
        // Fees the server did not report show in amber, and the row tooltip below explains why.
        Put(row, 11, t.Open ? "" : t.FeesKnown ? "-" + Ui.Amount(t.Fees) : Lang.T("inconnus"), t.FeesKnown ? Ui.Dim : Ui.Brush("#f0b429"));
        Put(row, 12, t.Open ? "" : Money(t.Net), brush, weight: FontWeight.SemiBold);
        Put(row, 13, t.Open ? Lang.T("Ouvert")
            : t.Net > 0 ? Lang.T("Gagnant") : t.Net < 0 ? Lang.T("Perdant") : Lang.T("Nul"), brush);
        // Both excursion cells stay empty when the host has no excursion data for this trade.
        if (_host.Excursions.Of(t) is { } excursion)
        {
            Put(row, 14, ExcursionText(t, excursion.Adverse, loss: true),
                excursion.Adverse > 0 ? Ui.Brush("#ef5350") : Ui.Dim);
            Put(row, 15, ExcursionText(t, excursion.Favorable, loss: false),
                excursion.Favorable > 0 ? Ui.Brush("#26a69a") : Ui.Dim);
        }
        if (!t.FeesKnown)
        {
            ToolTip.SetTip(row, Lang.T("La commission de cette exécution n'a pas été donnée par le serveur. "
                + "Règle le frais par contrat dans les réglages de trading pour qu'elle soit comptée."));
        }
        return row;
    }

    private void Reload(bool force)
    {
        // An unforced call returns early only when neither the journal nor the notes revision has
        // moved.
        if (!force && _host.JournalRevision == _revision && _host.NotesRevision == _notesRevision) { return; }
        _revision = _host.JournalRevision;
        _notesRevision = _host.NotesRevision;
        _syncing = true;
        var entries = new List<string> { AllAccounts };
        entries.AddRange(_host.JournalAccounts());
        // The current choice is captured before ItemsSource is replaced, which can clear it. It is
        // restored if that account is still listed and falls back to all accounts otherwise.
        var chosen = _account.SelectedItem as string ?? AllAccounts;
        _account.ItemsSource = entries;
        _account.SelectedItem = entries.Contains(chosen) ? chosen : AllAccounts;
        _syncing = false;

        // A hidden selector means _scope decides the account; otherwise it is the picked account,
        // with null meaning every account.
        var filter = !_account.IsVisible
            ? _scope
            : _account.SelectedItem is string picked && picked != AllAccounts ? picked : null;
        _notes = _host.TradeNotes(filter);
        // The optional Filter runs after the host's account filter; with no Filter set, every row
        // is kept.
        var rows = _host.Trades(filter).Where(Filter ?? (_ => true)).ToList();
        _list.ItemsSource = rows;

        // Counts, net and fees cover closed trades only. The win rate uses integer division, so 7
        // winners out of 9 closed gives 700 / 9 = 77 %. The zero check prevents division by zero.
        var closed = rows.Where(t => !t.Open).ToList();
        var net = closed.Sum(t => t.Net);
        var fees = closed.Sum(t => t.Fees);
        _summary.Text = rows.Count == 0
            ? Lang.T("Aucun trade pour l'instant")
            : Lang.T($"{closed.Count} trades clos · {(closed.Count == 0 ? 0 : closed.Count(t => t.Net > 0) * 100 / closed.Count)} % gagnants · net {Ui.Money(net)} (frais {Ui.Amount(fees)})")
              + (closed.Any(t => !t.FeesKnown) ? " · " + Lang.T("certains frais inconnus") : "")
              + (rows.Count > closed.Count ? " · " + Lang.T($"{rows.Count - closed.Count} ouvert(s)") : "");
        // The summary is dimmed with no closed trades; otherwise it is green for a net gain, red
        // for a net loss and plain at zero.
        _summary.Foreground = closed.Count == 0 ? Ui.Dim : net > 0 ? Ui.Brush("#26a69a") : net < 0 ? Ui.Brush("#ef5350") : Ui.Text;
    }

    /// <summary>
    /// Formats the gross and net cells in Build.
    /// </summary>
    internal static string Money(double v) => Ui.Money(v);
}
