/*
 * Builds and drives a two-column learning window: a side menu with progress, search and foldable
 * per-suite lesson lists, and a zoomable page area that shows a home page, a searchable help page
 * or one lesson rendered block by block. Every page change goes through Begin, which records the
 * current page, clears the page panel, resets quiz numbering and rebuilds the menu, so the menu's
 * highlight and counts follow what is shown. Progress, the last lesson, zoom and fold state are
 * read from and written to the host. Quiz results kept in this window can mark a lesson done and
 * refresh the menu and footer in place. One instance is kept in a static field so a second open
 * reuses it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Interactivity;
using Avalonia.Threading;
using Welteno.Host;
using Welteno.Protocol;

namespace Welteno.App.Views;

/// <summary>
/// Window with the Squirrel X training and help center: an interactive,
/// searchable course plus a topic help center. Content comes from Academy;
/// lesson actions act on the running app, and the progress and last visited
/// page are kept by the host.
/// </summary>
public sealed class AcademyWindow : Window
{
    /// <summary>
    /// The single open window; Open reuses it, and the Closed handler resets it to null so the next
    /// Open builds a fresh window.
    /// </summary>
    static AcademyWindow? _open;

    readonly HostController _host;
    /// <summary>
    /// Side menu content; RefreshNav clears and refills it on every page change.
    /// </summary>
    readonly StackPanel _nav = new() { Spacing = 2, Margin = new Thickness(10, 0, 10, 12) };
    readonly ScrollViewer _pageScroll;
    /// <summary>
    /// Page content; Begin empties it and the Show methods append controls in reading order, so the
    /// last child of a lesson page is its footer.
    /// </summary>
    readonly StackPanel _page = new() { Spacing = 12, MaxWidth = 780,
        Margin = new Thickness(36, 26, 36, 40), HorizontalAlignment = HorizontalAlignment.Stretch };
    readonly TextBox _search;
    readonly ProgressBar _progress;
    readonly TextBlock _progressText;
    readonly IReadOnlyList<AcademyLesson> _lessons;
    /// <summary>
    /// Compared with HomePage, HelpPage and lesson ids to highlight the matching menu entry and to
    /// keep its section unfolded.
    /// </summary>
    string? _current;                // page shown: a lesson id, HomePage or HelpPage
    /// <summary>
    /// Counter of quizzes rendered on the current page; Begin resets it to 0, so quizzes on a
    /// lesson page get indexes 0, 1, 2… in the order their blocks appear.
    /// </summary>
    int _quizGroup;
    readonly LayoutTransformControl _zoomed;
    readonly TextBlock _zoomText;
    /// <summary>
    /// Whether each quiz was last answered right, keyed by lesson id and quiz index; it is not
    /// cleared on page change, so answers given on an earlier visit still count toward completing a
    /// lesson while this window stays open.
    /// </summary>
    readonly Dictionary<(string, int), bool> _answered = new();

    /// <summary>Opens the Academy, or brings the open window there.</summary>
    public static AcademyWindow Open(HostController host, Window? owner, string? lessonId = null)
    {
        // Already open: jump to the requested lesson if one is given, otherwise keep the page
        // shown, and bring the window forward.
        if (_open is { } open)
        {
            if (lessonId is not null) open.Show(lessonId);
            open.Activate();
            return open;
        }
        // Without a requested lesson the window starts on the last visited one stored by the host;
        // the constructor falls back to the home page if that id matches no lesson.
        open = new AcademyWindow(host, lessonId ?? host.AcademyLast);
        _open = open;
        // Clearing the static reference on close lets a later call build a new window instead of
        // activating a closed one.
        open.Closed += (_, _) => _open = null;
        if (owner is null) open.Show();
        else open.Show(owner);
        return open;
    }

    public AcademyWindow(HostController host, string? start = null,
                         IReadOnlyList<AcademyLesson>? lessons = null)
    {
        _host = host;
        // A caller can pass its own lesson list; otherwise the full catalogue is used, and every
        // page only shows lessons from this list.
        _lessons = lessons ?? Academy.All;
        Title = Lang.T("Académie Squirrel X");
        Icon = Ui.AppIcon;
        Width = 1180; Height = 780;
        MinWidth = 760; MinHeight = 480;
        WindowStartupLocation = WindowStartupLocation.CenterOwner;
        Background = Ui.Brush("#0e1116");

        _pageScroll = new ScrollViewer
        {
            HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled,
        };

        // ----- side menu
        var brand = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Margin = new Thickness(14, 16, 12, 2),
            Children =
            {
                new TextBlock { Text = Lang.T("Académie") + " ", FontFamily = Ui.Display,
                    FontSize = 22, FontWeight = FontWeight.ExtraBold, Foreground = Ui.Text },
                new TextBlock { Text = "X", FontFamily = Ui.Display, FontSize = 22,
                    FontWeight = FontWeight.ExtraBold, Foreground = Ui.Accent },
            },
        };
        _search = new TextBox
        {
            Name = "academy-search",
            PlaceholderText = Lang.T("Rechercher dans l'aide et les cours…"),
            Margin = new Thickness(10, 0, 10, 10),
        };
        // Searching starts at two characters; a single character changes nothing, and emptying the
        // box while on the help page restores the unfiltered help page.
        _search.TextChanged += (_, _) =>
        {
            var text = _search.Text?.Trim() ?? "";
            if (text.Length >= 2) ShowHelp(text);
            else if (text.Length == 0 && _current == HelpPage) ShowHelp("");
        };
        // Marking Escape handled here, together with the focus test in the window handler, keeps
        // Escape in the search box from also closing the window.
        _search.KeyDown += (_, e) =>
        {
            // Escape clears the filter.
            if (e.Key != Key.Escape) return;
            _search.Text = "";
            e.Handled = true;
        };
        // Maximum and Value are set by RefreshNav from the lesson counts.
        _progress = new ProgressBar
        {
            Minimum = 0,
            Height = 6, MinHeight = 6,
            Margin = new Thickness(12, 4, 12, 0),
            CornerRadius = new CornerRadius(3),
        };
        _progressText = new TextBlock
        {
            FontSize = 11,
            Foreground = Ui.Dim,
            Margin = new Thickness(12, 4, 12, 10),
        };
        var side = new DockPanel
        {
            Background = Ui.Bar,
            Children =
            {
                new StackPanel
                {
                    Children =
                    {
                        brand,
                        _progress,
                        _progressText,
                        _search,
                    },
                }.Also(p => DockPanel.SetDock(p, Dock.Top)),
                new ScrollViewer { Content = _nav },
            },
        };
        var sideBorder = new Border
        {
            BorderBrush = Ui.Border,
            BorderThickness = new Thickness(0, 0, 1, 0),
            Child = side,
        };

        // ----- page area, with an in-app zoom (also Ctrl+wheel over it)
        _zoomText = new TextBlock
        {
            Name = "academy-zoom",
            FontSize = 11,
            Foreground = Ui.Dim,
            VerticalAlignment = VerticalAlignment.Center,
            MinWidth = 38,
            TextAlignment = TextAlignment.Center,
            Cursor = new Cursor(StandardCursorType.Hand),
        };
        // Clicking the percentage text resets the zoom to 100 %.
        ToolTip.SetTip(_zoomText,
            Lang.T("Taille du texte ; un clic revient à 100 % (Ctrl 0)"));
        _zoomText.PointerPressed += (_, _) => SetZoom(1);
        var zoomBar = new Border
        {
            Background = Ui.Bar, BorderBrush = Ui.Border, BorderThickness = new Thickness(1),
            CornerRadius = new CornerRadius(8), Padding = new Thickness(4, 2),
            HorizontalAlignment = HorizontalAlignment.Right, VerticalAlignment = VerticalAlignment.Top,
            Margin = new Thickness(0, 10, 22, 0),
            Child = new StackPanel
            {
                Orientation = Orientation.Horizontal, Spacing = 4,
                Children =
                {
                    Ui.Btn("A−", Lang.T("Réduire le texte (Ctrl + molette, Ctrl −)"),
                        () => SetZoom(_host.AcademyZoom - 0.1)).Also(b => b.Name = "academy-zoom-out"),
                    _zoomText,
                    Ui.Btn("A+", Lang.T("Agrandir le texte (Ctrl + molette, Ctrl +)"),
                        () => SetZoom(_host.AcademyZoom + 0.1)).Also(b => b.Name = "academy-zoom-in"),
                },
            },
        };
        // A layout transform, unlike a render transform, makes the scaled page take its scaled
        // size, so the scroll viewer scrolls over the enlarged content and text rewraps to the
        // scaled width.
        _zoomed = new LayoutTransformControl { Child = _page };
        _pageScroll.Content = _zoomed;
        KeyDown += (_, e) =>
        {
            // Escape closes the Academy — unless focus is in the search
            // field, where Escape clears the filter (handled above).
            if (e.Key == Key.Escape && !_search.IsKeyboardFocusWithin) Close();
            // Zoom shortcuts need Ctrl; each step is 0.1, so from 100 % one Ctrl + gives 110 %,
            // and Ctrl 0 on either digit row or keypad returns to 100 %.
            if (!e.KeyModifiers.HasFlag(KeyModifiers.Control)) return;
            if (e.Key is Key.Add or Key.OemPlus) { SetZoom(_host.AcademyZoom + 0.1); e.Handled = true; }
            else if (e.Key is Key.Subtract or Key.OemMinus) { SetZoom(_host.AcademyZoom - 0.1); e.Handled = true; }
            else if (e.Key is Key.D0 or Key.NumPad0) { SetZoom(1); e.Handled = true; }
        };
        // Registered as a tunnel handler so it runs before the scroll viewer handles the wheel;
        // marking it handled stops the page from scrolling while Ctrl is held.
        _pageScroll.AddHandler(PointerWheelChangedEvent, (_, e) =>
        {
            if (!e.KeyModifiers.HasFlag(KeyModifiers.Control) || e.Delta.Y == 0) return;
            // Only the sign of the wheel delta is used, so each notch moves 0.1 whatever its size:
            // wheel up from 1.2 gives 1.3, wheel down gives 1.1.
            SetZoom(_host.AcademyZoom + Math.Sign(e.Delta.Y) * 0.1);
            e.Handled = true;
        }, RoutingStrategies.Tunnel, handledEventsToo: false);
        // Applies the stored zoom once at startup so the transform and label match the host value.
        SetZoom(_host.AcademyZoom);

        Content = new Grid
        {
            ColumnDefinitions = ColumnDefinitions.Parse("300,*"),
            Children =
            {
                sideBorder,
                _pageScroll.Also(c => Grid.SetColumn(c, 1)),
                zoomBar.Also(c => Grid.SetColumn(c, 1)),
            },
        };

        // An unknown or missing start id opens the home page instead of a blank lesson page.
        if (start is not null && _lessons.Any(l => l.Id == start)) Show(start);
        else ShowHome();
    }

    /// <summary>
    /// Exposes the host's current zoom factor, which is where SetZoom stores it.
    /// </summary>
    public double Zoom => _host.AcademyZoom;

    /// <summary>
    /// Stores the factor on the host and then reads it back, so the transform and label show
    /// whatever value the host actually keeps rather than the raw argument.
    /// </summary>
    void SetZoom(double zoom)
    {
        _host.AcademyZoom = zoom;
        var z = _host.AcademyZoom;
        // At exactly 1 the transform is removed instead of scaling by 1.
        _zoomed.LayoutTransform = z == 1 ? null : new ScaleTransform(z, z);
        // Example: 1.1 is shown as "110 %", 0.9 as "90 %".
        _zoomText.Text = $"{z * 100:0} %";
    }

    /// <summary>The page shown: a lesson id, "#accueil" or "#aide".</summary>
    public string? Current => _current;

    // ---------------------------------------------------------------- nav

    static readonly FontFamily Mono =
        new("avares://SquirrelX/Assets/Fonts#JetBrains Mono");

    /// <summary>
    /// Rebuilds the whole side menu from the host's done set and the current page; it is run on
    /// each page change and after a quiz completes a lesson, so marks, counts and highlight stay
    /// current.
    /// </summary>
    void RefreshNav()
    {
        _nav.Children.Clear();
        var done = _host.AcademyDone;
        // Help sheets (suite "aide") are excluded from progress: with 12 lessons of which 3 are
        // help sheets and 4 done, the bar reads 4 of 9.
        var academy = _lessons.Where(l => l.Suite != "aide").ToList();
        var doneCount = academy.Count(l => done.Contains(l.Id));
        // The maximum is kept at least 1 so an empty lesson list still gives the bar a non-zero
        // range.
        _progress.Maximum = Math.Max(1, academy.Count);
        _progress.Value = doneCount;
        // Singular wording is used for 0 and 1 finished lessons, plural from 2.
        _progressText.Text = doneCount <= 1
            ? Lang.T($"{doneCount} leçon terminée sur {academy.Count}")
            : Lang.T($"{doneCount} leçons terminées sur {academy.Count}");

        _nav.Children.Add(NavButton("academy-nav-home", "⌂", Lang.T("Accueil de l'Académie"), null,
            _current == HomePage, ShowHome));
        // The help entry clears the search box first so the help page opens unfiltered.
        _nav.Children.Add(NavButton("academy-nav-help", "?", Lang.T("Centre d'aide"), null,
            _current == HelpPage, () =>
            {
                _search.Text = "";
                ShowHelp("");
            }));
        // The help suite gets no fold section; its sheets are reached through the help entry and
        // search instead.
        foreach (var suite in Academy.Suites.Where(s => s.Id != "aide"))
        {
            var lessons = _lessons.Where(l => l.Suite == suite.Id).ToList();
            if (lessons.Count == 0) continue;
            // A section stays open while the page inside it is displayed.
            var key = "academy." + suite.Id;
            // The header reads "title  ·  done/total"; the section starts open if the host
            // remembers it open (open by default) or if the lesson shown belongs to it, and each
            // fold or unfold is stored back on the host under "academy." plus the suite id.
            var section = new FoldSection(
                suite.Title + "  ·  " + lessons.Count(l => done.Contains(l.Id)) + "/" + lessons.Count,
                _host.IsSectionOpen(key, true) || lessons.Any(l => l.Id == _current),
                open => _host.SetSectionOpen(key, open), false);
            foreach (var lesson in lessons)
            {
                // Copies the id into a local so each button's click handler keeps its own lesson.
                var id = lesson.Id;
                section.Body.Children.Add(NavButton($"academy-nav-{id}", done.Contains(id) ? "✓" : "○",
                    lesson.Title, lesson.Minutes > 0 ? Lang.T($"{lesson.Minutes} min") : null,
                    _current == id, () => Show(id), done.Contains(id)));
            }
            _nav.Children.Add(section);
        }
    }

    /// <summary>
    /// Builds one menu row: a mark column, the wrapping title, and an optional detail such as a
    /// duration in a column sized to its text; selected rows get a filled background and semibold
    /// text, done rows a coloured mark.
    /// </summary>
    static Button NavButton(string name, string mark, string text, string? detail,
                            bool selected, Action click, bool done = false)
    {
        var grid = new Grid
        {
            ColumnDefinitions = ColumnDefinitions.Parse("18,*,Auto"),
            ColumnSpacing = 6,
            Children =
            {
                new TextBlock { Text = mark, FontSize = 12,
                    Foreground = done ? Ui.Brush("#26a69a") : Ui.Dim,
                    HorizontalAlignment = HorizontalAlignment.Center },
                new TextBlock { Text = text, FontSize = 12, Foreground =
                    selected ? Ui.Text : Ui.Brush("#aab4c3"), TextWrapping = TextWrapping.Wrap,
                    FontWeight = selected ? FontWeight.SemiBold : FontWeight.Normal
                }.Also(t => Grid.SetColumn(t, 1)),
            },
        };
        if (detail is not null)
            grid.Children.Add(new TextBlock { Text = detail, FontSize = 10, Foreground = Ui.Dim }
                .Also(t => Grid.SetColumn(t, 2)));
        var button = new Button
        {
            Name = name,
            Content = grid,
            HorizontalAlignment = HorizontalAlignment.Stretch,
            HorizontalContentAlignment = HorizontalAlignment.Stretch,
            Padding = new Thickness(8, 5),
            MinHeight = 28,
            Background = selected ? Ui.Border : Brushes.Transparent,
            BorderThickness = new Thickness(0),
        };
        // The button only forwards the click; navigation itself is done by the action passed in.
        button.Click += (_, _) => click();
        return button;
    }

    // ---------------------------------------------------------------- pages

    void Begin(string page)
    {
        // Recording the page before RefreshNav lets the rebuilt menu highlight it and keep its
        // section open.
        _current = page;
        _page.Children.Clear();
        _quizGroup = 0;
        // Resets scrolling to the top so a new page does not open at the previous page's offset.
        _pageScroll.Offset = default;
        RefreshNav();
    }

    const string HomePage = "#accueil";
    const string HelpPage = "#aide";

    /// <summary>Home page: a card per suite with its lessons to do.</summary>
    public void ShowHome()
    {
        Begin(HomePage);
        _page.Children.Add(new TextBlock
        {
            Text = Lang.T("Bienvenue dans l'Académie"), FontFamily = Ui.Display,
            FontSize = 30, FontWeight = FontWeight.ExtraBold, Foreground = Ui.Text,
        });
        _page.Children.Add(Paragraph(Lang.T(
            "Des cours courts pour prendre en main **Squirrel X** et lire le flux d'ordres : la " +
            "plateforme, le graphique et ses indicateurs (order flow, volume, options et niveaux " +
            "GEX), la heatmap, le DOM et le Time & Sales. Chaque leçon se termine par quelques " +
            "questions ; ta progression est gardée sur ce poste.")));
        _page.Children.Add(Callout(
            "info", Lang.T("Pour t'entraîner sans risque, utilise le **compte démo** : aucun ordre ne " +
                           "part sur un vrai compte.")));
        var done = _host.AcademyDone;
        // Unlike the menu, the home page also lists the help suite, as a card whose button opens
        // the help page.
        foreach (var suite in Academy.Suites)
        {
            var lessons = _lessons.Where(l => l.Suite == suite.Id).ToList();
            if (lessons.Count == 0) continue;
            var help = suite.Id == "aide";
            var doneHere = lessons.Count(l => done.Contains(l.Id));
            // The button goes to the first lesson not yet done, or back to the first lesson once
            // all are done; for help it is null.
            var next = help ? null
                : lessons.FirstOrDefault(l => !done.Contains(l.Id)) ?? lessons[0];
            // Label choice: none done gives "Commencer", all done "Revoir", some done "Reprendre";
            // for 2 of 5 done it reads "Reprendre".
            var action = help ? Lang.T("Ouvrir")
                : doneHere == 0 ? Lang.T("Commencer")
                : doneHere == lessons.Count ? Lang.T("Revoir")
                : Lang.T("Reprendre");
            // Total reading time of the suite, summed from each lesson's minutes.
            var minutes = lessons.Sum(l => l.Minutes);
            var row = new Grid
            {
                ColumnDefinitions = ColumnDefinitions.Parse("*,Auto"), ColumnSpacing = 16,
                Children =
                {
                    new StackPanel
                    {
                        Spacing = 3,
                        Children =
                        {
                            new TextBlock { Text = suite.Title, FontSize = 16,
                                FontWeight = FontWeight.Bold, Foreground = Ui.Text },
                            new TextBlock { Text = suite.Description, FontSize = 12,
                                Foreground = Ui.Dim, TextWrapping = TextWrapping.Wrap },
                            new TextBlock
                            {
                                FontSize = 11,
                                Foreground = doneHere == lessons.Count && !help
                                    ? Ui.Brush("#26a69a") : Ui.Dim,
                                Margin = new Thickness(0, 4, 0, 0),
                                Text = help ? Lang.T($"{lessons.Count} fiches")
                                    : doneHere <= 1 ? Lang.T($"{lessons.Count} leçons · {minutes} min · {doneHere}/{lessons.Count} terminée")
                                    : Lang.T($"{lessons.Count} leçons · {minutes} min · {doneHere}/{lessons.Count} terminées"),
                            },
                        },
                    },
                    new Button
                    {
                        Name = $"academy-suite-{suite.Id}", Content = action,
                        FontSize = 12, FontWeight = FontWeight.SemiBold,
                        Padding = new Thickness(14, 6),
                        Background = Ui.Brush("@accent"), Foreground = Ui.Brush("@onAccent"),
                    }.Also(b =>
                    {
                        Grid.SetColumn(b, 1);
                        b.Click += (_, _) =>
                        {
                            // A null target means the help card: clear the search and open the
                            // unfiltered help page.
                            if (next is null) { _search.Text = ""; ShowHelp(""); return; }
                            Show(next.Id);
                        };
                    }),
                },
            };
            _page.Children.Add(Card(row));
        }
    }

    /// <summary>The help center: a quick sheet per feature, filtered by the search box.</summary>
    public void ShowHelp(string query)
    {
        Begin(HelpPage);
        _page.Children.Add(new TextBlock
        {
            Text = Lang.T("Centre d'aide"), FontFamily = Ui.Display,
            FontSize = 28, FontWeight = FontWeight.ExtraBold, Foreground = Ui.Text,
        });
        // Queries shorter than two characters show the introduction and every help sheet with its
        // summary instead of search results.
        if (query.Length < 2)
        {
            _page.Children.Add(Paragraph(Lang.T(
                "Tape quelques mots dans la recherche à gauche (par exemple « iceberg », " +
                "« accords Welteno », « graphique vide ») : les cours et les fiches qui en parlent " +
                "s'affichent ici. Les fiches ci-dessous répondent aux questions les plus fréquentes.")));
            foreach (var fiche in _lessons.Where(l => l.Suite == "aide"))
                _page.Children.Add(Result(fiche, null, fiche.Summary));
            return;
        }
        // At most 30 hits are requested; each hit carries its lesson, an optional section heading
        // and a snippet.
        var hits = Academy.Search(query, _lessons, 30);
        _page.Children.Add(new TextBlock
        {
            Text = hits.Count == 0
                ? Lang.T($"Aucun résultat pour « {query} ».")
                : hits.Count <= 1
                    ? Lang.T($"{hits.Count} résultat pour « {query} »")
                    : Lang.T($"{hits.Count} résultats pour « {query} »"),
            Foreground = Ui.Dim, FontSize = 12, Name = "academy-hits",
        });
        foreach (var hit in hits) _page.Children.Add(Result(hit.Lesson, hit.Section, hit.Snippet));
    }

    /// <summary>
    /// One search or help result as a clickable card: suite name in capitals, lesson title with the
    /// matching section after "›", then the snippet.
    /// </summary>
    Button Result(AcademyLesson lesson, string? section, string snippet)
    {
        // A lesson whose suite is not among the suites gets an empty suite line.
        var suite = Academy.Suites.FirstOrDefault(s => s.Id == lesson.Suite)?.Title ?? "";
        var body = new StackPanel
        {
            Spacing = 2,
            Children =
            {
                new TextBlock { Text = suite.ToUpperInvariant(), FontSize = 10,
                    FontWeight = FontWeight.SemiBold, Foreground = Ui.Dim },
                new TextBlock
                {
                    Text = section is null ? lesson.Title : lesson.Title + " › " + section,
                    FontSize = 14, FontWeight = FontWeight.SemiBold, Foreground = Ui.Text,
                    TextWrapping = TextWrapping.Wrap,
                },
                new TextBlock { Text = snippet, FontSize = 12, Foreground = Ui.Dim,
                    TextWrapping = TextWrapping.Wrap },
            },
        };
        var button = new Button
        {
            Name = "academy-result-" + lesson.Id,
            Content = body,
            HorizontalAlignment = HorizontalAlignment.Stretch,
            HorizontalContentAlignment = HorizontalAlignment.Stretch,
            Padding = new Thickness(14, 10),
            Background = Ui.Bar, BorderBrush = Ui.Border, BorderThickness = new Thickness(1),
            CornerRadius = new CornerRadius(12),
        };
        // Opening with the section lets Show scroll to the heading the hit came from.
        button.Click += (_, _) => Show(lesson.Id, section);
        return button;
    }

    /// <summary>
    /// Renders one lesson and, when a section is given, scrolls to the heading with exactly that
    /// text; an unknown id leaves the current page as it is.
    /// </summary>
    public void Show(string lessonId, string? section = null)
    {
        var lesson = _lessons.FirstOrDefault(l => l.Id == lessonId);
        if (lesson is null) return;
        Begin(lesson.Id);
        // Stored on the host so the next Open without a lesson id starts here.
        _host.AcademyLast = lesson.Id;
        var suite = Academy.Suites.FirstOrDefault(s => s.Id == lesson.Suite);
        _page.Children.Add(new TextBlock
        {
            Text = (suite?.Title ?? "").ToUpperInvariant(),
            FontSize = 11, FontWeight = FontWeight.SemiBold, Foreground = Ui.Accent,
        });
        _page.Children.Add(new TextBlock
        {
            Text = lesson.Title, FontFamily = Ui.Display, FontSize = 28,
            FontWeight = FontWeight.ExtraBold, Foreground = Ui.Text, TextWrapping = TextWrapping.Wrap,
            Name = "academy-title",
        });
        // The subtitle joins only the parts present: a 6-minute lesson with a summary gives "6 min
        // · summary", a lesson with neither gets no subtitle line.
        if (lesson.Summary.Length > 0 || lesson.Minutes > 0)
            _page.Children.Add(new TextBlock
            {
                Text = string.Join(" · ", new[]
                {
                    lesson.Minutes > 0 ? Lang.T($"{lesson.Minutes} min") : null,
                    lesson.Summary.Length > 0 ? lesson.Summary : null,
                }.Where(x => x is not null)),
                FontSize = 13, Foreground = Ui.Dim, TextWrapping = TextWrapping.Wrap,
            });
        Control? target = null;
        foreach (var block in lesson.Blocks)
        {
            var control = Render(lesson, block);
            // If several headings carry the section text, the last one becomes the target.
            if (block is AcademyHeading heading && heading.Text == section) target = control;
            _page.Children.Add(control);
        }
        // The footer must stay the last child: a completed quiz replaces the last child with a
        // fresh footer.
        _page.Children.Add(Footer(lesson));
        // Posting at background priority lets the page lay out first, so the heading has a
        // position to scroll to.
        if (target is not null)
            Dispatcher.UIThread.Post(() => target.BringIntoView(), DispatcherPriority.Background);
    }

    /// <summary>The end of a lesson: mark it done, or jump to the next one.</summary>
    Control Footer(AcademyLesson lesson)
    {
        var done = _host.AcademyDone.Contains(lesson.Id);
        var markButton = new Button
        {
            Name = "academy-done",
            Content = done ? Lang.T("✓ Terminée") : Lang.T("Marquer comme terminée"),
            FontSize = 12,
            Padding = new Thickness(14, 6),
            Background = done ? Ui.Brush("#16322f") : Ui.Bar,
            Foreground = done ? Ui.Brush("#26a69a") : Ui.Text,
            BorderBrush = Ui.Border, BorderThickness = new Thickness(1),
        };
        ToolTip.SetTip(markButton, done
            ? Lang.T("Cliquer pour la remettre à faire")
            : Lang.T("La leçon se termine aussi d'elle-même quand toutes ses questions sont justes"));
        markButton.Click += (_, _) =>
        {
            // Toggles the stored state, then re-renders the whole lesson so the button text,
            // tooltip and menu marks reflect it; the page returns to the top.
            _host.SetAcademyDone(lesson.Id, !done);
            Show(lesson.Id);
        };
        var actions = new StackPanel
        {
            Orientation = Orientation.Horizontal, Spacing = 10,
            Margin = new Thickness(0, 18, 0, 0),
            Children = { markButton },
        };
        // The next lesson is skipped if it is missing from this window's lesson list.
        var next = Academy.Next(lesson);
        if (next is not null && _lessons.Contains(next))
            actions.Children.Add(new Button
            {
                Name = "academy-next",
                Content = Lang.T($"Suivante : {next.Title} →"),
                FontSize = 12, FontWeight = FontWeight.SemiBold,
                Padding = new Thickness(14, 6),
                Background = Ui.Brush("@accent"), Foreground = Ui.Brush("@onAccent"),
            }.Also(b => b.Click += (_, _) =>
            {
                // A lesson without questions is done once the reader moves on.
                if (!lesson.Quizzes.Any()) _host.SetAcademyDone(lesson.Id, true);
                // Moving on does not mark lessons with questions done; those are completed by
                // answering every question right or by the done button.
                Show(next.Id);
            }));
        return new Border
        {
            BorderBrush = Ui.Border, BorderThickness = new Thickness(0, 1, 0, 0),
            Padding = new Thickness(0, 4, 0, 0), Child = actions,
        };
    }

    /// <summary>
    /// Maps each block type to its control; a block of any other type becomes an empty control so
    /// the page still renders.
    /// </summary>
    Control Render(AcademyLesson lesson, AcademyBlock block) => block switch
    {
        AcademyHeading h => new TextBlock
        {
            Text = h.Text,
            FontFamily = Ui.Display,
            FontSize = h.Level == 2 ? 20 : 16,
            FontWeight = FontWeight.Bold,
            Foreground = Ui.Text,
            TextWrapping = TextWrapping.Wrap,
            Margin = new Thickness(0, h.Level == 2 ? 14 : 6, 0, 0),
        },
        AcademyParagraph p => Paragraph(p.Text),
        AcademyList l => List(l),
        AcademyCallout c => Callout(c.Kind, c.Text),
        AcademyQuiz q => Quiz(lesson, q),
        AcademyAction a => ActionButton(a),
        AcademyTable t => Table(t),
        _ => new Control(),
    };

    // ---------------------------------------------------------- rich text

    /// <summary>
    /// One text block with **bold** and `code` inlines, selectable so that
    /// part of a lesson can be copied (a command, an address, a path...).
    /// </summary>
    public static SelectableTextBlock Rich(string text, double size = 14, IBrush? brush = null)
    {
        // The line height is 1.5 times the font size: 21 for the default size 14.
        var block = new SelectableTextBlock
        {
            FontSize = size,
            Foreground = brush ?? Ui.Brush("#b8c2cf"),
            TextWrapping = TextWrapping.Wrap,
            LineHeight = size * 1.5,
        };
        // Makes sure an inline collection exists before runs are added to it.
        block.Inlines ??= new Avalonia.Controls.Documents.InlineCollection();
        // Academy.Spans splits the text into runs flagged bold and/or code; a run can carry both
        // styles.
        foreach (var span in Academy.Spans(text))
        {
            var run = new Avalonia.Controls.Documents.Run(span.Text);
            if (span.Bold) { run.FontWeight = FontWeight.SemiBold; run.Foreground = Ui.Text; }
            if (span.Code)
            {
                run.FontFamily = Mono;
                // Code runs are slightly smaller: 12.6 at size 14.
                run.FontSize = size * 0.9;
                run.Foreground = Ui.Brush("#f0b429");
            }
            block.Inlines.Add(run);
        }
        return block;
    }

    /// <summary>
    /// Paragraph blocks use the rich text defaults: size 14 and the default body colour.
    /// </summary>
    static Control Paragraph(string text) => Rich(text);

    /// <summary>
    /// Lays out list items as two-column rows: a bullet or a round badge numbered from 1, then the
    /// item as rich text.
    /// </summary>
    static Control List(AcademyList list)
    {
        var panel = new StackPanel { Spacing = 6, Margin = new Thickness(4, 0, 0, 0) };
        for (var i = 0; i < list.Items.Count; i++)
        {
            var row = new Grid { ColumnDefinitions = ColumnDefinitions.Parse("26,*") };
            Control bullet = list.Numbered
                ? new Border
                {
                    Width = 20, Height = 20, CornerRadius = new CornerRadius(10),
                    Background = Ui.Border, VerticalAlignment = VerticalAlignment.Top,
                    Margin = new Thickness(0, 1, 0, 0),
                    Child = new TextBlock
                    {
                        Text = (i + 1).ToString(System.Globalization.CultureInfo.InvariantCulture),
                        FontSize = 11, FontWeight = FontWeight.Bold, Foreground = Ui.Text,
                        HorizontalAlignment = HorizontalAlignment.Center,
                    },
                }
                : new TextBlock
                {
                    Text = "•", FontSize = 14, Foreground = Ui.Accent,
                    VerticalAlignment = VerticalAlignment.Top, Margin = new Thickness(6, 0, 0, 0),
                };
            row.Children.Add(bullet);
            row.Children.Add(Rich(list.Items[i]).Also(t => Grid.SetColumn(t, 1)));
            panel.Children.Add(row);
        }
        return panel;
    }

    /// <summary>A highlighted note: tip, to know or warning, on its colour.</summary>
    public static Control Callout(string kind, string text)
    {
        // Picks label and colours from the kind: "astuce" and "attention" have their own style,
        // and any other kind, including unknown ones, gets the "À savoir" style.
        var (label, color, fill) = kind switch
        {
            "astuce" => (Lang.T("Astuce"), "#26a69a", "#122a27"),
            "attention" => (Lang.T("Attention"), "#f0b429", "#2b2415"),
            _ => (Lang.T("À savoir"), "#4aa3ff", "#13233a"),
        };
        return new Border
        {
            Background = Ui.Brush(fill),
            BorderBrush = Ui.Brush(color),
            BorderThickness = new Thickness(3, 0, 0, 0),
            CornerRadius = new CornerRadius(8),
            Padding = new Thickness(14, 10),
            Child = new StackPanel
            {
                Spacing = 4,
                Children =
                {
                    new TextBlock { Text = label.ToUpperInvariant(), FontSize = 10,
                        FontWeight = FontWeight.Bold, Foreground = Ui.Brush(color) },
                    Rich(text, 13),
                },
            },
        };
    }

    /// <summary>
    /// Shared card frame for home page suites and quiz blocks.
    /// </summary>
    static Border Card(Control content) => new()
    {
        Background = Ui.Bar, BorderBrush = Ui.Border, BorderThickness = new Thickness(1),
        CornerRadius = new CornerRadius(14), Padding = new Thickness(18, 14), Child = content,
    };

    // --------------------------------------------------------- interactives

    Control Quiz(AcademyLesson lesson, AcademyQuiz quiz)
    {
        // Takes the next index on this page; the index both names the controls and keys the answer
        // in _answered.
        var index = _quizGroup++;
        // The prefix includes lesson id and index so each quiz's radio group stays separate from
        // the others on the page.
        var prefix = $"academy-quiz-{lesson.Id}-{index}";
        var options = new List<RadioButton>();
        var body = new StackPanel
        {
            Spacing = 6,
            Children =
            {
                new TextBlock { Text = Lang.T("QUESTION"), FontSize = 10, FontWeight = FontWeight.Bold, Foreground = Ui.Accent },
                Rich(quiz.Question, brush: Ui.Text),
            },
        };
        foreach (var option in quiz.Options)
        {
            var radio = new RadioButton
            {
                GroupName = prefix,
                Content = Rich(option, 13),
                Name = $"{prefix}-option-{options.Count}",
            };
            options.Add(radio);
            body.Children.Add(radio);
        }
        var feedback = new Border
        {
            IsVisible = false, CornerRadius = new CornerRadius(8), Padding = new Thickness(12, 8),
            Name = prefix + "-feedback",
        };
        var check = new Button
        {
            Content = Lang.T("Vérifier"),
            Name = prefix + "-check",
            Padding = new Thickness(14, 5),
            Margin = new Thickness(0, 4, 0, 0),
            IsEnabled = false,
        };
        // The check button stays disabled until an option is picked.
        foreach (var radio in options) radio.IsCheckedChanged += (_, _) =>
            check.IsEnabled = options.Any(o => o.IsChecked == true);
        check.Click += (_, _) =>
        {
            // The picked position is compared with quiz.Answer; picking option 1 when Answer is 1
            // is right.
            var picked = options.FindIndex(o => o.IsChecked == true);
            if (picked < 0) return;
            var right = picked == quiz.Answer;
            feedback.IsVisible = true;
            feedback.Background = Ui.Brush(right ? "#122a27" : "#3a1717");
            // A wrong answer names the correct option as plain text, with its markup removed by
            // Academy.Plain.
            var intro = right ? Lang.T("Bonne réponse.") : Lang.T($"Pas tout à fait : la bonne réponse est « {Academy.Plain(quiz.Options[quiz.Answer])} ».");
            // The intro is bolded and followed by the explanation; Trim drops the trailing space
            // when the explanation is empty.
            feedback.Child = Rich(("**" + intro + "** " + quiz.Explanation).Trim(), 13);
            // A later wrong answer overwrites an earlier right one, so completion needs every
            // question right at the same time.
            _answered[(lesson.Id, index)] = right;
            // Every question right => the lesson is done.
            if (right && Enumerable.Range(0, lesson.Quizzes.Count())
                    .All(i => _answered.GetValueOrDefault((lesson.Id, i))) &&
                !_host.AcademyDone.Contains(lesson.Id))
            {
                // Runs only when the lesson was not already done, so repeated right answers do not
                // mark it again or rebuild the menu.
                _host.SetAcademyDone(lesson.Id, true);
                RefreshNav();
                // Let the reader see that the lesson is now done: refresh the
                // footer at the end of the page.
                if (_page.Children.LastOrDefault() is not null)
                    _page.Children[^1] = Footer(lesson);
            }
        };
        body.Children.Add(check);
        body.Children.Add(feedback);
        return Card(body);
    }

    /// <summary>An action the reader can run to experience a feature live.</summary>
    Control ActionButton(AcademyAction action)
    {
        // Buttons are named after the action id, and clicks go to Run with that id.
        var button = new Button
        {
            Name = "academy-action-" + action.Id,
            Content = "▶  " + action.Label,
            FontSize = 12,
            FontWeight = FontWeight.SemiBold,
            Padding = new Thickness(14, 6),
            Background = Ui.Bar,
            BorderBrush = Ui.Brush("@accent"),
            BorderThickness = new Thickness(1),
            HorizontalAlignment = HorizontalAlignment.Left,
        };
        button.Click += (_, _) => Run(action.Id);
        return button;
    }

    /// <summary>
    /// Runs a lesson action on the app itself, so that the lesson can be
    /// followed hands-on on the screen behind it.
    /// </summary>
    public void Run(string action)
    {
        // Adds a panel of the given kind to the "main" area on a fixed instrument and hands the
        // resulting workspace to the host.
        void Add(PanelKind kind) =>
            _host.ChangeWorkspace(_host.Workspace.AddPanel(kind, "main", "NQ"), true);

        // Ids that match no case do nothing here.
        switch (action)
        {
            case "add-chart": Add(PanelKind.Chart); break;
            case "add-dom": Add(PanelKind.Dom); break;
            case "add-tape": Add(PanelKind.Tape); break;
            case "add-heatmap": Add(PanelKind.Bookmap); break;
            case "add-gauges": Add(PanelKind.Gauges); break;
            case "add-accounts": Add(PanelKind.Accounts); break;
            case "add-options": Add(PanelKind.Options); break;
            case "open-journal": _host.OpenJournal(); break;
            case "demo": _host.ConnectDemo(); break;
            case "settings": new SettingsWindow(_host).Show(this); break;
        }
        // After an add action the host shows a notice built from the action's label in
        // Academy.Actions, with "Ajouter" replaced by "Ajouté :", plus a pointer to the main
        // window.
        if (action.StartsWith("add-", StringComparison.Ordinal))
            _host.Notify(Lang.T($"{Academy.Actions[action].Replace("Ajouter", "Ajouté :", StringComparison.Ordinal)} — dans la fenêtre principale."));
    }

    /// <summary>A table block: a header row, then the rows on alternating backgrounds.</summary>
    static Control Table(AcademyTable table)
    {
        // The column count is the longest of the header and all rows: a 2-cell header with rows of
        // 3 cells gives 3 columns; with no rows DefaultIfEmpty keeps Max from failing.
        var columns = Math.Max(table.Header.Count,
            table.Rows.Select(r => r.Count).DefaultIfEmpty(0).Max());
        var grid = new Grid
        {
            ColumnDefinitions = ColumnDefinitions.Parse(string.Join(",",
                Enumerable.Range(0, columns).Select(i => i == 0 ? "Auto" : "*"))),
        };
        void Cell(int row, int column, string text, bool head)
        {
            var border = new Border
            {
                Background = head ? Ui.Head : row % 2 == 0 ? Ui.Bar : Brushes.Transparent,
                BorderBrush = Ui.Border,
                BorderThickness = new Thickness(0, 0, 0, 1),
                Padding = new Thickness(10, 6),
                Child = head
                    ? new TextBlock { Text = Academy.Plain(text), FontSize = 12, FontWeight = FontWeight.SemiBold,
                        Foreground = Ui.Text, TextWrapping = TextWrapping.Wrap }
                    : Rich(text, 12),
            };
            Grid.SetRow(border, row);
            Grid.SetColumn(border, column);
            grid.Children.Add(border);
        }
        // The header is row 0, so the data rows start at grid row 1.
        var rows = new List<IReadOnlyList<string>> { table.Header };
        rows.AddRange(table.Rows);
        for (var row = 0; row < rows.Count; row++)
        {
            grid.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
            for (var column = 0; column < columns; column++)
                Cell(row, column, column < rows[row].Count ? rows[row][column] : "", row == 0);
        }
        // Clipping to the rounded frame keeps the cell backgrounds inside its corners.
        return new Border
        {
            BorderBrush = Ui.Border, BorderThickness = new Thickness(1),
            CornerRadius = new CornerRadius(10), ClipToBounds = true, Child = grid,
        };
    }
}

static class ControlExtensions
{
    /// <summary>
    /// Runs the action on the value and returns the same value, so a control can be set up inline
    /// inside an initializer, for example to set its grid column or attach a click handler.
    /// </summary>
    public static T Also<T>(this T value, Action<T> action) { action(value); return value; }
}
