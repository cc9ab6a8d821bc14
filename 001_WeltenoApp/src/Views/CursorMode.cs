namespace Welteno.App.Views;

/// <summary>Style of the chart cursor.</summary>
public enum CursorMode
{
    /// <summary>
    /// Crosshair cursor style.
    /// </summary>
    Cross,
    Dot,
    Arrow,
}
