using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.Styling;
using Avalonia.Rendering;
using Avalonia.Styling;
using Avalonia.Themes.Fluent;
using Avalonia.Threading;
using Welteno.App.Rendering;
using Welteno.App.Views;
using Welteno.Host;
using Welteno.Protocol;
using Welteno.Recorder.Storage;

namespace Welteno.App;

public sealed class SxcApp : Application
{
    // How long the previous copy spent closing itself, if this one waited
    // for it.
    private TimeSpan? _waitedForClose;

    public override void Initialize()
    {
        RequestedThemeVariant = ThemeVariant.Dark;
        var theme = new FluentTheme();

        theme.Palettes[ThemeVariant.Dark] = new ColorPaletteResources
        {
            Accent = Avalonia.Media.Color.Parse("#1f5d99"),
        };
        theme.Palettes[ThemeVariant.Light] = new ColorPaletteResources
        {
            Accent = Avalonia.Media.Color.Parse("#1f5d99"),
        };
        Styles.Add(theme);
        // The color picker, wherever the user can change a color.
        Styles.Add(new StyleInclude(new Uri("avares://SquirrelX/"))
        {
            Source = new Uri("avares://Avalonia.Controls.ColorPicker/Themes/Fluent/Fluent.xaml"),
        });
        // After the theme, so the app's own styles come after the theme's.
        Ui.AddStyles(Styles);
    }

    public override void OnFrameworkInitializationCompleted()
    {
        if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
        {
            // With explicit shutdown, the app does not end when the wait, instance or rescue
            // dialogs close, or when the main window closes. It ends only through
            // desktop.Shutdown(), which the Closing handler below calls after the disconnect.
            desktop.ShutdownMode = ShutdownMode.OnExplicitShutdown;

            // Is another Squirrel X already running on this machine's data?
            // Two copies would both record and both trade, so every launch
            // looks first.
            var other = InstanceGuard.Other(AppConfig.DataDirectory);
            if (other is not null)
            {
                var pid = other.Id;
                if (InstanceGuard.IsClosing(AppConfig.DataDirectory))
                {
                    // The other copy is already closing: wait for it up to
                    // 30 s. The process itself is watched, not the marker.
                    var waiting = new ClosingWaitDialog(
                        () => other.HasExited,
                        TimeSpan.FromSeconds(30),
                        (ended, waited) =>
                        {
                            // If the wait timed out, the same choice as for a running copy is
                            // offered.
                            if (!ended)
                            {
                                // The copy did not end within the 30 s: ask
                                // about forcing it to close.
                                ConfirmClose();
                                return;
                            }
                            // Only the handle of the process that has ended is released here. The
                            // process object is not used again.
                            other.Dispose();
                            _waitedForClose = waited;
                            Begin(desktop, replaced: null);
                        });
                    // Nothing else runs until the dialog calls back. The app starts or exits from
                    // its callback.
                    waiting.Show();
                }
                else
                {
                    ConfirmClose();
                }

                // Ask whether to close the running copy; the close itself
                // waits up to 8 s for it.
                void ConfirmClose()
                {
                    var dialog = new InstanceDialog(
                        () => InstanceGuard.Close(other, TimeSpan.FromSeconds(8)),
                        go =>
                        {
                            // Closed: take the data over in a new copy, telling
                            // the log what was forced. Otherwise: quit.
                            other.Dispose();
                            // The pid of the copy that was closed is passed on, so the log and the
                            // rescue question know about the forced takeover.
                            if (go) Begin(desktop, pid);
                            else desktop.Shutdown();
                        });
                    dialog.Show();
                }
            }
            else
            {
                Begin(desktop, replaced: null);
            }
        }
        // Runs even while a dialog is still pending, because Begin is reached later from the
        // callbacks.
        base.OnFrameworkInitializationCompleted();
    }

    private void Begin(IClassicDesktopStyleApplicationLifetime desktop, int? replaced)
    {
        // The command-line default (the recovery): start from the default
        // layout.
        if (Program.DefaultLayout)
        {
            // With the command-line recovery, the rescue question is never asked.
            Launch(desktop, replaced, rescue: true);
            return;
        }

        // After the previous copy did not end properly, ask whether to start
        // from the default layout: if the last layout is what kept it from
        // opening, restoring it again may not open either.
        var badly = replaced is not null || InstanceGuard.EndedBadly(AppConfig.DataDirectory);
        if (badly)
        {
            var dialog = new RescueDialog(rescue => Launch(desktop, replaced, rescue));
            dialog.Show();
            return;
        }

        Launch(desktop, replaced, rescue: false);
    }

    private void Launch(IClassicDesktopStyleApplicationLifetime desktop, int? replaced, bool rescue)
    {
        var config = AppConfig.Load(Path.Combine(AppContext.BaseDirectory, "appsettings.json"));

        var log = new FileLogSink(Path.Combine(AppConfig.DataDirectory, "logs"));
        // This is read before the claim below, so it describes the previous run.
        if (InstanceGuard.EndedBadly(AppConfig.DataDirectory))
            log.Log("warn", "lancement : la fois d'avant, l'application ne s'est pas fermée correctement (plantage, gel ou fermeture de force)");

        // Claim the data directory for this copy.
        var instance = InstanceGuard.Claim(AppConfig.DataDirectory);
        // Set only when this launch waited for the previous copy to finish closing.
        if (_waitedForClose is { } waited)
            log.Log("info", $"lancement : l'exemplaire d'avant finissait de se fermer, attendu {waited.TotalSeconds:0.0} s");
        if (replaced is { } pid)
            log.Log("warn", $"lancement : un autre Squirrel X (processus {pid}) vivait encore sur ces données, fermé de force à la demande de l'utilisateur");
        if (Program.SoftwareRendering)
            log.Log("info", "rendu logiciel de secours : l'application dessine sans la carte graphique pour ce lancement (affichage plus lent)");
        if (Program.CompatibleRendering)
            log.Log("info", "rendu compatible : la carte graphique dessine, l'image est présentée par la surface classique de la fenêtre pour ce lancement");
        try
        {
            // The graphics stack the renderer chose, so the log names it when a
            // frame looks wrong; nothing in the app reacts to what is said.
            foreach (var line in DisplayDiagnostics.Startup(
                Program.SoftwareRendering, Program.CompatibleRendering))
                log.Log("info", line);
        }
        catch (Exception diag)
        {
            // The diagnostic is best effort; it never keeps the app from
            // starting.
            log.Log("warn", $"affichage : diagnostic impossible ({diag.Message})");
        }

        var crashes = new CrashGuard(log);

        var store = new LocalStore(Path.Combine(AppConfig.DataDirectory, "local.db"));
        // The saved layout is set aside with the current time. If nothing was saved, the log says
        // so instead.
        if (rescue)
        {
            // The default is served for this run; the saved layout is set
            // aside, not lost.
            log.Log("warn", HostController.SetWorkspaceAside(store, DateTime.Now) is { } aside
                ? $"démarrage de secours : disposition par défaut ; l'ancienne est gardée dans les layouts sous « {aside} »"
                : "démarrage de secours : disposition par défaut (aucune disposition enregistrée à mettre de côté)");
        }

        var uploader = new LogUploader(store, Path.Combine(AppConfig.DataDirectory, "logs"), log);
        // Current must be set before Start, because the upload work can refer to it once started.
        LogUploader.Current = uploader;              // before Start
        uploader.Start();

        // The interface language from the last launch, before any window is
        // built.
        Welteno.Protocol.Lang.Use(store.Get("ui.language"));

        // Any value other than "off", including no stored value, allows a pending install.
        if (store.Get("update.mode") != "off")
        {
            // An installer fetched on a previous run and ready to install:
            // run it and leave.
            var ready = UpdateService.ReadyPending(AppConfig.DataDirectory, AppInfo.Version);
            // If the installer does not start, the launch goes on normally.
            if (ready is not null && UpdateService.LaunchInstaller(ready))
            {
                log.Log("info", "mise à jour : installation au démarrage");
                // The teardown for the update follows the close order: uploader, store, log, then
                // the claim last.
                uploader.Dispose();
                store.Dispose();
                log.Dispose();
                instance.Dispose();
                // Set before Shutdown so Program can tell this exit apart from a normal one.
                Program.LeavingForUpdate = true;
                desktop.Shutdown();
                return;
            }
        }
        // The vault and host are created only after the update check, so a launch that leaves for
        // the installer never builds them.
        var vault = new CredentialVault(store, SystemKeyStore.CreateProtector());
        var shell = new AppShell(log);
        var host = new HostController(config, store, vault, log, new AvaloniaUiThread(), shell);
        shell.Attach(host);
        host.LogUpload = uploader;
        crashes.Notify = host.ShowNotice;
        host.AlertTriggered += () => host.PlaySound(SoundEvent.PriceAlert);

        // The colours follow the operating system and the user's choices.
        Welteno.App.Rendering.Theme.Follow(this);
        // The appearance is set before the theme choice is applied. The handlers below keep both
        // in sync with later changes.
        Welteno.App.Rendering.Theme.SetAppearance(this, host.Appearance);
        Welteno.App.Rendering.Theme.Apply(this, host.ThemeChoice);
        host.ThemeChanged += choice => Welteno.App.Rendering.Theme.Apply(this, choice);
        host.AppearanceChanged += look => Welteno.App.Rendering.Theme.SetAppearance(this, look);

        var main = new MainWindow(host, shell);
        shell.Main = main;
        desktop.MainWindow = main;
        LogConsentDialog? consentDialog = null;
        // Opened fires on every showing of the window.
        main.Opened += (_, _) => Dispatcher.UIThread.Post(async () =>
        {
            try
            {
                foreach (var line in await DisplayDiagnostics.WindowAsync(main))
                    log.Log("info", line);
            }
            catch (Exception ex)
            {
                // Best effort; the diagnostic never blocks the window.
                log.Log("warn", $"affichage : diagnostic de la fenêtre impossible ({ex.Message})");
            }

            // The consent question, as long as it has not been answered.
            if (uploader.Consent is null && main.IsVisible)
            {
                consentDialog = new LogConsentDialog(uploader);
                // This reset lets CloseUnanswered at close time skip a dialog that has already
                // closed, and lets a later showing ask again.
                consentDialog.Closed += (_, _) => consentDialog = null;
                consentDialog.Show(main);
            }
        }, DispatcherPriority.Background);
        main.Show();
        host.ShowHome();
        // Posted so the host starts after the window has been shown.
        Dispatcher.UIThread.Post(host.Start);

        // Every click, wheel turn and key press is marked for the call-stack
        // capture, even when a control already handled it.
        InputElement.PointerPressedEvent.AddClassHandler<TopLevel>(
            (_, e) => TraceInput("clic", e.Source), RoutingStrategies.Tunnel, true);
        InputElement.PointerWheelChangedEvent.AddClassHandler<TopLevel>(
            (_, e) => TraceInput("molette", e.Source), RoutingStrategies.Tunnel, true);
        InputElement.KeyDownEvent.AddClassHandler<TopLevel>(
            (_, e) => TraceInput("touche", e.Source), RoutingStrategies.Tunnel, true);

        // One record per failing drawing: the first, then every 500th.
        var drawFailures = new ConcurrentDictionary<string, int>();
        SkiaDrawOp.GpuSeen += gpu =>
        {
            try { log.Log("info", "affichage, carte graphique utilisée pour dessiner : " + gpu); }
            catch (ObjectDisposedException) { }   // a card drawing as the window closes
        };
        SkiaDrawOp.Failed += (name, size, ex) =>
        {
            // This starts at 1 for a new key and adds 1 otherwise. It is safe to call from the
            // render thread.
            var seen = drawFailures.AddOrUpdate($"{name}|{ex.GetType().Name}", 1,
                (_, n) => n + 1);
            // Counts are kept per drawing name and exception type. For example, counts 1, 500 and
            // 1000 are logged, while 2 to 499 and 501 to 999 are skipped.
            if (seen != 1 && seen % 500 != 0) return;   // the 1st, then every 500th
            try
            {
                log.Log("error",
                    $"dessin en erreur sur le fil de rendu : {name} {size.Width:0}×{size.Height:0}, {seen} fois : {ex}");
            }
            catch (ObjectDisposedException) { }
        };

        UiTrace.BindUiThread();
        // The freeze watch, active while a window is visible and not
        // minimized.
        var watchdog = new UiWatchdog(log, a => Dispatcher.UIThread.Post(a), TimeSpan.FromSeconds(1), TimeSpan.FromMilliseconds(250),
            postInput: a => Dispatcher.UIThread.Post(a, DispatcherPriority.Input), expectsDrawing: () => desktop.Windows.Any(
            w => w.IsVisible && w.WindowState != WindowState.Minimized));
        // Every state change of the main window goes into the log, with its
        // size and scaling.
        main.PropertyChanged += (_, e) =>
        {
            // Only window state changes are logged; other property changes are ignored.
            if (e.Property != Window.WindowStateProperty) return;
            try
            {
                log.Log("info", $"fenêtre principale : état {main.WindowState}, " +
                                $"{main.ClientSize.Width:0}×{main.ClientSize.Height:0} à l'échelle " +
                                $"{main.RenderScaling * 100:0} %");
            }
            catch (ObjectDisposedException) { }     // the window is closing
        };

        // A newer version gets one window at a time, over the main window.
        UpdateDialog? updateDialog = null;
        host.UpdatePrompt += (offer, downloaded) =>
        {
            // While one update window is open, or the main window is hidden, further offers are
            // dropped.
            if (updateDialog is not null || !main.IsVisible) return;
            updateDialog = new UpdateDialog(host, offer, downloaded);
            updateDialog.Closed += (_, _) => updateDialog = null;
            updateDialog.Show(main);
        };
        string? installer = null;
        host.InstallRequested += path =>
        {
            // The path is kept and the installer runs only at the very end of the Closing handler,
            // after the claim is released.
            installer = path;
            main.Close();   // through the usual close: confirmation, clean disconnect
        };

        bool closing = false;
        // The system logging off or restarting: the disconnect also runs
        // here, bounded, and the claim is released with it.
        desktop.ShutdownRequested += (_, args) =>
        {
            // This flag is shared with main.Closing. Whichever path starts the teardown first runs
            // it, and the other skips it.
            if (closing) return;
            closing = true;
            log.Log("info", "arrêt de Windows : déconnexion de Welteno avant de quitter");
            // The dispose runs on the thread pool, and the caller blocks for at most 5 s. If it
            // has not finished by then, the claim is released anyway and the shutdown goes on.
            try { Task.Run(async () => await host.DisposeAsync()).Wait(TimeSpan.FromSeconds(5)); }
            catch (Exception ex) { log.Log("error", "fermeture à l'arrêt de Windows : " + ex.Message); }
            instance.Dispose();
        };
        // The warning asked on the way out: the choice comes from a modal
        // window, with one settings write if the user asked not to be asked again.
        async Task<bool> AskPendingEntriesAsync()
        {
            var entries = host.PendingEntries();
            while (entries.Count > 0)
            {
                var window = new PendingOrdersExitWindow(entries);
                // Closing the window without a choice (a null result) counts as Stay.
                var choice = await window.ShowDialog<PendingExitChoice?>(main) ?? PendingExitChoice.Stay;
                if (choice == PendingExitChoice.Stay)
                {
                    log.Log("info", $"fermeture : abandonnée, {entries.Count} ordre(s) en attente");
                    return false;
                }
                if (window.DontAskAgain)
                    host.TradingLimits = host.TradingLimits with { WarnPendingOnExit = false };
                if (choice == PendingExitChoice.Keep)
                {
                    log.Log("info", $"fermeture : {entries.Count} ordre(s) en attente laissé(s) chez le courtier" +
                                     $"{(window.DontAskAgain ? ", avertissement coupé" : "")}");
                    return true;
                }
                // Cancel: what the broker kept open disappears before the
                // close goes through; entries still left are asked about again.
                entries = await host.CancelEntriesAsync(entries, TimeSpan.FromSeconds(5));
            }
            return true;
        }

        var asking = false;
        main.Closing += async (_, e) =>
        {
            // Already closing: a repeat close does nothing twice.
            if (closing) return;
            // Every first close request is cancelled here. The window actually goes away only
            // through the Shutdown call in the finally block below, after the teardown.
            e.Cancel = true;           // the window stays until the disconnect has ended
            // A second close while the pending-orders window is open does nothing. The first
            // request is still waiting on the user's answer.
            if (asking) return;
            // Orders still waiting: warned about, unless the user asked
            // not to be warned again.
            if (host.TradingLimits.WarnPendingOnExit)
            {
                asking = true;
                try
                {
                    // If the user chose to stay, asking is reset in finally, so a later close can
                    // ask again.
                    if (!await AskPendingEntriesAsync()) return;
                }
                catch (Exception ex) when (ex is not OutOfMemoryException)
                {
                    log.Log("error", "fermeture : avertissement des ordres en attente : " + ex.Message);
                }
                finally
                {
                    asking = false;
                }
            }
            // This is set before the first await, so a repeated Closing event and
            // ShutdownRequested both return early. The teardown runs once.
            closing = true;
            // A copy started during the teardown sees this and waits instead of offering to force
            // a close.
            instance.Closing();           // a copy started while this one finishes knows it is closing
            var closingSince = System.Diagnostics.Stopwatch.StartNew();
            consentDialog?.CloseUnanswered();
            watchdog.Dispose();
            main.Hide();
            shell.CloseAll();
            try
            {
                try
                {
                    // The disconnect gets at most 20 s. After that, the close goes on and the
                    // remaining steps still run.
                    await host.DisposeAsync().AsTask().WaitAsync(TimeSpan.FromSeconds(20));
                }
                catch (TimeoutException)
                {
                    log.Log("error", "fermeture : la déconnexion n'a pas abouti en 20 s, l'application quitte quand même");
                }
                catch (Exception ex)
                {
                    log.Log("error", "fermeture : " + ex.Message);
                }
                // The duration is logged only for slow closes of 3 s or more.
                if (closingSince.Elapsed.TotalSeconds >= 3)
                    log.Log("info", $"fermeture : déconnexion et écritures en {closingSince.Elapsed.TotalSeconds:0.0} s");
                // The clean-close line, in a try of its own: a broken log
                // sink must not keep the store from being closed below.
                try { log.Log("info", "fermeture : application fermée proprement"); }
                catch (Exception) { }
                // Best effort and bounded.
                try { await uploader.SendAsync(default, true).WaitAsync(TimeSpan.FromSeconds(5)); }
                catch (Exception) { }
                // The uploader is disposed after its last send and before the store it was built
                // on.
                uploader.Dispose();
                try { store.Dispose(); }
                catch (Exception ex) { log.Log("error", "fermeture de la base locale : " + ex.Message); }
                // After the store, so anything the teardown writes above is
                // in the log.
                try { log.Dispose(); }
                catch (Exception) { }
                // The claim is released last.
                instance.Dispose();
                // A downloaded installer runs after the whole application
                // has closed.
                try { if (installer is not null) UpdateService.LaunchInstaller(installer); }
                catch (Exception) { }   // the download stays for the next start
            }
            finally
            {
                // In a finally block so the application exits even if a teardown step above
                // throws.
                desktop.Shutdown();
            }
        };
    }

    internal static void TraceInput(string what, object? source)
    {
        var control = source as Control;
        var name = control?.Name;
        // For example, a click on a Button named Ok gives "clic sur Button Ok", and an unnamed
        // control gives only its type.
        UiTrace.Mark(what + " sur " + control?.GetType().Name + (string.IsNullOrEmpty(name) ? "" : " " + name));
        // The clear is posted at Background priority, so the mark stays in place while the
        // handling of this input runs at higher priority.
        Dispatcher.UIThread.Post(UiTrace.Clear, DispatcherPriority.Background);
    }
}
