/*
 * Edits the profile of one account in a fixed-width window. It reads the profile once from the
 * host, writes each value into its control, and lays the controls out in a two-column grid through
 * the local Row helper. On save it parses every field back into a new AccountProfile and hands it
 * to the host. A parse error shows its message and keeps the window open. Cancel and Escape close
 * the window without saving. ParseNum and ParseDate are internal static, so other code in the
 * assembly can reuse them.
 */
using System.Globalization;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Media;
using Welteno.Host;
using Welteno.Protocol;

namespace Welteno.App.Views;

/// <summary>
/// La fiche du compte : règle de challenge (objectif, consistance, perte max, recul toléré, séances
/// minimum), coût payé, autres frais, payouts reçus et notes.
/// </summary>
public sealed class AccountProfileWindow : Window
{
    private readonly TextBox _name;
    private readonly ComboBox _kind, _state;
    private readonly TextBox _start, _balance, _target, _consistency, _dailyLoss, _drawdown,
        _minDays, _cost, _cycle;
    private readonly CheckBox _trailing;
    private readonly ComboBox _cycles;
    /// <summary>
    /// Each editor starts from the profile's dated money lines, and its Lines() result is read only
    /// when the user saves.
    /// </summary>
    private readonly MoneyLinesEditor _extras, _payouts;
    private readonly TextBox _notes;
    private readonly TextBlock _error;

    public AccountProfileWindow(HostController host, string account)
    {
        _name = new TextBox { Name = "profile-name", MinWidth = 260 };
        _kind = new ComboBox { Name = "profile-kind", MinWidth = 200 };
        _state = new ComboBox { Name = "profile-state", MinWidth = 200 };
        _start = new TextBox { Name = "profile-start", PlaceholderText = Lang.T("jj/mm/aaaa"), Width = 110 };
        _balance = new TextBox { Name = "profile-balance", Width = 110 };
        _target = new TextBox { Name = "profile-target", Width = 110 };
        _consistency = new TextBox { Name = "profile-consistency", Width = 110 };
        _dailyLoss = new TextBox { Name = "profile-daily-loss", Width = 110 };
        _drawdown = new TextBox { Name = "profile-drawdown", Width = 110 };
        _trailing = new CheckBox { Name = "profile-trailing", Content = Lang.T("suiveur (suit le plus haut)") };
        _minDays = new TextBox { Name = "profile-min-days", Width = 110 };
        _cost = new TextBox { Name = "profile-cost", Width = 110 };
        _cycle = new TextBox { Name = "profile-cycle", Width = 220, MaxLength = 40 };
        _cycles = new ComboBox { Name = "profile-cycles", MinWidth = 150, PlaceholderText = Lang.T("cycles existants") };
        _notes = new TextBox { Name = "profile-notes", AcceptsReturn = true, TextWrapping = TextWrapping.Wrap,
            MinHeight = 60, MaxLength = 2000 };
        _error = new TextBlock { FontSize = 11, Foreground = Ui.Brush("#ef5350"), IsVisible = false,
            TextWrapping = TextWrapping.Wrap };

        // Every control is filled from this one snapshot, so changes made elsewhere after the
        // window opens are not shown.
        var profile = host.ProfileOf(account);
        Title = Lang.T("Fiche du compte");
        Width = 620;
        SizeToContent = SizeToContent.Height;
        MaxHeight = 820;
        CanResize = false;
        ShowInTaskbar = false;
        WindowStartupLocation = WindowStartupLocation.CenterOwner;
        Background = Ui.Bar;
        Icon = Ui.AppIcon;

        _name.Text = profile.Name;
        _kind.ItemsSource = Enum.GetValues<AccountKind>()
            .Select(k => new AccountChoice(k.ToString(), AccountProfile.KindLabel(k))).ToList();
        // The index is the enum value cast to int, and the list is built from Enum.GetValues in
        // value order. Index and value therefore match only while the enum values run from zero
        // with no gaps. Save relies on the same mapping in the other direction.
        _kind.SelectedIndex = (int)profile.Kind;
        _state.ItemsSource = Enum.GetValues<AccountState>()
            .Select(s => new AccountChoice(s.ToString(), AccountProfile.StateLabel(s))).ToList();
        _state.SelectedIndex = (int)profile.State;
        // This writes the date in the first format ParseDate accepts, so an unchanged field reads
        // back as the same date.
        _start.Text = profile.StartDate?.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) ?? "";
        _balance.Text = Num(profile.StartingBalance);
        _target.Text = Num(profile.ProfitTarget);
        _consistency.Text = Num(profile.ConsistencyMaxDayPct);
        _dailyLoss.Text = Num(profile.MaxDailyLoss);
        _drawdown.Text = Num(profile.MaxDrawdown);
        _trailing.IsChecked = profile.TrailingDrawdown;
        _minDays.Text = profile.MinTradingDays?.ToString(CultureInfo.InvariantCulture) ?? "";
        // A cost of zero shows as an empty box. On save the empty text parses to null and becomes
        // 0 again, so the value is kept.
        _cost.Text = profile.Cost > 0 ? Num(profile.Cost) : "";
        _notes.Text = profile.Notes;

        _cycle.Text = profile.Cycle;
        _cycles.ItemsSource = host.Cycles();
        // Existing cycle names are offered only when there are some. Picking one copies it into
        // the free text box, and only that text box is saved, so the user can also type a new
        // name.
        _cycles.IsVisible = host.Cycles().Count > 0;
        _cycles.SelectionChanged += (_, _) =>
        {
            if (_cycles.SelectedItem is string c) _cycle.Text = c;
        };
        _extras = new MoneyLinesEditor("profile-extra", profile.ExtraCosts,
            Lang.T("reset, activation, abonnement…"));
        _payouts = new MoneyLinesEditor("profile-payout", profile.PayoutLines,
            Lang.T("payout n° 1…"));

        // The Row helper below captures this counter and advances it, so rows appear in the order
        // of the calls.
        var form = new Grid { ColumnDefinitions = new ColumnDefinitions("Auto,*"), RowSpacing = 6, ColumnSpacing = 10 };
        int row = 0;
        Row(Lang.T("Nom"), _name);
        Row(Lang.T("Type"), _kind);
        Row(Lang.T("État"), _state,
            Lang.T("Cramé : une règle enfreinte, le compte est perdu ; il reste dans le journal avec son historique."));
        Row(Lang.T("Début du suivi"), _start,
            Lang.T("Les trades d'avant cette date ne comptent pas (nouveau challenge sur le même compte, par exemple)."));
        Row(Lang.T("Solde de départ ($)"), _balance);
        Row(Lang.T("Objectif de gain ($)"), _target,
            Lang.T("Le gain net à atteindre pour valider le challenge."));
        Row(Lang.T("Consistance max (%)"), _consistency,
            Lang.T("La meilleure séance ne doit pas dépasser ce pourcentage du gain total. 40 : aucune séance ne peut faire plus de 40 % des gains."));
        Row(Lang.T("Perte max par jour ($)"), _dailyLoss);
        Row(Lang.T("Recul max ($)"), Ui.Row(_drawdown, _trailing),
            Lang.T("Le recul toléré depuis le plus haut atteint (drawdown)."));
        Row(Lang.T("Séances minimum"), _minDays,
            Lang.T("Nombre de jours tradés exigé avant la validation."));
        Row(Lang.T("Prix payé ($)"), _cost,
            Lang.T("Le prix d'achat du compte, daté du début du suivi. Les frais venus après se notent en dessous."));
        Row(Lang.T("Cycle"), Ui.Row(_cycle, _cycles),
            Lang.T("Le lot de comptes pris ensemble pour aller au payout. Même nom sur plusieurs fiches : même cycle. Vide : aucun."));
        Row(Lang.T("Autres frais"), _extras,
            Lang.T("Reset, activation, abonnement du mois : chaque frais à sa date."));
        Row(Lang.T("Payouts reçus"), _payouts,
            Lang.T("Chaque payout encaissé, à sa date : c'est lui qui fait le bilan du compte et de son cycle."));
        Row(Lang.T("Notes"), _notes);

        // The fields are parsed one by one in argument order, and the first invalid field throws
        // before SaveAccountProfile runs. Close is reached only after the save returns. Math.Max
        // turns a missing selection (-1) into the first enum value. The cast on the minimum days
        // drops the fraction, so "5.7" is stored as 5.
        var save = Ui.Btn(Lang.T("Enregistrer"), null, () =>
        {
            try
            {
                host.SaveAccountProfile(new AccountProfile(account, _name.Text ?? "",
                    (AccountKind)Math.Max(0, _kind.SelectedIndex),
                    (AccountState)Math.Max(0, _state.SelectedIndex),
                    ParseDate(_start.Text), ParseNum(_balance.Text), ParseNum(_target.Text),
                    ParseNum(_consistency.Text), ParseNum(_dailyLoss.Text), ParseNum(_drawdown.Text),
                    _trailing.IsChecked == true, (int?)ParseNum(_minDays.Text), ParseNum(_cost.Text) ?? 0,
                    _notes.Text ?? "", _cycle.Text ?? "", _extras.Lines(), _payouts.Lines()));
                Close();
            }
            catch (FormatException e)
            {
                // The message comes from ParseNum or ParseDate and quotes the raw text the user
                // typed. A second failure replaces the earlier message.
                _error.Text = e.Message;
                _error.IsVisible = true;
            }
        });
        save.Name = "profile-save";
        save.Background = Ui.Brush("@accent");
        save.Foreground = Ui.Brush("@onAccent");

        var actions = new Grid { ColumnDefinitions = new ColumnDefinitions("*,Auto") };
        var right = Ui.Row(Ui.Btn(Lang.T("Annuler"), null, Close), save);
        Grid.SetColumn(right, 1);
        actions.Children.Add(right);

        // The bottom panel is added first and docked to the bottom. The scroll viewer, added last,
        // then fills the remaining height, capped by MaxHeight, so the buttons stay visible when
        // the form scrolls.
        var root = new DockPanel { Margin = new Thickness(16) };
        var bottom = new StackPanel { Spacing = 10, Margin = new Thickness(0, 10, 0, 0) };
        bottom.Children.Add(_error);
        bottom.Children.Add(actions);
        DockPanel.SetDock(bottom, Dock.Bottom);
        root.Children.Add(bottom);
        root.Children.Add(new ScrollViewer { Content = form });
        Content = root;

        // This closes without saving, in the same way as the Cancel button.
        KeyDown += (_, e) => { if (e.Key == Key.Escape) Close(); };

        // The helper adds an Auto-height row, puts the label in column 0 with an optional tooltip,
        // and puts the control in column 1. Fixed-width text boxes are left-aligned so they sit
        // against the labels instead of centring in the star column.
        void Row(string label, Control control, string tip = null)
        {
            form.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
            var l = Ui.Label(label, Ui.Dim, 11, FontWeight.Normal);
            if (tip != null) ToolTip.SetTip(l, tip);
            Grid.SetRow(l, row);
            Grid.SetColumn(l, 0);
            Grid.SetRow(control, row);
            Grid.SetColumn(control, 1);
            if (control is TextBox t && t.Width > 0) t.HorizontalAlignment = HorizontalAlignment.Left;
            form.Children.Add(l);
            form.Children.Add(control);
            row++;
        }
    }

    /// <summary>
    /// Up to two decimals, with trailing zeros dropped: 1234.567 becomes "1234.57", 50000 becomes
    /// "50000", and null becomes an empty string.
    /// </summary>
    private static string Num(double? v) => v?.ToString("0.##", CultureInfo.InvariantCulture) ?? "";

    /// <summary>Un montant saisi : virgule ou point acceptés, blanc = non renseigné, invalide = exception.</summary>
    internal static double? ParseNum(string text)
    {
        // Spaces, non-breaking spaces and dollar signs are removed, and a comma becomes a decimal
        // point. For example, "1 250,50 $" becomes "1250.50" and returns 1250.5. Only blank input
        // returns null.
        var clean = (text ?? "").Replace(" ", "").Replace("\u00A0", "").Replace("$", "").Replace(',', '.').Trim();
        if (clean.Length == 0) return null;
        // Text that parses but is not finite, such as "1e999" (infinity), is rejected like any
        // other invalid text.
        return double.TryParse(clean, NumberStyles.Float, CultureInfo.InvariantCulture, out var v)
            && double.IsFinite(v) ? v : throw new FormatException(Lang.T($"« {text} » n'est pas un nombre."));
    }

    /// <summary>
    /// Only three exact patterns are accepted: day/month/year with two-digit day and month, the
    /// same with one or two digits, and ISO year-month-day. Blank input returns null. Any other
    /// separator, or a trailing time, throws FormatException.
    /// </summary>
    internal static DateOnly? ParseDate(string text)
    {
        var clean = (text ?? "").Trim();
        if (clean.Length == 0) return null;
        return DateOnly.TryParseExact(clean, new[] { "dd/MM/yyyy", "d/M/yyyy", "yyyy-MM-dd" },
            CultureInfo.InvariantCulture, DateTimeStyles.None, out var d)
                ? d : throw new FormatException(Lang.T($"« {text} » n'est pas une date (jj/mm/aaaa)."));
    }
}
