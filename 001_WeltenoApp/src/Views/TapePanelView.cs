/*
 * Shows the trade tape for the panel's product, with two number boxes that set the smallest trade
 * shown and the size from which trades are highlighted. Each edit writes a new copy of the panel
 * record into the host workspace. OnPanelUpdated copies the saved values back into the boxes and
 * the tape look. Refresh reads the product state from the store and passes it to the tape together
 * with both thresholds.
 */
using Avalonia.Controls;
using Welteno.Host;
using Welteno.Protocol;

namespace Welteno.App.Views;

/// <summary>Affiche les transactions au fil du temps, avec des filtres pour n'afficher que les plus grosses.</summary>
public sealed class TapePanelView : PanelView
{
    private TapePanel Tape => (TapePanel)Model;
    private readonly TapeView _tape = new();
    private readonly NumericBox _min;
    private readonly NumericBox _large;
    private readonly TextBlock _counter = Ui.Label("", Ui.Dim);

    public TapePanelView(HostController host, TapePanel panel) : base(host, panel)
    {
        // The callback uses the Tape property when it runs, not the constructor's panel, so an
        // earlier edit to LargeSize is kept when MinSize changes. Both boxes accept 1 to 10000.
        _min = new NumericBox(1, 10000, panel.MinSize, v => host.ChangeWorkspace(host.Workspace.UpdatePanel(Tape with { MinSize = v })));
        _large = new NumericBox(1, 10000, panel.LargeSize, v => host.ChangeWorkspace(host.Workspace.UpdatePanel(Tape with { LargeSize = v })));
        ToolTip.SetTip(_min, Lang.T("Filtre : les trades plus petits sont masqués (1 = tous)"));
        ToolTip.SetTip(_large, Lang.T("Surlignage des trades à partir de cette taille"));
        ToolTip.SetTip(_counter, Lang.T("Trades affichés / trades conservés"));
        foreach (var c in new Control[] { Ui.Label(Lang.T("min ≥"), Ui.Dim), _min, Ui.Label(Lang.T("gros ≥"), Ui.Dim), _large, _counter })
            Controls.Children.Add(c);

        SetBody(_tape);
    }

    protected override void OnPanelUpdated()
    {
        _tape.Look = Tape.Look;
        _min.SetValue(Tape.MinSize);
        _large.SetValue(Tape.LargeSize);
    }

    protected override void Refresh()
    {
        UiTrace.Mark($"TapePanelView.Refresh {Model.Product}");
        var state = Host.Store.Product(Model.Product);
        SetContract(state.Contract);
        _tape.SetData(state.Tape, state.TickSize, Tape.MinSize, Tape.LargeSize);
        // Read after SetData, so the counter matches the data that was just filtered.
        _counter.Text = _tape.CounterText;
    }
}
