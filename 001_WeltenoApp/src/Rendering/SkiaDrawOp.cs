using System;
using System.Threading;
using Avalonia;
using Avalonia.Media;
using Avalonia.OpenGL;
using Avalonia.Rendering.SceneGraph;
using Avalonia.Skia;
using SkiaSharp;

namespace Welteno.App.Rendering;

/// <summary>
/// Draws a SkiaSharp panel directly on Avalonia's render surface, handing the
/// draw callback the canvas and the GPU context when there is one.
/// </summary>
public sealed class SkiaDrawOp : ICustomDrawOperation
{
    // Raised when a panel's draw throws, and once with the description of the GPU in use.
    public static event Action<string, Size, Exception>? Failed;
    public static event Action<string>? GpuSeen;

    private Rect _bounds;
    private readonly Action<SKCanvas, GRContext?> _draw;
    private readonly string _name;
    private readonly DrawMemo? _memo;
    public SkiaDrawOp(Rect bounds, Action<SKCanvas, GRContext?> draw, string name = "panneau", DrawMemo? memo = null)
    { _bounds = bounds; _draw = draw; _name = name; _memo = memo; }

    // The graphics adapter is reported once, on the first GPU-backed render.
    private static int _gpuSaid;
    private static void SayGpu(ISkiaSharpApiLease lease)
    {
        // The exchange lets exactly one caller through, even across render threads; CPU-only
        // renders never report.
        if (lease.GrContext is null || Interlocked.Exchange(ref _gpuSaid, 1) != 0) return;
        try
        {
            using var api = lease.TryLeasePlatformGraphicsApi();
            // The flag is already set, so with no subscriber at this point the adapter is never
            // reported later.
            if (GpuSeen is null) return;
            GpuSeen(api?.Context is IGlContext gl
                ? $"{gl.GlInterface.Vendor} · {gl.GlInterface.Renderer} · {gl.GlInterface.Version}"
                : api?.Context.GetType().Name ?? "non lue");
        }
        catch (Exception ex) { GpuSeen?.Invoke("non lue (" + ex.GetType().Name + ")"); }
    }

    public Rect Bounds => _bounds;

    public bool HitTest(Point p) => _bounds.Contains(p);
    /// <summary>
    /// Always returning false keeps Avalonia from treating two frames as equal and skipping the
    /// render.
    /// </summary>
    public bool Equals(ICustomDrawOperation? other) => false;
    public void Dispose() { }

    public void Render(ImmediateDrawingContext context)
    {
        var feature = context.TryGetFeature<ISkiaSharpApiLeaseFeature>();
        if (feature is null) return;

        using var lease = feature.Lease();
        SayGpu(lease);
        var canvas = lease.SkCanvas;
        var save = canvas.Save();
        // The clip is in local coordinates starting at 0,0, so a panel cannot paint outside its
        // own bounds.
        canvas.ClipRect(new SKRect(0, 0, (float)_bounds.Width, (float)_bounds.Height), SKClipOperation.Intersect, false);
        try
        {
            // SkiaDrawOp passes itself as the memo owner, so each new operation records again and
            // only the same instance replays.
            if (_memo is null) _draw(canvas, lease.GrContext);
            else _memo.Play(canvas, this, new SKRect(0, 0, (float)_bounds.Width, (float)_bounds.Height),
                c => _draw(c, lease.GrContext));
        }
        catch (Exception ex) when (ex is not OutOfMemoryException)
        {
            Failed?.Invoke(_name, _bounds.Size, ex);
        }
        finally
        {
            // Restoring to the saved count also undoes any save left unbalanced by a draw that
            // threw.
            canvas.RestoreToCount(save);
        }
    }
}
