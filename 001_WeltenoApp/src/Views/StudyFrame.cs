using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Media;
using Welteno.Analytics.Engine;

namespace Welteno.App.Views;

/// <summary>
/// Snapshot of what the renderer redraws: a study, its definition and its computed values.
/// </summary>
public sealed record StudyFrame(Host.Study Study, Host.StudyDef Def, double[][] Values)
{
    /// <summary>The candle list these values line up with.</summary>
    public UiCandle[] Candles { get; init; }
}
