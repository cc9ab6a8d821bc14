using System;
using System.Diagnostics;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Threading;
using Welteno.Host;
using Welteno.Protocol;

namespace Welteno.App.Views;

/// <summary>
/// Fenêtre « Squirrel X est déjà ouvert » — l'unicité d'instance. On demande, on ne tue pas
/// tout seul : l'utilisateur décide. S'il accepte, l'autre instance est fermée de force, puis
/// on ouvre.
/// </summary>
public sealed class InstanceDialog : Window
{
    private bool _decided; // vrai une fois qu'un bouton a répondu — sert à la croix de fermeture
    private readonly Action<bool> _onDecided;

    public InstanceDialog(Func<bool> closeOther, Action<bool> decided)
    {
        _onDecided = decided;
        Title = Lang.T("Squirrel X — déjà ouvert");
        Width = 480; SizeToContent = SizeToContent.Height; CanResize = false;
        WindowStartupLocation = WindowStartupLocation.CenterScreen;
        Background = Ui.Bar;
        Name = "instance-dialog";

        var title = new TextBlock { Text = Lang.T("Squirrel X est déjà ouvert"), FontSize = 15,
            FontWeight = FontWeight.SemiBold, Foreground = Ui.Text };
        var body = Para(Lang.T("Un autre Squirrel X tourne encore sur cet ordinateur, ou ne s'est pas fermé correctement : sa fenêtre peut être gelée ou invisible. Deux Squirrel X ne peuvent pas travailler sur les mêmes données."), Ui.Text);
        var note = Para(Lang.T("Tu peux le fermer de force et ouvrir celui-ci. Il est alors coupé sans déconnexion propre : les ordres déjà sur le serveur (stops, objectifs) y restent."), Ui.Dim, 11.5);
        var failed = Para(Lang.T("Impossible de fermer l'autre Squirrel X. Ferme-le depuis le Gestionnaire des tâches (SquirrelX), puis relance."), Ui.Text);
        failed.Name = "instance-failed"; failed.IsVisible = false;

        var cancel = Ui.Btn(Lang.T("Annuler"), null, () => Decide(false));
        cancel.Name = "instance-cancel";
        // This is declared before it is assigned so the click handler can refer to its own button
        // and disable it.
        Button replace = null!;
        replace = Ui.Btn(Lang.T("Fermer l'autre et ouvrir"), null, () =>
        {
            // closeOther runs on the UI thread inside the click, so the dialog stays unresponsive
            // until it returns.
            if (closeOther())
                Decide(true);
            else
            {
                // L'autre n'a pas pu fermer : on reste, avec la raison.
                failed.IsVisible = true;
                // No retry is offered after a failure. The user can only cancel, and closing the
                // window also counts as cancel.
                replace.IsEnabled = false;
            }
        });
        replace.Name = "instance-replace";
        var buttons = Ui.Row(cancel, replace);
        buttons.HorizontalAlignment = HorizontalAlignment.Right;

        var panel = new StackPanel { Margin = new Thickness(18, 16), Spacing = 12 };
        panel.Children.Add(title);
        panel.Children.Add(body);
        panel.Children.Add(note);
        panel.Children.Add(failed);
        panel.Children.Add(buttons);
        Content = panel;

        // Partir de là (croix, Alt+F4…) vaut Annuler.
        Closed += (_, _) => { if (!_decided) decided(false); };
    }

    private void Decide(bool go)
    {
        // The flag is set before Close() because Close() raises Closed, and that handler would
        // otherwise also report false. With the flag set first, the caller gets exactly one
        // answer.
        _decided = true;
        Close();
        // The callback runs only after the window has closed, so whatever the caller opens next
        // never appears on top of this dialog.
        _onDecided(go);
    }

    internal static TextBlock Para(string text, IBrush color, double size = 12) => new()
    {
        Text = text, TextWrapping = TextWrapping.Wrap, Foreground = color, FontSize = size
    };
}

/// <summary>
/// Fenêtre d'attente affichée le temps que la séance précédente, encore en cours de fermeture,
/// libère l'instance. Elle vérifie régulièrement la fin (<paramref name="ended"/>) et abandonne
/// au bout de <paramref name="atMost"/>. Une fois fermée, <paramref name="done"/> reçoit si la fin
/// a été constatée et le temps écoulé.
/// </summary>
public sealed class ClosingWaitDialog : Window
{
    public ClosingWaitDialog(Func<bool> ended, TimeSpan atMost, Action<bool, TimeSpan> done)
    {
        Title = "Squirrel X";
        Width = 420; SizeToContent = SizeToContent.Height; CanResize = false;
        WindowStartupLocation = WindowStartupLocation.CenterScreen;
        Background = Ui.Bar;
        Name = "closing-wait";

        var panel = new StackPanel { Margin = new Thickness(18, 16), Spacing = 10 };
        panel.Children.Add(new TextBlock { Text = Lang.T("Squirrel X finit de se fermer…"), FontSize = 15,
            FontWeight = FontWeight.SemiBold, Foreground = Ui.Text });
        panel.Children.Add(new TextBlock { Text = Lang.T("La séance précédente se déconnecte et enregistre son historique. L'application s'ouvre dès que c'est fait."),
            TextWrapping = TextWrapping.Wrap, Foreground = Ui.Dim, FontSize = 12 });
        Content = panel;

        // The stopwatch starts when the dialog is built, not when it opens. The elapsed time
        // reported to done therefore includes any delay before the window is shown.
        var since = Stopwatch.StartNew();
        var finished = false;
        var timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(200) };

        void Finish(bool ok)
        {
            // Finish can be reached twice. Close() below raises Closed, which calls Finish(false)
            // again. The flag is set before Close() so that second call returns at once, and done
            // is called only once, with the real outcome.
            if (finished) return;
            finished = true;
            // The timer is stopped before closing so no further tick can call ended() on a window
            // that is gone.
            timer.Stop();
            Close();
            done(ok, since.Elapsed);
        }

        timer.Tick += (_, _) =>
        {
            bool gone;
            try { gone = ended(); }
            catch (Exception) { gone = true; } // le test ne peut pas répondre : on ne se bloque pas dessus
            // The end is tested before the deadline. If the session ends on the same tick that
            // reaches atMost, it still counts as a success.
            if (gone) { Finish(true); return; }
            // The deadline is only checked every 200 ms, so the wait can run up to one interval
            // past atMost. For example, with atMost at 5 s the give-up happens between 5.0 and
            // about 5.2 s.
            if (since.Elapsed >= atMost) Finish(false);
        };
        // The timer starts only once the window is open, so ended() is first checked about 200 ms
        // after the dialog appears.
        Opened += (_, _) => timer.Start();
        // Closing the window by hand, with the cross or Alt+F4, reports false with the time waited
        // so far.
        Closed += (_, _) => Finish(false);
    }
}

/// <summary>
/// Le premier lancement d'une version équipée de l'envoi automatique des journaux : on DEMANDE,
/// on ne décide pas tout seul — la question fait partie de ce qu'on accepte avec le journal.
/// </summary>
public sealed class LogConsentDialog : Window
{
    private bool _answered; // vrai une fois qu'un bouton a répondu — sert à la croix de fermeture
    private readonly LogUploader _uploader;
    private readonly TextBox _name;

    public LogConsentDialog(LogUploader uploader)
    {
        _uploader = uploader;
        Title = Lang.T("Squirrel X — journal de diagnostic");
        Width = 520; SizeToContent = SizeToContent.Height; CanResize = false;
        // The window centres on its owner, so its position depends on which owner is passed when
        // it is shown.
        WindowStartupLocation = WindowStartupLocation.CenterOwner;
        Background = Ui.Bar;
        ShowInTaskbar = false;
        Name = "log-consent-dialog";

        var title = new TextBlock { Text = Lang.T("Envoyer automatiquement le journal au développeur ?"), FontSize = 15,
            FontWeight = FontWeight.SemiBold, Foreground = Ui.Text, TextWrapping = TextWrapping.Wrap };
        var body = Para(Lang.T("Squirrel X est en bêta. Quand l'application plante ou gèle, c'est son journal qui permet de comprendre et de corriger. Si tu acceptes, il part tout seul : tu n'as plus à le chercher ni à l'envoyer."), Ui.Text);
        var sends = Card(Lang.T("Ce qui part"),
            Lang.T("Le journal de l'application des trois derniers jours (app-AAAAMMJJ.log) et le rapport d'un lancement raté. Il décrit ce que fait l'application : connexions, erreurs, gels, version, système. Il peut citer le nom de tes comptes et tes ordres."));
        var never = Card(Lang.T("Ce qui ne part jamais"),
            Lang.T("Tes identifiants et tes mots de passe (ils ne sont jamais écrits dans le journal), ton journal de trading, tes dispositions et tout autre fichier."));
        var keep = Para(Lang.T("Les journaux ne servent qu'à corriger l'application, ne sont transmis à personne d'autre et s'effacent d'eux-mêmes après 30 jours. Tu peux changer d'avis à tout moment dans Réglages › Journal : retirer ton accord supprime aussi ce qui a déjà été envoyé."),
            Ui.Dim, 11.5);

        var name = new TextBox
        {
            Name = "log-consent-name", MaxLength = 40, Width = 220,
            Text = uploader.Name, PlaceholderText = Lang.T("Pseudo Discord, par exemple"),
        };
        _name = name;
        var nameRow = new StackPanel { Spacing = 4 };
        nameRow.Children.Add(Para(Lang.T("Ton pseudo (facultatif), pour savoir de qui vient un journal :"), Ui.Dim, 11.5));
        nameRow.Children.Add(name);
        name.HorizontalAlignment = HorizontalAlignment.Left;

        var no = Ui.Btn(Lang.T("Non merci"), null, () => Decide(false)); no.Name = "log-consent-no";
        var yes = Ui.Btn(Lang.T("Oui, envoyer le journal"), null, () => Decide(true)); yes.Name = "log-consent-yes";
        var buttons = Ui.Row(no, yes);
        buttons.HorizontalAlignment = HorizontalAlignment.Right;

        var panel = new StackPanel { Margin = new Thickness(18, 16), Spacing = 12 };
        panel.Children.Add(title);
        panel.Children.Add(body);
        panel.Children.Add(sends);
        panel.Children.Add(never);
        panel.Children.Add(keep);
        panel.Children.Add(nameRow);
        panel.Children.Add(buttons);
        Content = panel;

        // Partir de cette fenêtre sans répondre (croix, Alt+F4…) compte pour « non » — comme
        // l'écran d'instance : pas d'envoi.
        Closed += (_, _) => { if (!_answered) uploader.SetConsentAsync(false, null); };
    }

    /// <summary>Retire la fenêtre sans compter son absence comme une réponse — le test,
    /// qui répond ailleurs, ne doit pas être pris pour un « non merci ».</summary>
    public void CloseUnanswered()
    {
        // Setting the flag before Close() stops the Closed handler from recording a refusal. No
        // consent call is made at all on this path.
        _answered = true;
        Close();
    }

    private void Decide(bool yes)
    {
        // The flag goes up before Close(), because Closed would otherwise record a second answer,
        // "no", after this one.
        _answered = true;
        // The nickname is sent only with a "yes". An empty box is sent as "" rather than null, and
        // a "no" always sends null.
        _uploader.SetConsentAsync(yes, yes ? _name.Text ?? "" : null);
        Close();
    }

    internal static TextBlock Para(string text, IBrush color, double size = 12) => new()
    {
        Text = text, TextWrapping = TextWrapping.Wrap, Foreground = color, FontSize = size
    };

    /// <summary>Un encadré titré : ce qui part d'un côté, ce qui ne part jamais de l'autre — le
    /// premier écran doit tenir dans un coup d'œil.</summary>
    internal static Border Card(string title, string text)
    {
        var panel = new StackPanel { Spacing = 3 };
        panel.Children.Add(new TextBlock { Text = title, FontSize = 12, FontWeight = FontWeight.SemiBold,
            Foreground = Ui.Text });
        panel.Children.Add(Para(text, Ui.Dim, 11.5));
        return new Border { Background = Ui.Head, CornerRadius = new CornerRadius(8),
            Padding = new Thickness(10, 8), Child = panel };
    }
}
