using System;
using System.Collections.Generic;
using Welteno.Analytics.Engine;
using Welteno.App.Views;
using Welteno.Host;
using SkiaSharp;

namespace Welteno.App.Rendering;

// The values the drawing steps of ChartRenderer.Levels.cs read, handed over by reference.
public sealed partial class ChartRenderer
{
    /// <summary>A drawing being painted: canvas, frame, geometry and the drawing itself.</summary>
    public struct DrawingPaint { public SKCanvas c; public ChartFrame f; public ChartGeometry g; public Drawing s; }

    /// <summary>The box of a drawing, in pixels.</summary>
    public struct DrawingBox { public SKRect box; }

    /// <summary>The quantity a position drawing counts its money with.</summary>
    public struct PositionQuantity { public double qty; }

    /// <summary>Anchor candles: which anchor (0 midnight, 1 15:30, 2 Monday), the geometry and the Paris zone.</summary>
    public struct AnchorCandles { public int anchor; public ChartGeometry g; public TimeZoneInfo paris; }

    /// <summary>A session run being shaded: canvas, geometry, study, half a candle's width and the fill alpha.</summary>
    public struct ShadedRun { public SKCanvas c; public ChartGeometry g; public StudyFrame s; public float half; public byte alpha; }

    /// <summary>The session name of a run.</summary>
    public struct RunLabel { public string name; }

    /// <summary>The run in progress: its first candle, its high and low, colour and line style.</summary>
    public struct RunState { public int? runStart; public double high; public double low; public SKColor color; public PlotStyle style; }

    /// <summary>Level lines of a study: canvas, frame, geometry.</summary>
    public struct LevelLines { public SKCanvas c; public ChartFrame f; public ChartGeometry g; }

    /// <summary>The session profiles of a chart and their levels, with the look they are drawn in.</summary>
    public struct ProfileSet
    {
        public SKCanvas c; public ChartFrame f; public ChartGeometry g; public ChartLook look; public bool hasRight;
        public IReadOnlyList<(long From, long To, UiProfile Profile)> profiles;
        public IReadOnlyList<(double? Poc, double? High, double? Low)> levels;
    }

    /// <summary>The index of the session profile being drawn.</summary>
    public struct ProfileIndex { public int k; }

    /// <summary>One profile being drawn: its rows, its options, its tone and where its lines end.</summary>
    public struct ProfileBars { public UiProfile profile; public UiProfileLevel[] rows; public ProfileOptions own; public SKColor tone; public float lineTo; }

    /// <summary>Session levels of a study: canvas, geometry, study, the visible span and the session start.</summary>
    public struct StudyLevels { public SKCanvas c; public ChartGeometry g; public StudyFrame s; public float x0; public float x1; public float sessionX; }

    /// <summary>Past session levels: canvas, frame, geometry, study, the mode and the sessions watched for a touch.</summary>
    public struct PastSessionLevels
    {
        public SKCanvas c; public ChartFrame f; public ChartGeometry g; public StudyFrame s; public int mode;
        public IReadOnlyList<(long From, long To, UiProfile Profile)> watched;
    }

    /// <summary>A profile's labels: canvas, frame, geometry, its area and options.</summary>
    public struct ProfileLabels { public SKCanvas c; public ChartFrame f; public ChartGeometry g; public SKRect area; public ProfileOptions o; }

    /// <summary>Where a profile row stands: in the value area, on the POC.</summary>
    public struct RowPlace { public bool inVa; public bool isPoc; }
}
