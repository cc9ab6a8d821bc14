/*
 * Shows the panels of one workspace window as a grid: star-sized columns, each a stack of panels
 * or of side-by-side rows, with 8-pixel splitters between every pair. Sync runs on attach and on
 * each WorkspaceChanged event from the host. It reconciles the cached panel views, then calls
 * Rebuild only when the layout signature differs. Splitter drags turn pixel sizes into proportions
 * and send them back through ChangeWorkspace. BeginDrag, DragTo and Drop (or CancelDrag) run in
 * that order for a move; they share the dragged id, the drop target and the hint border.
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
using Avalonia.VisualTree;
using Welteno.App.Rendering;
using Welteno.Host;
using Panel = Avalonia.Controls.Panel;
using Welteno.Protocol;

namespace Welteno.App.Views;

/// <summary>
/// Grille des panneaux d'une fenêtre de l'espace de travail : colonnes,
/// panneaux empilés et rangées côte à côte, séparés par des poignées de
/// redimensionnement, avec déplacement des panneaux par glisser-déposer.
/// </summary>
public sealed class WorkspaceGridView : ContentControl
{
    private readonly HostController _host;
    private readonly string _windowId;
    /// <summary>Vues déjà créées — elles ne sont recréées que si leur type a changé.</summary>
    private readonly Dictionary<string, PanelView> _views = new();
    /// <summary>Signature du dispositif affiché, pour ne pas reconstruire à tort.</summary>
    private string _signature = "";
    /// <summary>
    /// Id of the panel being moved; null whenever no drag is in progress, which makes DragTo do
    /// nothing.
    /// </summary>
    private string? _dragging;
    /// <summary>
    /// Panel and edge under the pointer at the last DragTo; Drop sends a change only when this is
    /// set.
    /// </summary>
    private (string Id, DropEdge Edge)? _drop;
    private readonly Border _dropHint = new()
    {
        IsHitTestVisible = false,
        IsVisible = false,
        CornerRadius = new CornerRadius(14),
        BorderThickness = new Thickness(2),
        HorizontalAlignment = HorizontalAlignment.Left,
        VerticalAlignment = VerticalAlignment.Top,
        Name = "drop-hint",
    };

    /// <summary>
    /// The view keeps no subscription while off screen; on attach it subscribes and syncs once, on
    /// detach it unsubscribes.
    /// </summary>
    public WorkspaceGridView(HostController host, string windowId)
    {
        _host = host;
        _windowId = windowId;
        AttachedToVisualTree += (_, _) => { host.WorkspaceChanged += Sync; Sync(); };
        DetachedFromVisualTree += (_, _) => host.WorkspaceChanged -= Sync;
    }

    /// <summary>
    /// Journalise, après un changement de disposition, les tailles réelles
    /// des panneaux en pixels dans la fenêtre.
    /// </summary>
    private void SaySizes()
    {
        // Skips logging when there is nothing laid out yet, since sizes would all read zero.
        if (_views.Count == 0 || Bounds.Width <= 0) return;
        _host.LogInfo(FormattableString.Invariant($"tailles des panneaux, fenêtre {(_windowId == "main" ? "principale" : "détachée")} {Bounds.Width:0}×{Bounds.Height:0} : ")
            + string.Join(", ", _views.Values.Select(v => FormattableString.Invariant($"{v.Model.Kind} {v.Model.Product} {v.Bounds.Width:0}×{v.Bounds.Height:0}"))));
    }

    /// <summary>
    /// Empreinte de la forme du dispositif et de ses proportions, pour ne
    /// reconstruire la grille que lorsqu'elle change.
    /// </summary>
    private static string Signature(WindowLayout? layout)
        => layout == null ? "" : string.Join("|", layout.Columns.Select(c =>
            FormattableString.Invariant($"{c.Size:0.000}:") + string.Join(",", c.Panels.Select(p => p.IsRow
                ? FormattableString.Invariant($"[{string.Join("+", p.Row.Select(r => FormattableString.Invariant($"{r.Id}={r.Size:0.000}")))}]={p.Size:0.000}")
                : FormattableString.Invariant($"{p.Id}={p.Size:0.000}")))));

    /// <summary>
    /// Reconciles cached views with the host workspace first, then rebuilds the grid only if the
    /// layout signature changed.
    /// </summary>
    private void Sync()
    {
        var ws = _host.Workspace;
        ws.Windows.TryGetValue(_windowId, out var layout);
        // Les panneaux qui ne sont plus dans cette fenêtre sont libérés.
        foreach (var gone in _views.Keys
                     .Where(id => ws.Find(id)?.Window != _windowId).ToList())
        {
            _views[gone].Release();
            _views.Remove(gone);
            _signature = "";
        }
        // Les vues survivantes gardent leur identité ; les nouveaux
        // panneaux reçoivent une vue neuve.
        foreach (var panel in ws.PanelsIn(_windowId))
        {
            // A view is reused only when its panel kind is unchanged; otherwise it is replaced by
            // a view of the new kind.
            if (_views.TryGetValue(panel.Id, out var v) && v.Kind == panel.Kind) v.Update(panel);
            else
            {
                // A replaced view is released, and clearing the signature forces the new one into
                // the grid.
                if (v != null) { v.Release(); _signature = ""; }
                _views[panel.Id] = PanelView.Create(_host, panel);
            }
        }
        var signature = Signature(layout);
        // The Content check forces the first build even when both signatures are empty, as happens
        // for a window with no layout.
        if (signature == _signature && Content != null) return;
        _signature = signature;
        Rebuild(layout);
        // Background priority lets the layout pass run first, so SaySizes reads the real pixel
        // bounds.
        Avalonia.Threading.Dispatcher.UIThread.Post(SaySizes,
            Avalonia.Threading.DispatcherPriority.Background);
    }

    /// <summary>
    /// Builds a fresh Grid tree from the layout and reparents the cached views into it. It does not
    /// recreate the views.
    /// </summary>
    private void Rebuild(WindowLayout? layout)
    {
        // Les vues sont retirées de leur grille précédente avant d'être
        // remises là où le dispositif les place.
        foreach (var view in _views.Values)
            if (view.Parent is Panel oldLine) oldLine.Children.Remove(view);
        // With no layout or no columns, a hint text replaces the grid; the main window and a
        // detached one show different texts.
        if (layout == null || layout.Columns.Count == 0)
        {
            Content = new TextBlock
            {
                Text = _windowId == "main"
                    ? Lang.T("Aucun panneau. Utilisez le menu « + Ajouter ▾ » de la barre du haut.")
                    : Lang.T("Ce panneau a été rattaché à la fenêtre principale."),
                Foreground = Ui.Dim, HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
            };
            return;
        }
        // Column definitions alternate content and splitter: content at even indices, 8-pixel
        // splitters at odd ones. The Save methods rely on that order when they keep even indices
        // only.
        var root = new Grid { Margin = new Thickness(8, 8, 8, 0) };
        for (int c = 0; c < layout.Columns.Count; c++)
        {
            var column = layout.Columns[c];
            if (c > 0)
            {
                root.ColumnDefinitions.Add(new ColumnDefinition(8, GridUnitType.Pixel));
                var splitter = new GridSplitter
                {
                    ResizeDirection = GridResizeDirection.Columns,
                    Background = Brushes.Transparent,
                    MinWidth = 8, Width = 8,
                };
                // Count - 1 is the index of the definition just added, so each splitter and each
                // view lands in its own track.
                Grid.SetColumn(splitter, root.ColumnDefinitions.Count - 1);
                splitter.DragCompleted += (_, _) => SaveColumns(root);
                root.Children.Add(splitter);
            }
            // The stored proportion becomes a star weight. For example, sizes 1.5 and 0.5 give the
            // first column three quarters of the width left after splitters and margins.
            root.ColumnDefinitions.Add(new ColumnDefinition(column.Size, GridUnitType.Star)
            { MinWidth = 160 });
            var inner = new Grid();
            // Copies of the loop indices are captured so that each splitter's handler keeps its
            // own column and slot.
            int columnIndex = c;
            for (int r = 0; r < column.Panels.Count; r++)
            {
                if (r > 0)
                {
                    inner.RowDefinitions.Add(new RowDefinition(8, GridUnitType.Pixel));
                    var splitter = new GridSplitter
                    {
                        ResizeDirection = GridResizeDirection.Rows,
                        Background = Brushes.Transparent,
                        MinHeight = 8, Height = 8,
                    };
                    Grid.SetRow(splitter, inner.RowDefinitions.Count - 1);
                    splitter.DragCompleted += (_, _) => SavePanels(inner, columnIndex);
                    inner.Children.Add(splitter);
                }
                inner.RowDefinitions.Add(new RowDefinition(column.Panels[r].Size, GridUnitType.Star)
                { MinHeight = 80 });
                var slot = column.Panels[r];
                if (slot.IsRow)
                {
                    // Une rangée partage sa case : ses panneaux s'y rangent
                    // côte à côte, séparés par des poignées de redimensionnement.
                    var strip = new Grid();
                    int slotIndex = r;
                    for (int i = 0; i < slot.Row.Count; i++)
                    {
                        if (i > 0)
                        {
                            strip.ColumnDefinitions.Add(new ColumnDefinition(8, GridUnitType.Pixel));
                            var splitter = new GridSplitter
                            {
                                ResizeDirection = GridResizeDirection.Columns,
                                Background = Brushes.Transparent,
                                MinWidth = 8, Width = 8,
                            };
                            Grid.SetColumn(splitter, strip.ColumnDefinitions.Count - 1);
                            splitter.DragCompleted += (_, _) => SaveRow(strip, columnIndex, slotIndex);
                            strip.Children.Add(splitter);
                        }
                        strip.ColumnDefinitions.Add(new ColumnDefinition(slot.Row[i].Size, GridUnitType.Star)
                        { MinWidth = 160 });
                        // A row entry whose id has no cached view leaves its cell empty, and the
                        // stack slot below does the same.
                        if (slot.Row[i].Id is { } tight && _views.TryGetValue(tight, out var tightView))
                        {
                            Grid.SetColumn(tightView, strip.ColumnDefinitions.Count - 1);
                            strip.Children.Add(tightView);
                        }
                    }
                    Grid.SetRow(strip, inner.RowDefinitions.Count - 1);
                    inner.Children.Add(strip);
                }
                else if (slot.Id is { } id && _views.TryGetValue(id, out var view))
                {
                    Grid.SetRow(view, inner.RowDefinitions.Count - 1);
                    inner.Children.Add(view);
                }
            }
            Grid.SetColumn(inner, root.ColumnDefinitions.Count - 1);
            root.Children.Add(inner);
        }
        // The single hint border is moved out of the previous overlay before joining the new one,
        // and hidden until the next DragTo.
        _dropHint.IsVisible = false;
        if (_dropHint.Parent is Panel old) old.Children.Remove(_dropHint);
        var overlay = new Grid();
        overlay.Children.Add(root);
        overlay.Children.Add(_dropHint);
        Content = overlay;
    }

    /// <summary>
    /// Début du déplacement d'un panneau : il est estompé et la zone de
    /// dépôt prend la couleur d'accent.
    /// </summary>
    public void BeginDrag(string id)
    {
        _dragging = id;
        _drop = null;
        var accent = Rendering.Palette.AccentFill;
        // Alpha 56 of 255 gives a translucent fill in the accent colour, under an opaque accent
        // border.
        _dropHint.Background = new SolidColorBrush(Color.FromArgb(56, accent.Red, accent.Green, accent.Blue), 1);
        _dropHint.BorderBrush = Ui.Brush("@accent");
        if (_views.TryGetValue(id, out var view)) view.Opacity = 0.5;
    }

    /// <summary>
    /// Finds the panel under the pointer and the nearest of its four edges, and places the hint
    /// over that half of the panel.
    /// </summary>
    public void DragTo(Point at)
    {
        if (_dragging == null) return;
        _drop = null;
        _dropHint.IsVisible = false;
        foreach (var (id, view) in _views)
        {
            // The dragged panel cannot be its own target, and views not yet laid out have no
            // usable box.
            if (id == _dragging || view.Bounds.Width <= 0) continue;
            // Translates the view's origin into this control's coordinates so it can be compared
            // with the pointer point.
            var origin = view.TranslatePoint(new Point(0, 0), this);
            if (origin == null) continue;
            var box = new Rect(origin.Value, view.Bounds.Size);
            if (!box.Contains(at)) continue;
            // Distances are normalized to the box size. For a 400×200 box and a point at (300,
            // 50): left 0.75, right 0.25, top 0.25, bottom 0.75. MinBy keeps the first of the tied
            // minimums, so Right wins.
            double nearLeft = (at.X - box.X) / box.Width, nearTop = (at.Y - box.Y) / box.Height;
            var edge = new[] { (nearLeft, DropEdge.Left), (1 - nearLeft, DropEdge.Right),
                               (nearTop, DropEdge.Top), (1 - nearTop, DropEdge.Bottom) }
                .MinBy(c => c.Item1).Item2;
            var hint = edge switch
            {
                DropEdge.Left => new Rect(box.X, box.Y, box.Width / 2, box.Height),
                DropEdge.Right => new Rect(box.X + box.Width / 2, box.Y, box.Width / 2, box.Height),
                DropEdge.Top => new Rect(box.X, box.Y, box.Width, box.Height / 2),
                _ => new Rect(box.X, box.Y + box.Height / 2, box.Width, box.Height / 2),
            };
            // The hint is aligned top-left, so its margin acts as its position.
            _dropHint.Margin = new Thickness(hint.X, hint.Y, 0, 0);
            _dropHint.Width = hint.Width;
            _dropHint.Height = hint.Height;
            _dropHint.IsVisible = true;
            _drop = (id, edge);
            // The first view that contains the point wins; if none does, the hint stays hidden and
            // _drop stays null.
            return;
        }
    }

    /// <summary>
    /// Fin du déplacement : le nouveau dispositif est envoyé à l'hôte, et
    /// la grille se redessine d'après lui.
    /// </summary>
    public void Drop(Point at)
    {
        // The target is computed again at the release point, then copied, because CancelDrag
        // clears both fields.
        DragTo(at);
        var dragging = _dragging;
        var drop = _drop;
        CancelDrag();
        if (dragging != null && drop is { } d)
            _host.ChangeWorkspace(_host.Workspace.DropPanel(dragging, d.Id, d.Edge));
    }

    /// <summary>
    /// Restores the dragged view's opacity and clears all drag state; a release outside any panel
    /// ends up here with no change sent.
    /// </summary>
    public void CancelDrag()
    {
        if (_dragging != null && _views.TryGetValue(_dragging, out var view)) view.Opacity = 1;
        _dragging = null;
        _drop = null;
        _dropHint.IsVisible = false;
    }

    /// <summary>
    /// Un séparateur a bougé : les tailles de l'affichage, converties en
    /// proportions, sont renvoyées à l'hôte.
    /// </summary>
    private void SaveColumns(Grid root)
    {
        // Only even-index definitions are panel tracks; odd ones are the 8-pixel splitters.
        var widths = root.ColumnDefinitions.Where((_, i) => i % 2 == 0)
            .Select(c => c.ActualWidth).ToList();
        var workspace = _host.Workspace.ResizeColumns(_windowId, Scale(widths));
        // The signature is stored before notifying the host. A later Sync for this same layout
        // then finds no change and keeps the grid the user just resized instead of rebuilding it.
        _signature = Signature(workspace.Windows.GetValueOrDefault(_windowId));
        _host.ChangeWorkspace(workspace, false);
    }

    /// <summary>
    /// Same as SaveColumns, but for the stacked heights inside one column.
    /// </summary>
    private void SavePanels(Grid inner, int column)
    {
        var heights = inner.RowDefinitions.Where((_, i) => i % 2 == 0)
            .Select(r => r.ActualHeight).ToList();
        var workspace = _host.Workspace.ResizePanels(_windowId, column, Scale(heights));
        _signature = Signature(workspace.Windows.GetValueOrDefault(_windowId));
        _host.ChangeWorkspace(workspace, false);
    }

    /// <summary>Un séparateur dans une rangée : les tailles des panneaux côte à côte.</summary>
    private void SaveRow(Grid strip, int column, int slot)
    {
        // Same pattern for the side-by-side panels of one row slot, found by column and slot
        // index.
        var widths = strip.ColumnDefinitions.Where((_, i) => i % 2 == 0)
            .Select(c => c.ActualWidth).ToList();
        var workspace = _host.Workspace.ResizeRow(_windowId, column, slot, Scale(widths));
        _signature = Signature(workspace.Windows.GetValueOrDefault(_windowId));
        _host.ChangeWorkspace(workspace, false);
    }

    /// <summary>
    /// Convertit les pixels en proportions dont la moyenne vaut 1, sans
    /// descendre sous 0,06.
    /// </summary>
    private static List<double> Scale(List<double> pixels)
    {
        // Sizes are scaled so they sum to the count, which makes the mean 1. [300, 100] gives
        // [1.5, 0.5]. The floor of 1 on the total avoids dividing by zero, so all-zero input gives
        // 0.06 for each entry.
        double total = Math.Max(1, pixels.Sum());
        return pixels.Select(p => Math.Max(0.06, p / total * pixels.Count)).ToList();
    }
}
