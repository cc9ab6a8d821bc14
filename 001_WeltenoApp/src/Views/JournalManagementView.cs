/*
 * Builds the money view for real accounts: what was spent, what payouts brought in and the
 * balance, shown overall, per month and per cycle. The constructor lays out the fixed frame once.
 * Rebuild asks the host for a ManagementReport, filtered by the optional account set, then clears
 * and refills the tiles, the curve, the month list and the cycle cards. Rebuild runs on attach and
 * whenever the host raises its journal or profile events; the handlers are added on attach and
 * removed on detach. Buttons open cycle and account windows owned by the enclosing window when
 * there is one.
 */
using System.Globalization;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;
using Welteno.Host;
using Welteno.Protocol;

namespace Welteno.App.Views;

/// Gestion des comptes : ce qui a été payé, ce qui est sorti, et le résultat par cycle. Reconstitué
/// chaque fois que le journal ou les fiches changent ; se désabonne tout seul une fois retiré de l'écran.
public sealed class JournalManagementView : Border
{
  private readonly HostController _host;
  /// <summary>
  /// Five star columns, one per tile: Rebuild puts tile i in column i, so the column count must
  /// match the tiles array.
  /// </summary>
  private readonly Grid _tiles = new() { ColumnDefinitions = new("*,*,*,*,*"), ColumnSpacing = 10 };
  private readonly EquityCurveView _curve = new() { MinHeight = 220 };
  /// <summary>
  /// Both panels are emptied and refilled on every Rebuild, so they hold no state between reports.
  /// </summary>
  private readonly StackPanel _months = new() { Spacing = 2 }, _cycles = new() { Spacing = 12 };

  public JournalManagementView(HostController host)
  {
    _host = host;
    var newCycle = Ui.Btn(Lang.T("Nouveau cycle…"), Lang.T("Range plusieurs comptes dans un même cycle, avec leur prix d'achat"), () => Open(new CycleWindow(_host)));
    newCycle.Name = "management-new-cycle";

    var head = new Grid { ColumnDefinitions = new("*,Auto"), Margin = new(2, 6, 0, 0) };
    head.Children.Add(new StackPanel { Spacing = 1 }.Also(s =>
    {
      s.Children.Add(new TextBlock { Text = Lang.T("Cycles"), FontSize = 15, FontWeight = FontWeight.Bold, FontFamily = Ui.Display, Foreground = Ui.Text });
      s.Children.Add(new TextBlock { Text = Lang.T("Un cycle est un lot de comptes pris ensemble pour aller au payout. Le prix, les frais et les payouts se saisissent dans la fiche de chaque compte."), FontSize = 11, Foreground = Ui.Dim, TextWrapping = Avalonia.Media.TextWrapping.Wrap });
    }));
    Grid.SetColumn(newCycle, 1);
    newCycle.VerticalAlignment = VerticalAlignment.Center;
    head.Children.Add(newCycle);

    var splits = new Grid { ColumnDefinitions = new("1.4*,*"), ColumnSpacing = 14 };
    splits.Children.Add(JournalParts.Frame("management-curve", Lang.T("Caisse : chaque dépense la fait descendre, chaque payout la fait monter"), _curve));
    var months = JournalParts.Frame("management-months", Lang.T("Par mois"), new ScrollViewer { MaxHeight = 230 }.Also(s => s.Content = new Border { Padding = new(12, 0, 12, 0), Child = _months }));
    Grid.SetColumn(months, 1);
    splits.Children.Add(months);

    // Top to bottom: the summary tiles, the curve beside the month list, then the cycles header
    // and one card per cycle.
    Child = new ScrollViewer { Content = new StackPanel { Margin = new(12, 6, 12, 12), Spacing = 14 }.Also(s =>
    {
      s.Children.Add(_tiles);
      s.Children.Add(splits);
      s.Children.Add(head);
      s.Children.Add(_cycles);
    }) };

    // Subscribing here rather than in the constructor pairs each subscription with the removal on
    // detach. The immediate Rebuild picks up changes made while the view was off screen.
    AttachedToVisualTree += (_, _) =>
    {
      host.JournalChanged += Rebuild;
      host.AccountProfilesChanged += Rebuild;
      Rebuild();
    };
    // Without this the host's events would keep a reference to Rebuild and keep refreshing a view
    // that is no longer shown.
    DetachedFromVisualTree += (_, _) =>
    {
      host.JournalChanged -= Rebuild;
      host.AccountProfilesChanged -= Rebuild;
    };
  }

  private void Open(Window window)
  {
    // The window is owned by the top level that contains this view. If that top level is not a
    // Window, or there is none, it opens unowned.
    if (TopLevel.GetTopLevel(this) is Window owner) window.Show(owner);
    else window.Show();
  }

  /// Restreint aux comptes réels de l'onglet qui appelle. Sans restriction : c'est la vue complète.
  public void Show(IReadOnlySet<string> accounts)
  {
    // The filter is kept in the field, so later rebuilds triggered by host events use the same
    // restriction.
    _accounts = accounts;
    Rebuild();
  }
  private IReadOnlySet<string>? _accounts;

  /// Le dernier rapport affiché.
  public ManagementReport Report { get; private set; } = ManagementReport.Empty;

  /// <summary>
  /// The "#,##0.00 $" pattern groups thousands, always shows two decimals and appends a literal
  /// dollar sign, using the Ui.French culture's separators.
  /// </summary>
  private static string Paid(double v) => v.ToString("#,##0.00 $", Ui.French);

  public void Rebuild()
  {
    // Report is assigned before the controls are refilled, so it already holds the figures being
    // drawn.
    var report = Report = _host.ManagementReport(_accounts);
    // Flattens the accounts of every cycle. Its count decides whether the Bilan and Comptes tiles
    // show a dash, and it feeds the per-state tooltip.
    var all = report.Cycles.SelectMany(c => c.Accounts).ToList();
    _tiles.Children.Clear();
    // A null Return shows a dash. Otherwise it is written with two decimals and turns green from 1
    // upward, so a Return of 1.5 shows "× 1,50" in green.
    var tiles = new[]
    {
      JournalParts.Tile("management-cost", Lang.T("Dépensé"), Paid(report.Cost), Ui.Text, Lang.T("Prix d'achat des comptes et frais venus après (reset, activation, abonnement)")),
      JournalParts.Tile("management-payouts", Lang.T("Encaissé"), Paid(report.Payouts), Ui.Text, Lang.T("Les payouts reçus, tous comptes confondus")),
      JournalParts.Tile("management-cash", Lang.T("Bilan"), all.Count == 0 ? "—" : Ui.Money(report.Cash), all.Count == 0 ? Ui.Dim : JournalParts.Tone(report.Cash), Lang.T("Encaissé moins dépensé : ce que les comptes t'ont vraiment rapporté ou coûté")),
      JournalParts.Tile("management-return", Lang.T("Retour"), report.Return is { } r ? "× " + r.ToString("0.00", Ui.French) : "—", report.Return is { } x && x >= 1 ? Ui.Brush("#26a69a") : Ui.Text, Lang.T("Encaissé divisé par dépensé. × 1,50 : un dollar payé en a rendu un et demi ; sous × 1, tu es en perte.")),
      JournalParts.Tile("management-accounts", Lang.T("Comptes"), all.Count == 0 ? "—" : all.Count.ToString(System.Globalization.CultureInfo.InvariantCulture), Ui.Text, Lang.T($"{all.Count(b => b.State == AccountState.Active)} actifs · {all.Count(b => b.State == AccountState.Passed)} validés · {all.Count(b => b.State == AccountState.Breached)} cramés · {all.Count(b => b.State == AccountState.Closed)} clos"))
    };
    // Pairs each tile with its position so the i-th tile lands in grid column i.
    foreach (var (t, i) in tiles.Select((t, i) => (t, i)))
    {
      Grid.SetColumn(t, i);
      _tiles.Children.Add(t);
    }

    _curve.Show(report.Curve);

    _months.Children.Clear();
    _months.Children.Add(MonthRow(Lang.T("Mois"), Lang.T("Dépensé"), Lang.T("Encaissé"), Lang.T("Bilan"), Ui.Dim, Ui.Dim));
    // The dimmed header row goes first, then the months in reverse of the report's order. Each row
    // is named with the month as yyyy-MM in invariant culture.
    foreach (var m in Enumerable.Reverse(report.Months))
      _months.Children.Add(MonthRow(FrenchDates.Month(m.Month), Paid(m.Cost), Paid(m.Payouts), Ui.Money(m.Cash), Ui.Text, JournalParts.Tone(m.Cash), "management-month-" + m.Month.ToString("yyyy-MM", CultureInfo.InvariantCulture)));
    // The empty message goes after the header row, so the column titles stay visible even with no
    // data.
    if (report.Months.Count == 0) _months.Children.Add(new TextBlock { Text = Lang.T("Aucune dépense ni payout saisi."), FontSize = 12, Foreground = Ui.Dim, Margin = new(0, 6) });

    _cycles.Children.Clear();
    foreach (var cycle in report.Cycles) _cycles.Children.Add(CycleCard(cycle));
    // Shown only when the report has no cycle at all, not even the unnamed bucket.
    if (report.Cycles.Count == 0)
      _cycles.Children.Add(new TextBlock { Text = Lang.T("Aucun compte réel dans le journal : connecte un compte, ou crée sa fiche depuis l'onglet Comptes."), FontSize = 13, Foreground = Ui.Dim, TextWrapping = Avalonia.Media.TextWrapping.Wrap });
  }

  private static Grid MonthRow(string month, string cost, string payouts, string cash, IBrush tone, IBrush cashTone, string? name = null)
  {
    // Fixed widths for the three figure columns keep the header and every month row aligned, since
    // each row is its own Grid.
    var row = new Grid { ColumnDefinitions = new("*,100,100,110"), Margin = new(0, 3) };
    row.Name = name;
    // Local helper that creates one text block and places it in the given column of this row.
    void cell(int column, string text, IBrush brush, TextAlignment align, FontWeight weight = FontWeight.Normal)
    { var t = new TextBlock { Text = text, FontSize = 12, Foreground = brush, TextAlignment = align, FontWeight = weight }; Grid.SetColumn(t, column); row.Children.Add(t); }
    cell(0, month, tone, TextAlignment.Left);
    cell(1, cost, tone, TextAlignment.Right);
    cell(2, payouts, tone, TextAlignment.Right);
    // The balance cell is the only one with its own brush and a semibold weight.
    cell(3, cash, cashTone, TextAlignment.Right, FontWeight.SemiBold);
    return row;
  }

  private Border CycleCard(CycleReport cycle)
  {
    // An empty cycle name marks the accounts that belong to no cycle. That card is titled "Sans
    // cycle" in dim text, gets no progress badge, and uses "none" in its element names.
    var named = cycle.Name.Length > 0;

    var head = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
    head.Children.Add(new TextBlock { Text = named ? cycle.Name : Lang.T("Sans cycle"), FontSize = 15, FontWeight = FontWeight.Bold, FontFamily = Ui.Display, Foreground = named ? Ui.Text : Ui.Dim, VerticalAlignment = VerticalAlignment.Center });
    // Chooses the singular or plural label from the account count.
    head.Children.Add(JournalParts.Badge(cycle.Accounts.Count > 1 ? Lang.T($"{cycle.Accounts.Count} comptes") : Lang.T($"{cycle.Accounts.Count} compte"), "#1a1f29", "#9aa5b5"));
    if (named) head.Children.Add(cycle.Over ? JournalParts.Badge(Lang.T("terminé"), "#1a1f29", "#7d8899") : JournalParts.Badge(Lang.T("en cours"), "#13233a", "#4aa3ff"));
    // Only passed and breached accounts get a count badge, and only when that count is above zero.
    foreach (var (state, fill, fg) in new[] { (AccountState.Passed, "#16322f", "#26a69a"), (AccountState.Breached, "#3a1717", "#ef5350") })
    {
      var n = cycle.Count(state);
      if (n > 0) head.Children.Add(JournalParts.Badge($"{n} {AccountProfile.StateLabel(state).ToLowerInvariant()}", fill, fg));
    }

    if (cycle.Start is { } started)
      head.Children.Add(new TextBlock
      {
        Text = Lang.T($"depuis le {started.ToString("dd/MM/yy", CultureInfo.InvariantCulture)}"),
        FontSize = 11,
        Foreground = Ui.Dim,
        VerticalAlignment = VerticalAlignment.Center
      });
    var figures = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 18, HorizontalAlignment = HorizontalAlignment.Right };
    figures.Children.Add(JournalParts.Figure(Lang.T("Dépensé"), Paid(cycle.Cost), Ui.Text));
    figures.Children.Add(JournalParts.Figure(Lang.T("Encaissé"), Paid(cycle.Payouts), Ui.Text));
    figures.Children.Add(JournalParts.Figure(Lang.T("Bilan"), Ui.Money(cycle.Cash), JournalParts.Tone(cycle.Cash), "cycle-cash-" + (named ? cycle.Name : "none")));

    var split = new Grid { ColumnDefinitions = new("*,Auto") };
    split.Children.Add(head);
    Grid.SetColumn(figures, 1);
    split.Children.Add(figures);

    // Coverage is payouts over cost, capped at 1. With cost 400 and payouts 100 it is 0.25; with
    // payouts 600 it is 1. When cost is zero, any payout counts as full coverage and none as 0,
    // which avoids a division by zero.
    var coverage = cycle.Cost > 0 ? Math.Min(1, cycle.Payouts / cycle.Cost) : cycle.Payouts > 0 ? 1 : 0;
    // The bar turns green once coverage reaches 1. Its tooltip uses the uncapped ratio, so 600
    // paid out against 400 spent reads 150 %.
    var bar = new ProgressBar
    {
      Minimum = 0,
      Maximum = 1,
      Value = coverage,
      Height = 6,
      MinHeight = 6,
      Foreground = coverage >= 1 ? Ui.Brush("#26a69a") : Ui.Brush("@accent"),
      Margin = new(0, 2),
      [ToolTip.TipProperty] = cycle.Cost > 0
        ? Lang.T($"{Math.Round(cycle.Payouts / cycle.Cost * 100).ToString(Ui.French)} % de la dépense couverte par les payouts")
        : Lang.T("Aucune dépense saisie pour ce cycle")
    };

    var stack = new StackPanel { Spacing = 0 };
    foreach (var account in cycle.Accounts) stack.Children.Add(AccountRow(account));

    // Finished cycles are drawn at 0.8 opacity. The card name repeats the cycle name, or "none"
    // for the unnamed bucket.
    return new Border { Name = "cycle-" + (named ? cycle.Name : "none"), Background = Ui.Head, BorderBrush = Ui.Border, BorderThickness = new(1), CornerRadius = new(10), Padding = new(14, 10), Opacity = cycle.Over ? 0.8 : 1, Child = new StackPanel { Spacing = 6, Children = { split, bar, stack } } };
  }

  private Grid AccountRow(ManagementAccount a)
  {
    // Breached and closed accounts get a dimmed name so the ones still in play stand out.
    var failed = a.State is AccountState.Breached or AccountState.Closed;
    // Six columns: name with its state badge, paid, received, balance, trading net, and the
    // profile button.
    var grid = new Grid { ColumnDefinitions = new("*,110,110,120,130,Auto"), Margin = new(0, 3) };
    grid.Name = "management-account-" + a.Account;
    var name = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8, Children =
    {
      new TextBlock { Text = a.Name, FontSize = 13, Foreground = failed ? Ui.Dim : Ui.Text, VerticalAlignment = VerticalAlignment.Center, TextTrimming = Avalonia.Media.TextTrimming.CharacterEllipsis },
      JournalParts.Badge(AccountProfile.StateLabel(a.State), a.State == AccountState.Passed ? "#16322f" : a.State == AccountState.Breached ? "#3a1717" : "#1a1f29", a.State == AccountState.Passed ? "#26a69a" : a.State == AccountState.Breached ? "#ef5350" : "#9aa5b5"),
    } };
    grid.Children.Add(name);

    // Local helper that builds one right-aligned label/value pair in the given column, with an
    // optional tooltip.
    void figure(int column, string label, string value, IBrush tone, string? tip = null)
    {
      var stack = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 5, HorizontalAlignment = HorizontalAlignment.Right, VerticalAlignment = VerticalAlignment.Center };
      stack.Children.Add(new TextBlock { Text = label, FontSize = 10, Foreground = Ui.Dim, VerticalAlignment = VerticalAlignment.Center });
      stack.Children.Add(new TextBlock { Text = value, FontSize = 12, FontWeight = FontWeight.SemiBold, Foreground = tone });
      if (tip != null) ToolTip.SetTip(stack, tip);
      Grid.SetColumn(stack, column);
      grid.Children.Add(stack);
    }
    figure(1, Lang.T("payé"), Paid(a.Cost), Ui.Text);
    figure(2, Lang.T("encaissé"), Paid(a.Payouts), Ui.Text);
    figure(3, Lang.T("bilan"), Ui.Money(a.Cash), JournalParts.Tone(a.Cash));
    // The trading net is shown dimmed and kept apart from the balance, which counts only costs and
    // payouts.
    figure(4, Lang.T("trades"), Ui.Money(a.TradingNet), Ui.Dim, Lang.T("Net des trades depuis le début du suivi : pour mémoire, ce n'est pas de l'argent encaissé"));

    // Opens the profile window for this row's account id, owned as in Open.
    var link = Ui.Btn(Lang.T("Fiche…"), Lang.T("Cycle, prix d'achat, frais, payouts, état du compte"), () => Open(new AccountProfileWindow(_host, a.Account)));
    link.Name = "management-profile-" + a.Account;
    link.Margin = new(12, 0, 0, 0);
    Grid.SetColumn(link, 5);
    grid.Children.Add(link);
    return grid;
  }
}
