/*
 * Draws the trading overlays of the price chart: GEX strike walls and the GEX profile, the burn
 * projection levels with their corner panel, own round-trip fills, and working orders with their
 * labels and position zones. It also builds TPO levels. Each draw routine converts prices to
 * pixels through the frame's ChartGeometry and drops anything that falls outside the main pane.
 * They all share the mutable paints, font and path held in _kit and _path, so a routine that
 * changes font size or stroke width restores it afterwards. The TPO result is kept in
 * _tpoLevelsCache between calls.
 */
using System.Globalization;
using Welteno.Analytics.Engine;
using Welteno.App.Views;
using Welteno.Host;
using Welteno.MarketData;
using Welteno.Protocol;
using SkiaSharp;

namespace Welteno.App.Rendering;

public sealed partial class ChartRenderer
{
	// GEX walls: the underlyings' levels projected onto the traded price ladder.
	private void DrawGexStrikes(SKCanvas c, ChartFrame f, StudyFrame s, GexView gex)
	{
		ChartGeometry g = f.Geometry;
		// Scope 1 switches to open-interest mode. Strikes with no call or put open interest are
		// skipped, and Gex0 is used instead of Gex.
		bool oi = s.Study.Input("scope") == 1;
		bool left = s.Study.Input("labelSide") == 1;
		foreach (GexStrikeGrid grid in gex.Strikes ?? [])
		{
			// When a Linked list exists, a grid is skipped if no feed matches its underlying or
			// the study hides that feed. With no Linked list at all, strikes are drawn at their
			// raw value.
			GexLinked? feed = gex.Linked?.FirstOrDefault(l => l.Underlying == grid.Underlying);
			if (gex.Linked != null && (feed == null || !GexRules.LinkedShown(s.Study, feed.Product, feed.Underlying)))
			{ continue; }
			// A missing plot style still draws, in the fallback color. Only a plot that exists and
			// is marked not visible skips the grid.
			PlotStyle? plot = s.Study.Plots.GetValueOrDefault(grid.Underlying is "QQQ" or "SPY" ? "lkEtf" : "lkIndex");
			if (plot is { Visible: false })
			{ continue; }
			SKColor color = Palette.Parse(plot?.Color ?? "#38bdf8");
			var rows = new List<(float Y, double Price, double Value)>();
			foreach (GexStrikeRow row in grid.Rows)
			{
				if (oi && row.CallOi0 + row.PutOi0 <= 0)
				{ continue; }
				// Conversion may yield null, which drops the row.
				double? price = feed == null ? row.Strike : GexRules.Convert(feed, row.Strike);
				if (price is not { } p)
				{ continue; }
				float y = (float)g.PriceY(p);
				if (y < 0 || y > g.Main.Bottom)
				{ continue; }
				rows.Add((y, row.Strike, Math.Abs(oi ? row.Gex0 : row.Gex)));
			}
			if (rows.Count == 0)
			{ continue; }
			// Sorted by pixel y so the first and last rows span the visible range.
			rows.Sort((a, b) => a.Y.CompareTo(b.Y));
			// Step is the average pixel gap between visible rows. A single row gets
			// float.MaxValue, so every line is drawn and labelled.
			float step = rows.Count > 1 ? (rows[^1].Y - rows[0].Y) / (rows.Count - 1) : float.MaxValue;
			// Thins rows to about 3 px apart. For example, 11 rows over 20 px give step 2 and
			// every 2, so every second line is drawn. The Math.Max guards against a zero step when
			// all rows share one y.
			int every = step >= 3 ? 1 : (int)Math.Ceiling(3 / Math.Max(step, 0.01f));
			double max = rows.Max(r => r.Value);
			// Labels appear only when the thinned spacing leaves at least TipIndent between lines.
			bool text = step * every >= TipIndent;
			float was = _kit.SansFont.Size;
			// The shared font is set to size 9 for these labels and restored after each grid.
			_kit.SansFont.Size = 9;
			for (int i = 0; i < rows.Count; i += every)
			{
				var (y, price, value) = rows[i];
				// Alpha runs from 28 for a zero value up to 138 for the grid's largest value.
				_kit.Line.Color = color.WithAlpha((byte)(28 + 110 * (max > 0 ? value / max : 0)));
				_kit.Line.StrokeWidth = 1;
				c.DrawLine(0, y, g.PlotWidth, y, _kit.Line);
				if (text)
				{
					// The label shows the underlying's own strike, not the converted price.
					// labelSide 1 right-aligns it at the right edge.
					_kit.Text(c, grid.Underlying + " " + price.ToString("0.##", CultureInfo.InvariantCulture),
						left ? g.PlotWidth - 4 : 6, y - 2, left ? SKTextAlign.Right : SKTextAlign.Left,
						_kit.SansFont, color.WithAlpha(170));
				}
			}
			_kit.SansFont.Size = was;
		}
	}

	// GEX profile: dealer γ by price.
	private void DrawGexProfile(SKCanvas c, ChartFrame f, StudyFrame s, GexProfile profile)
	{
		ChartGeometry g = f.Geometry;
		var rows = profile.Rows.OrderBy(r => r.Price).ToList();
		// Uses the smallest positive gap between adjacent prices, or the tick when there are fewer
		// than two distinct prices.
		double step = rows.Zip(rows.Skip(1), (a, b) => b.Price - a.Price)
			.Where(d => d > 0).DefaultIfEmpty(f.Tick).Min();
		// Bar height is one step in pixels minus 1, at least 1.
		float thickness = Math.Max(1, (float)Math.Abs(g.PriceY(0) - g.PriceY(step)) - 1);
		// One maximum over both open interest and volume, so both bars share a scale.
		double max = rows.Max(r => Math.Max(Math.Abs(r.Oi), Math.Abs(r.Vol)));
		if (max <= 0)
		{ return; }
		// The profileWidth percent is clamped to 5–65. For example, 40 on a 1000 px plot allows
		// bars up to 400 px.
		float width = g.PlotWidth * (float)Math.Clamp(s.Study.Input("profileWidth"), 5, 65) / 100f;
		SKColor pos = Swatch(s, "profilePos", "#199e70");
		SKColor neg = Swatch(s, "profileNeg", "#e66767");
		bool right = s.Study.Input("profileSide") == 1;
		// The percent is mapped to a byte alpha, so 50 gives 127.
		byte oiAlpha = (byte)(Math.Clamp(s.Study.Input("profileOi"), 5, 100) * 2.55);
		byte volAlpha = (byte)(Math.Clamp(s.Study.Input("profileVol"), 5, 100) * 2.55);
		foreach (GexStrike row in rows)
		{
			float y = (float)g.PriceY(row.Price);
			// Rows up to one bar height beyond the pane are still drawn, so edge bars are clipped
			// rather than lost.
			if (y < -thickness || y > g.Main.Bottom + thickness)
			{ continue; }
			float ow = (float)(Math.Abs(row.Oi) / max) * width;
			float vw = (float)(Math.Abs(row.Vol) / max) * width;
			// profileSide 1 anchors bars at the left edge. Otherwise they grow leftward from the
			// right edge. Color follows the sign.
			_kit.Rect(c, right ? 0 : g.PlotWidth - ow, y - thickness / 2, ow, thickness,
				(row.Oi >= 0 ? pos : neg).WithAlpha(oiAlpha));
			// The volume bar is a thinner sliver, 35% of the height, drawn over the open-interest
			// bar.
			float sliver = Math.Max(1, thickness * 0.35f);
			_kit.Rect(c, right ? 0 : g.PlotWidth - vw, y - sliver / 2, vw, sliver,
				(row.Vol >= 0 ? pos : neg).WithAlpha(volAlpha));
		}
	}

	// The martingale's projection — both price lines extended, with adjustments.
	private void DrawBurnLine(SKCanvas c, ChartFrame f, StudyFrame s)
	{
		// Nothing is drawn unless a burn result exists for this study's id.
		if (f.Burn.GetValueOrDefault(s.Study.Id) is not { } burn)
		{ return; }
		ChartGeometry g = f.Geometry;
		// Each level is optional; a null price is silently skipped.
		void hairline(double? price, string plot, string label)
		{
			if (price is not { } p)
			{ return; }
			// A level is drawn across the plot, its label at the left, while it is in view.
			float y = (float)g.PriceY(p);
			if (y < 0 || y > g.Main.Bottom)
			{ return; }
			PlotStyle style = s.Study.Plots[plot];
			_kit.Dashed.Color = Palette.Parse(style.Color).WithAlpha(120);
			_kit.Dashed.StrokeWidth = style.Width;
			c.DrawLine(0, y, g.PlotWidth, y, _kit.Dashed);
			_kit.Text(c, label, 2, y - 4, SKTextAlign.Left, _kit.SansFont, Palette.Parse(style.Color).WithAlpha(200));
		}
		hairline(burn.Line, "line", Lang.T("CRAMAGE"));
		hairline(burn.Alert, "alert", Lang.T("alerte"));
		hairline(burn.Preview, "preview", Lang.T("après renfort"));
		// Both flat levels share the "flat" plot style.
		hairline(burn.FlatLong, "flat", Lang.T("si long ici"));
		hairline(burn.FlatShort, "flat", Lang.T("si short ici"));
		// A fish sign lays its levels on the session's last candles — out of view while you step
		// back, which people missed; a widget in the corner never is.
		_kit.Dashed.PathEffect = _dashDefault;
		_kit.Dashed.StrokeWidth = 1;
		int step = f.Look.FontSize + 4;
		// The panel stacks upward from the pane bottom, one step per line. With font size 12, step
		// is 16, so three lines start 54 px above the bottom.
		float top = g.Main.Bottom - 6 - burn.Text.Count * step;
		// The widest measured line plus 10 px padding, capped at plot width minus 8.
		float wide = burn.Text.Max(t => _kit.SansFont.MeasureText(t)) + 10;
		_kit.Rect(c, 4, top - 4, Math.Min(wide, g.PlotWidth - 8), burn.Text.Count * step + 6,
			Palette.Panel.WithAlpha(210));
		for (int i = 0; i < burn.Text.Count; i++)
		{
			// The first line is dimmed. The others take the line plot's color when Danger is set,
			// otherwise normal text color.
			_kit.Text(c, burn.Text[i], 9, top + (i + 1) * step - 4,
				SKTextAlign.Left, _kit.SansFont,
				i == 0 ? Palette.Dim
					: burn.Danger ? Palette.Parse(s.Study.Plots["line"].Color) : Palette.Text);
		}
	}

	// Own fills — where I entered, where and how it ended, and the link between the two.
	private void DrawTrades(SKCanvas c, ChartFrame f)
	{
		ChartGeometry g = f.Geometry;
		ChartLook look = f.Look;
		if (!look.TradeMarks && !look.TradeLinks)
		{ return; }

		// The opacity percent becomes a byte, so 50 gives 127. Win and loss link colors stay
		// opaque.
		byte alpha = (byte)(look.TradeMarkOpacity * 255 / 100);
		SKColor buy = Palette.Parse(look.TradeBuyColor).WithAlpha(alpha);
		SKColor sell = Palette.Parse(look.TradeSellColor).WithAlpha(alpha);
		SKColor win = Palette.Parse(look.TradeWinColor);
		SKColor loss = Palette.Parse(look.TradeLossColor);
		float size = look.TradeMarkSize;

		void Mark(double px, double py, bool up)
		{
			if (!look.TradeMarks)
			{ return; }
			float x = (float)px, y = (float)py;
			float sign = up ? 1 : -1;   // the level stays on the bar; the shape points away
			_kit.Round.Color = up ? buy : sell;
			// The shared path is cleared before each shape.
			_path.Reset();
			switch (look.TradeMarkShape)
			{
				// The circle is drawn directly and returns, skipping the path close.
				case "circle":
					c.DrawCircle(x, y, size, _kit.Round);
					return;
				case "diamond":
					_path.MoveTo(x, y - size * 1.3f);
					_path.LineTo(x + size, y);
					_path.LineTo(x, y + size * 1.3f);
					_path.LineTo(x - size, y);
					break;
				case "arrow":
					// For size 6, the head reaches 9.2 px from the level and the stem ends at 17.6
					// px, with a stem 4 px wide.
					float tip = y + sign * (2 + size * 1.2f), far = y + sign * (2 + size * 2.6f);
					float stemW = size / 3;
					_path.MoveTo(x, y + sign * 2);
					_path.LineTo(x - size, tip);
					_path.LineTo(x - stemW, tip);
					_path.LineTo(x - stemW, far);
					_path.LineTo(x + stemW, far);
					_path.LineTo(x + stemW, tip);
					_path.LineTo(x + size, tip);
					break;
				default:       // triangle
					// The apex sits 2 px off the level, and the base lies size × 1.6 further away.
					_path.MoveTo(x, y + sign * 2);
					_path.LineTo(x - size, y + sign * (2 + size * 1.6f));
					_path.LineTo(x + size, y + sign * (2 + size * 1.6f));
					break;
			}
			_path.Close();
			c.DrawPath(_path, _kit.Round);
		}

		// The stroke width is saved because link widths overwrite the shared dashed paint.
		float was = _kit.Dashed.StrokeWidth;
		foreach (Welteno.MarketData.Trading.RoundTrip trip in f.Trades)
		{
			// A null x means no mark at that end, and then no link is drawn.
			double? ex = g.CandleXAt(trip.EntryAt.ToUnixTimeSeconds());
			double ey = g.PriceY(trip.EntryPrice);
			if (ex != null)
			{ Mark(ex.Value, ey, trip.Long); }

			if (trip.ExitAt is { } at && trip.ExitPrice is { } atPrice)
			{
				double? xx = g.CandleXAt(at.ToUnixTimeSeconds());
				double xPrice = g.PriceY(atPrice);
				// The exit is marked with the opposite direction, so it points and colors opposite
				// to its entry.
				if (xx != null)
				{ Mark(xx.Value, xPrice, !trip.Long); }
				// The link joins entry and exit and is colored by whether the trip won.
				if (look.TradeLinks && ex != null && xx != null)
				{
					_kit.Dashed.Color = trip.Win ? win : loss;
					_kit.Dashed.StrokeWidth = (float)look.TradeLinkWidth;
					c.DrawLine((float)ex.Value, (float)ey, (float)xx.Value, (float)xPrice, _kit.Dashed);
				}
			}
		}
		_kit.Dashed.StrokeWidth = was;
	}

	// The managed SL/TP pair and the working-order pills.
	private void DrawOrders(SKCanvas c, ChartFrame f)
	{
		ChartGeometry g = f.Geometry;
		foreach (ExitButtons buttons in f.Exits)
		{
			float y = (float)g.PriceY(buttons.Price);
			if (y >= 0 && y <= g.Main.Bottom)
			{ ExitButtons.Draw(c, _kit, buttons, g.PlotWidth, y, f.Look.OrderLabelsLeft); }
		}
		// While an order is dragged, a dashed line marks the drop price, colored like the order
		// whose Basket matches the drag source. Nothing is drawn if no such order exists.
		if (f.OrderDrag is { } drag)
		{
			float dragY = (float)g.PriceY(drag.Price);
			if (dragY >= 0 && dragY <= g.Main.Bottom
				&& f.Orders.FirstOrDefault(o => o.Basket == drag.SourceId) is { } source)
			{
				_kit.Dashed.Color = Palette.Parse(source.Color).WithAlpha(150);
				c.DrawLine(0, dragY, g.PlotWidth, dragY, _kit.Dashed);
				_kit.Text(c, OrderLine.StillActive, 4, dragY - 3, SKTextAlign.Left,
					_kit.SansFont, Palette.Parse(source.Color));
			}
		}

		double? rr = null;
		if (f.Position is (_, var book))
		{
			OrderLine? target = f.Orders.FirstOrDefault(o => o.Role == "TP");
			OrderLine? stop = f.Orders.FirstOrDefault(o => o.Role == "SL");
			// Reward-to-risk is the TP distance over the SL distance from the book price. For
			// example, book 100, TP 106 and SL 98 give 3. A zero stop distance leaves it null.
			if (target != null && stop != null && Math.Abs(stop.Price - book) > 0)
			{ rr = Math.Abs(target.Price - book) / Math.Abs(stop.Price - book); }
			if (f.Look.PositionZones)    // between the break-even and the putative price
			{
				float breakEven = (float)g.PriceY(book);
				byte fill = (byte)Math.Clamp(f.Look.PositionZoneOpacity * 2.55, 0, 255);
				Zone(target, f.Look.PositionGainColor);
				Zone(stop, f.Look.PositionLossColor);
				void Zone(OrderLine? leg, string color)
				{
					if (leg == null)
					{ return; }
					float y = (float)g.PriceY(leg.Price);
					// The zone spans from break-even to the leg's price, whichever is higher on
					// screen.
					_kit.Rect(c, 0, Math.Min(breakEven, y), g.PlotWidth, Math.Abs(breakEven - y),
						Palette.Parse(color).WithAlpha(fill));
				}
			}
		}

		foreach (OrderLine line in f.Orders)
		{
			float y = (float)g.PriceY(line.Price);
			if (y < 0 || y > g.Main.Bottom)
			{ continue; }
			SKColor color = Palette.Parse(line.Color);
			// The dragged basket's line gets a highlight band and its price in the label.
			bool mine = f.OrderDrag is { } d && d.SourceId == line.Basket;
			if (mine)    // what this mouse is moving is shown where it will land
			{
				_kit.Rect(c, 0, y - 1.5f, g.PlotWidth, 3, color.WithAlpha(90));
				_kit.Fill.Color = color.WithAlpha(28);
				c.DrawRect(new SKRect(0, y - 9, g.PlotWidth, y + 9), _kit.Fill);
			}
			// Roles ending in "?" are drawn dashed; this leaves _dash on the shared paint.
			if (line.Role is "SL?" or "TP?")
			{
				_kit.Dashed.Color = color;
				_kit.Dashed.StrokeWidth = 1;
				_kit.Dashed.PathEffect = _dash;
				c.DrawLine(0, y, g.PlotWidth, y, _kit.Dashed);
			}
			else
			{ _kit.Hairline(c, 0, y, g.PlotWidth, y, color); }
			string text = mine ? line.Label + "  " + Format.Price(line.Price, f.Tick) : line.Label;
			if (line.Role == "POS" && f.Look.ShowRiskReward && rr is { } reward)
			{ text += $"  RR 1:{reward:0.0}"; }
			// SL and TP pills append the profit or loss at that price. This is skipped without a
			// positive point value.
			if (line.Role is "SL" or "TP" && f.Position is { } position && f.PointValue > 0)
			{ text += "  " + TradeBar.Money(OrderLine.ExitPnl(line.Price, position.Item2, position.Item1, line.Quantity, f.PointValue)); }
			float w = _kit.SansFont.MeasureText(text) + 8;
			float h = f.Look.FontSize + 5;
			// Room for the cancel cross is reserved at the right.
			float right = g.PlotWidth - 2 - (line.HasCross ? 18 : 0);
			float left = f.Look.OrderLabelsLeft ? 2.0f : right - w;
			_kit.Rect(c, left, y - h / 2, w, h, color);
			_kit.Text(c, text, left + 4, y + f.Look.FontSize * 0.36f,
				SKTextAlign.Left, _kit.SansFont, SKColors.White);
			// The cross is hidden on the line being dragged.
			if (line.HasCross && !mine)
			{ OrderLine.DrawCross(c, _kit, color, g.PlotWidth, y, h); }
			AxisTag(c, f, Format.Price(line.Price, f.Tick), y, color);
		}
	}

	// The TPO profile, cached per candle set, range, period and tick.
	private UiProfileLevel[] TpoLevels(ChartFrame f, long from, long to)
	{
		// The period in seconds is the TPO minutes, but never shorter than the candle timeframe or
		// 1. For example, 30 minutes on 5-minute candles gives 1800.
		long period = Math.Max(Math.Max(1, f.Geometry.Timeframe), (long)f.Look.TpoPeriodMinutes * 60);
		// The cache is keyed on the candle list instance, not its contents, plus range, period and
		// tick.
		if (_tpoLevelsCache is (var cachedCandles, var cachedFrom, var cachedTo, var cachedPeriod, var cachedTick, var cachedLevels)
			&& ReferenceEquals(cachedCandles, f.Candles)
			&& cachedFrom == from && cachedTo == to && cachedPeriod == period && cachedTick == f.Tick)
		{ return cachedLevels; }
		var letters = new Dictionary<long, HashSet<long>>();
		foreach (UiCandle candle in f.Candles)
		{
			// The range is inclusive at both ends.
			if (candle.Time < from || candle.Time > to)
			{ continue; }
			// Candles in the same period bucket share one index, hence one letter.
			long periodIndex = candle.Time / period;
			long loTick = TickMath.ToTicks(candle.Low, f.Tick), hiTick = TickMath.ToTicks(candle.High, f.Tick);
			// Every tick from low to high inclusive is touched by the candle.
			for (long t = loTick; t <= hiTick; t++)
			{
				if (!letters.TryGetValue(t, out HashSet<long>? set))
				{ letters[t] = set = []; }
				// one letter per period, whatever the interval
				set.Add(periodIndex);
			}
		}
		// Ascending by price. Each level is its tick index times the tick, and its count is the
		// number of distinct periods that touched it.
		UiProfileLevel[] levels = letters.OrderBy(r => r.Key)
			.Select(r => new UiProfileLevel(r.Key * f.Tick, r.Value.Count, 0, 0)).ToArray();
		_tpoLevelsCache = (f.Candles, from, to, period, f.Tick, levels);
		return levels;
	}
}
