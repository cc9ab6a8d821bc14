namespace Welteno.App.Rendering;

/// <summary>Where a plot's label stands.</summary>
public enum PlotLabelPlace
{
    /// <summary>
    /// Places the label after the plot.
    /// </summary>
    After,
    Before,
    LeftEdge,
}
