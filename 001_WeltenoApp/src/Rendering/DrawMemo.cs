using System;
using SkiaSharp;

namespace Welteno.App.Rendering;

/// <summary>
/// Records a SkiaSharp draw once as a picture and plays it back while the owner
/// stays the same, so an unchanged frame is not drawn again.
/// </summary>
public sealed class DrawMemo
{
    private readonly object _gate = new();
    private object? _owner;
    private SKPicture? _picture;

    /// <summary>Number of recordings made.</summary>
    public int Recorded { get; private set; }

    public void Play(SKCanvas canvas, object owner, SKRect bounds, Action<SKCanvas> draw)
    {
        // The lock makes recording and playback one step, so a concurrent Play never draws a
        // half-replaced picture.
        lock (_gate)
        {
            // The memo is keyed by reference identity alone, so a new owner object is needed to
            // force a fresh recording.
            if (!ReferenceEquals(_owner, owner) || _picture == null)
            {
                // a new owner means new content: record again
                _picture?.Dispose();
                _picture = null;
                _owner = owner;
                using var recorder = new SKPictureRecorder();
                try { draw(recorder.BeginRecording(bounds)); }
                finally { _picture = recorder.EndRecording(); }
                Recorded++;
            }
            // With no change, only the recorded picture is replayed and draw is not called.
            canvas.DrawPicture(_picture);
        }
    }
}
