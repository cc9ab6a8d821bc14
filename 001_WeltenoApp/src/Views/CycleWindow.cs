/*
 * Builds a dialog that groups several real journal accounts into a named cycle. Every journal
 * account except "SIM-ACCOUNT" is shown as a checkbox, alongside a name field, an optional
 * per-account price and a purchase date. On save, the handler reads the checked boxes, validates
 * the name and selection, passes everything with the parsed price and date to host.AssignCycle,
 * then closes. Any FormatException raised along the way is shown in the red error line, and the
 * window stays open.
 */
using System;
using System.Globalization;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Welteno.Host;
using Welteno.Protocol;
using L = Welteno.Protocol.Lang;

namespace Welteno.App.Views;

/// <summary>
/// Range plusieurs comptes réels du journal dans un cycle nommé.
///
/// Un prix et une date d'achat peuvent être donnés en même temps : un compte
/// qui a déjà un prix garde le sien.
/// </summary>
public sealed class CycleWindow : Window
{
   /// <summary>
   /// These fields are built in the constructor and read back by the save handler.
   /// </summary>
   private readonly TextBox _name, _cost, _date;
   private readonly StackPanel _accounts;
   private readonly TextBlock _error;

   public CycleWindow(HostController host)
   {
      _name  = new TextBox { Name = "cycle-name", MinWidth = 260, MaxLength = 40,
                             Watermark = L.T("Cycle de novembre, Lot Apex 4×50k…") };
      _cost  = new TextBox { Name = "cycle-cost", Width = 110 };
      _date  = new TextBox { Name = "cycle-date", Width = 110, Watermark = L.T("jj/mm/aaaa") };
      _accounts = new StackPanel { Name = "cycle-accounts", Spacing = 2 };
      _error = new TextBlock { FontSize = 11, Foreground = Ui.Brush("#ef5350"), IsVisible = false,
                               TextWrapping = Avalonia.Media.TextWrapping.Wrap };
      Title = L.T("Nouveau cycle"); Width = 520; SizeToContent = SizeToContent.Height;
      CanResize = false; ShowInTaskbar = false; WindowStartupLocation = WindowStartupLocation.CenterOwner;
      Background = Ui.Bar; Icon = Ui.AppIcon;
      // The invariant culture keeps the slash separators whatever the user's locale is.
      _date.Text = DailyCard.Today().ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);

      // Tous les comptes réels du journal (actifs, en évaluation ou
      // archivés) et aucun compte Sim, cochables par groupe de plusieurs.
      foreach (string acct in host.JournalAccountsAll().Where(a => a != "SIM-ACCOUNT"))
      {
         AccountProfile prof = host.ProfileOf(acct);
         // Example: a profile named "Apex 1" already in cycle "Nov" and over gives "Apex 1  ·
         // déjà dans « Nov »  ·  " followed by its lowercased state label.
         string tag = prof.Name + (prof.Cycle.Length > 0 ? "  ·  " + L.T($"déjà dans « {prof.Cycle} »") : "")
                    + (prof.IsOver ? "  ·  " + AccountProfile.StateLabel(prof.State).ToLowerInvariant() : "");
         // Tag carries the raw account id, which the save handler casts back to string.
         _accounts.Children.Add(new CheckBox
         {
            Content = tag, Tag = acct, Name = "cycle-account-" + acct, Opacity = prof.IsOver ? .7 : 1
         });
      }
      // The placeholder is a label, not a CheckBox, so the save handler's OfType filter skips it
      // and reports that nothing is checked.
      if (_accounts.Children.Count == 0)
         _accounts.Children.Add(Ui.Label(L.T("Aucun compte réel dans le journal pour l'instant."), Ui.Dim, 12));

      var form = new Grid { ColumnDefinitions = new ColumnDefinitions("Auto,*"), RowSpacing = 8, ColumnSpacing = 10 };
      // w is the next grid row, shared with the Row closure, so rows appear in call order with the
      // label in column 0 and the control in column 1.
      int w = 0;
      void Row(string label, Control control, string? tip = null)
      {
         form.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
         var lab = Ui.Label(label, Ui.Dim, 11);
         lab.VerticalAlignment = VerticalAlignment.Top;
         lab.Margin = new Thickness(0, 4, 0, 0);
         if (tip != null) ToolTip.SetTip(lab, tip);
         Grid.SetRow(lab, w); Grid.SetRow(control, w); Grid.SetColumn(control, 1);
         form.Children.Add(lab); form.Children.Add(control); w++;
      }
      Row(L.T("Nom du cycle"), _name);
      Row(L.T("Comptes"),
         new ScrollViewer { MaxHeight = 260, Content = _accounts });
      Row(L.T("Prix par compte ($)"), _cost,
         L.T("Facultatif. Donné à chaque compte coché qui n'a pas encore de prix ; un compte déjà chiffré garde le sien."));
      Row(L.T("Date d'achat"), _date,
         L.T("Devient le début du suivi des comptes qui n'en ont pas, quand un prix leur est donné."));

      var save = Ui.Btn(L.T("Créer le cycle"), null, () =>
      {
         try
         {
            string name = (_name.Text ?? "").Trim();
            var chosen = _accounts.Children.OfType<CheckBox>()
               .Where(c => c.IsChecked == true).Select(c => (string)c.Tag!).ToList();
            // The name is checked before the selection, so an empty name is reported first.
            if (name.Length == 0) throw new FormatException(L.T("Donne un nom au cycle."));
            if (chosen.Count == 0) throw new FormatException(L.T("Coche au moins un compte."));
            host.AssignCycle(name, chosen, AccountProfileWindow.ParseNum(_cost.Text),
                             AccountProfileWindow.ParseDate(_date.Text));
            // Close is reached only when AssignCycle returns without throwing.
            Close();
         }
         catch (FormatException ex) { _error.Text = ex.Message; _error.IsVisible = true; }
      });
      save.Name = "cycle-save"; save.Background = Ui.Brush("@accent"); save.Foreground = Ui.Brush("@onAccent");
      // The star column takes the free width, pushing the buttons to the right.
      var bar = new Grid { ColumnDefinitions = new ColumnDefinitions("*,Auto") };
      var btns = Ui.Row(Ui.Btn(L.T("Annuler"), null, Close), save);
      Grid.SetColumn(btns, 1); bar.Children.Add(btns);
      Content = new StackPanel { Margin = new Thickness(16), Spacing = 10, Children = { form, _error, bar } };

      // Escape closes without saving, like the cancel button.
      KeyDown += (_, e) => { if (e.Key == Avalonia.Input.Key.Escape) Close(); };
   }
}
