/*
 * Shows a time-and-sales list for one product. SetData filters the incoming trades by a minimum
 * size, caps the result at MaxRows and clamps the scroll offset; the mouse wheel scrolls in steps
 * of rows. Render copies the fields into locals and draws through a Skia draw op: a header row,
 * then only the rows inside the visible window, with buy or sell trades at or above the large size
 * given a tinted background. CounterText reports how many trades passed the filter out of the
 * total received.
 */
using System.Collections.Generic;
using System;
using System.Globalization;
using Avalonia;
using Avalonia.Input;
using Avalonia.Media;
using Welteno.Analytics.Engine;
using Welteno.App.Rendering;
using Welteno.Host;
using SkiaSharp;

namespace Welteno.App.Views;

/// <summary>Time and sales for one product: the most recent trades, bigger fills distinguished from the rest.</summary>
public sealed class TapeView : Avalonia.Controls.Control
{
    /// <summary>How many trades the list keeps on screen at most (most recent).</summary>
    public const int MaxRows = 400;
    /// <summary>
    /// The header band height; rows start below it, and the scroll range subtracts it from the
    /// control's height.
    /// </summary>
    private const float HeaderHeight = 18;

    private readonly DrawKit _kit = new();
    private UiTrade[] _rows = [];
    /// <summary>
    /// The number of trades passed to SetData before filtering, used by the counter and the
    /// empty-list message.
    /// </summary>
    private int _total;
    /// <summary>
    /// Defaults used until the first SetData call.
    /// </summary>
    private double _tick = 0.25;
    private double _scroll;
    private int _minSize = 1;
    private int _largeSize = 10;

    public TapeView()
    {
        ClipToBounds = true;
    }

    public TapeLook Look { get; set; } = new();

    /// <summary>The trades worth showing, most recent first: at most <paramref name="max"/>, all at once (no cap on bigger fills).</summary>
    public static UiTrade[] Filter(IReadOnlyList<UiTrade> tape, int minSize, int max = MaxRows)
    {
        var kept = new List<UiTrade>(Math.Min(max, tape.Count));
        foreach (var trade in tape)
        {
            if (trade.S >= minSize)
            {
                kept.Add(trade);
                if (kept.Count >= max)
                {
                    break;
                }
            }
        }
        return kept.ToArray();
    }

    public void SetData(UiTrade[] tape, double tick, int minSize, int largeSize)
    {
        _rows = Filter(tape, minSize, MaxRows);
        // The list may have shrunk, so the offset is clamped to rows × row height minus the
        // visible height: 100 rows of 16 px in a 418 px control (400 px below the header) allow at
        // most 1200.
        _scroll = Math.Clamp(_scroll, 0.0, Math.Max(0.0, _rows.Length * Look.RowHeight - (Bounds.Height - HeaderHeight)));
        _total = tape.Length;
        _tick = tick;
        _minSize = minSize;
        _largeSize = largeSize;
        InvalidateVisual();
    }

    /// <summary>
    /// With a filter above 1 the text reads "kept ≥ min sur total", where kept is capped at
    /// MaxRows.
    /// </summary>
    public string CounterText => _minSize <= 1 ? _total.ToString(CultureInfo.InvariantCulture) : Protocol.Lang.T($"{_rows.Length} ≥ {_minSize} sur {_total}");

    protected override void OnPointerWheelChanged(PointerWheelEventArgs e)
    {
        base.OnPointerWheelChanged(e);
        var max = Math.Max(0.0, _rows.Length * Look.RowHeight - (Bounds.Height - HeaderHeight));
        // A positive wheel delta lowers the offset, moving toward the top of the list; each notch
        // moves three rows.
        _scroll = Math.Clamp(_scroll - e.Delta.Y * Look.RowHeight * 3, 0.0, max);
        e.Handled = true;
        InvalidateVisual();
    }

    public override void Render(DrawingContext context)
    {
        using var scope = Protocol.UiTrace.Enter("TapeView.Render");
        if (Bounds.Width < 20 || Bounds.Height < 20)
        {
            return;
        }

        // Values are copied here so the Skia callback uses what was read during this Render, not
        // later field changes.
        var rows = _rows;
        var total = _total;
        var look = Look;
        var tick = _tick;
        var scroll = _scroll;
        var minSize = _minSize;
        var largeSize = _largeSize;
        var w = (float)Bounds.Width;
        var h = (float)Bounds.Height;
        context.Custom(new SkiaDrawOp(new Rect(Bounds.Size), (canvas, _) =>
        {
            var kit = _kit;
            canvas.Clear(Palette.Panel);
            kit.MonoFont.Size = look.FontSize;
            kit.SansFont.Size = 10;

            // The time column fits its longest content ("13:05" or "13:05:07.123").
            var timeWidth = look.ShowTime ? (look.ShowMillis ? 92f : 66f) + 4 : 0;
            // This reduces to w − 8, less 60 when the aggressor column is shown: for w = 300 with
            // that column, sizes end at 232 and the aggressor column starts at 236.
            var sizeRight = w - 8 - 50 - 4 - (look.ShowAggressor ? 60f : 0) + 4 + 50;
            var aggressorLeft = sizeRight + 4;
            if (look.ShowTime)
            {
                kit.Text(canvas, Protocol.Lang.T("Heure"), 8, 13, SKTextAlign.Left, kit.SansFont, Palette.Dim);
            }
            kit.Text(canvas, Protocol.Lang.T("Prix"), 8 + timeWidth, 13, SKTextAlign.Left, kit.SansFont, Palette.Dim);
            kit.Text(canvas, Protocol.Lang.T("Taille"), sizeRight, 13, SKTextAlign.Right, kit.SansFont, Palette.Dim);
            if (look.ShowAggressor)
            {
                kit.Text(canvas, Protocol.Lang.T("Agr."), aggressorLeft, 13, SKTextAlign.Left, kit.SansFont, Palette.Dim);
            }
            kit.Hairline(canvas, 0, 17, w, 17, Palette.Border);

            // The empty message tells apart no trades received yet from trades that all fell under
            // the size filter.
            if (rows.Length == 0)
            {
                kit.SansFont.Size = 12;
                kit.Text(canvas, total <= 0 ? Protocol.Lang.T("En attente de trades…") : Protocol.Lang.T($"Aucun trade ≥ {minSize} parmi les {total} derniers"), w / 2, h / 2, SKTextAlign.Center, kit.SansFont, Palette.Dim);

                return;
            }
            canvas.Save();
            // The clip keeps partly scrolled rows from drawing over the header.
            canvas.ClipRect(new SKRect(0, HeaderHeight, w, h), SKClipOperation.Intersect, antialias: false);
            var buy = Palette.Parse(look.BuyColor);
            var sell = Palette.Parse(look.SellColor);
            var buyDim = Palette.Lighten(buy, 0.6f);
            var sellDim = Palette.Lighten(sell, 0.6f);
            var rowH = look.RowHeight;
            var textY = rowH / 2f + look.FontSize * 0.36f;
            // Only visible rows are drawn: scroll 40 with 16 px rows gives first = 2, drawn at y =
            // 18 + 32 − 40 = 10, half hidden under the clip; the extra 2 rows cover partial rows
            // at both ends.
            var first = (int)Math.Max(0, scroll / rowH);
            var visible = (int)((h - HeaderHeight) / rowH) + 2;
            for (var i = first; i < Math.Min(rows.Length, first + visible); i++)
            {
                var t = rows[i];
                var y = HeaderHeight + (float)(i * rowH - scroll);
                // Text is tinted with lightened buy or sell colours; any other aggressor value
                // uses the plain text colour.
                var tone = t.A == "B" ? buyDim : t.A == "S" ? sellDim : Palette.Text;
                // The pattern binds as A is ("B" or "S"), so only buy or sell trades at or above
                // the large size get the full-width tint with alpha 56.
                if (t.S >= largeSize && t.A is "B" or "S")
                {
                    kit.Rect(canvas, 0, y, w, rowH, (t.A == "B" ? buy : sell).WithAlpha(56));
                }
                if (look.ShowTime)
                {
                    kit.Text(canvas, Format.Time(t.T, look.ShowMillis), 8, y + textY, SKTextAlign.Left, kit.MonoFont, Palette.Dim);
                }
                kit.Text(canvas, Format.Price(t.P, tick), 8 + timeWidth, y + textY, SKTextAlign.Left, kit.MonoFont, tone);
                kit.Text(canvas, kit.Number(t.S), sizeRight, y + textY, SKTextAlign.Right, kit.MonoFont, tone);
                if (look.ShowAggressor)
                {
                    kit.Text(canvas, (t.A == "B" ? Protocol.Lang.T("Achat") : t.A == "S" ? Protocol.Lang.T("Vente") : "—") + (t.I ? "*" : ""), aggressorLeft, y + textY, SKTextAlign.Left, kit.MonoFont, tone);
                }
            }
            // Pairs with the Save above and drops the row clip.
            canvas.Restore();
        }, "panneau"));
    }
}
