/*
 * Turns candles into buy and sell marker series by looking for a price/CVD divergence across four
 * brick sizes. Compute walks the candles in order, turns each close into a whole number of ticks
 * and passes it with the CVD to every Engine. Each Engine builds range bricks and smooths the
 * brick high, low and close of price and of CVD through a Domain, which reduces them to a -1/0/1
 * state. Consensus merges the four engines into one direction, and a marker is written only on the
 * candle where that direction changes.
 */
namespace Welteno.Host;

using Welteno.Analytics;
using Welteno.Analytics.Engine;

/// <summary>
/// Price/CVD Avegete engine. Each brick size tracks price and CVD trends;
/// a signal is given when all sizes agree and price and CVD point opposite ways.
/// </summary>
public static class AvegeteSignals
{
    /// <summary>
    /// Returns [buy, sell], each as long as c and NaN except where a signal fires; buy marks sit at
    /// the candle low and sell marks at the high.
    /// </summary>
    public static double[][] Compute(UiCandle[] c, Func<string, double> i)
    {
        int n = c.Length; var buy = new double[n]; var sell = new double[n];
        Array.Fill(buy, double.NaN); Array.Fill(sell, double.NaN);
        if (n == 0) return [buy, sell];
        // Brick sizes below are counted in ticks, so closes are divided by the tick size; with
        // tick 0.25, a close of 5000.50 becomes 20002.
        double tick = Studies.Auto(i, "tick", "ui.productTick", .25);
        // Each pair is (reversal ticks, probe ticks), and every probe is half its reversal size.
        var engines = new[] { new Engine(12, 6), new Engine(30, 15), new Engine(70, 35), new Engine(120, 60) };
        int previousConsensus = 0; double previousCvd = 0; DateOnly? currentSession = null; int previousTick = 0;
        for (int k = 0; k < n; k++)
        {
            var session = SessionCalendar.SessionDate(DateTimeOffset.FromUnixTimeSeconds(c[k].Time));
            int tickIndex = (int)Math.Round(c[k].Close / tick);
            // At a session change every engine closes its forming brick with the previous
            // session's last tick and CVD, and the CVD baseline restarts at zero. On the first
            // candle no engine is active yet, so the zero arguments have no effect.
            if (currentSession != session)
            {
                foreach (var e in engines) e.Finish(previousTick, previousCvd);
                currentSession = session;
                previousCvd = 0;
            }
            double cvd = c[k].Cvd;
            foreach (var e in engines) e.Tick(tickIndex, previousCvd, cvd);
            previousCvd = cvd; previousTick = tickIndex;
            int consensus = Consensus(engines);
            // Only transitions are marked. A change to 0 writes nothing but still updates
            // previousConsensus, so leaving a direction and re-entering it fires a second marker.
            if (consensus != previousConsensus)
            {
                previousConsensus = consensus;
                if (consensus > 0) buy[k] = c[k].Low;
                else if (consensus < 0) sell[k] = c[k].High;
            }
        }
        return [buy, sell];
    }
    /// <summary>
    /// All engines must be ready, with nonzero CVD and price states that match across engines, and
    /// CVD must oppose price. For example, CVD 1 and price -1 on all four gives 1 (buy); any
    /// disagreement, zero state or agreement between price and CVD gives 0.
    /// </summary>
    private static int Consensus(Engine[] engines)
    {
        int domain = 0, price = 0;
        for (int i = 0; i < engines.Length; i++)
        {
            var engine = engines[i];
            if (!engine.Ready || engine.CvdState == 0 || engine.PriceState == 0) return 0;
            if (i == 0) { domain = engine.CvdState; price = engine.PriceState; }
            else if (engine.CvdState != domain || engine.PriceState != price) return 0;
        }
        return domain == -price ? domain : 0;
    }
    /// <summary>
    /// An EMA whose step is scaled by the absolute Chande momentum of the last cmoLength changes.
    /// With emaLength 3, alpha is 0.5; window gains of 3 and losses of 1 give a cmo of 0.5, so the
    /// line moves a quarter of the way toward the source.
    /// </summary>
    private sealed class Vidya(int emaLength, int cmoLength)
    {
        private readonly double _alpha = 2.0 / (emaLength + 1); private readonly Queue<double> _gains = [], _losses = []; private bool _init;
        private double _value, _previous, _gainSum, _lossSum;
        public double Preview(double source)
        {
            if (!_init) return source;
            double change = source - _previous, gainSum = _gainSum + Math.Max(change, 0), lossSum = _lossSum + Math.Max(-change, 0);
            // Drops the oldest change once the window is full, which matches the dequeue Commit
            // performs, so Preview and Commit agree for the same source.
            if (_gains.Count >= cmoLength) gainSum -= _gains.Peek();
            if (_losses.Count >= cmoLength) lossSum -= _losses.Peek();
            double denominator = gainSum + lossSum, cmo = denominator <= 0 ? 0 : Math.Abs(100 * (gainSum - lossSum) / denominator) / 100;
            return _value + _alpha * cmo * (source - _value);
        }
        public double Commit(double source)
        {
            // The first commit only seeds the value and the previous source; no change is queued.
            if (!_init) { _init = true; return _value = _previous = source; }
            var vidya = Preview(source);
            double change = source - _previous;
            _gains.Enqueue(Math.Max(change, 0)); _losses.Enqueue(Math.Max(-change, 0));
            _gainSum += Math.Max(change, 0); _lossSum += Math.Max(-change, 0);
            while (_gains.Count > cmoLength) _gainSum -= _gains.Dequeue();
            while (_losses.Count > cmoLength) _lossSum -= _losses.Dequeue();
            _value = vidya; _previous = source; return _value;
        }
    }
    /// <summary>
    /// Until the queue fills, the average divides by the number of values held. For length 9, a sum
    /// of 90, an oldest value of 10 and a candidate of 18, Preview gives 98/9.
    /// </summary>
    private sealed class Sma(int length)
    {
        private readonly Queue<double> _values = [];
        private double _sum;
        public double Preview(double v) => (_sum + v - (_values.Count >= length ? _values.Peek() : 0)) / Math.Min(length, _values.Count + 1);
        public double Commit(double v)
        {
            _values.Enqueue(v); _sum += v;
            while (_values.Count > length) _sum -= _values.Dequeue();
            return _sum / _values.Count;
        }
    }
    /// <summary>Red = 9-bar SMA of close, blue = VIDYA 3/9 of high and low, beige = VIDYA 3/6 of close.</summary>
    private sealed class Domain
    {
        public int Preview(double h, double l, double c) => Evaluate(_high.Preview(h), _low.Preview(l), _close.Preview(c), _red.Preview(c));
        public int Commit(double h, double l, double c) => Evaluate(_high.Commit(h), _low.Commit(l), _close.Commit(c), _red.Commit(c));
        private static int Evaluate(double blueHigh, double blueLow, double beige, double red)
        {
            bool buy = beige > red && blueHigh > red, sell = beige < red && blueLow < red;
            return buy == sell ? 0 : buy ? 1 : -1;
        }
        private readonly Vidya _high = new(3, 9), _low = new(3, 9), _close = new(3, 6);
        private readonly Sma _red = new(9);
    }
    /// <summary>
    /// A brick gets a direction once price moves probeTicks from its open, and it completes when
    /// price pulls back valueTicks from its extreme. With (12, 6): open 100, a tick at 106 sets the
    /// direction up, the high reaches 110, and a tick at 98 closes the brick.
    /// </summary>
    private sealed class Engine(int valueTicks, int probeTicks)
    {
        private readonly Domain _price = new(), _cvd = new();
        private bool _active; private int _direction, _open, _high, _low, _completed; private double _cvdHigh, _cvdLow;
        public int PriceState { get; private set; }
        public int CvdState { get; private set; }
        public bool Ready { get; private set; }
        public void Tick(int price, double cvdBefore, double cvdAfter)
        {
            // The CVD range starts at the value before this candle, so the brick covers the CVD
            // move of its first candle.
            if (!_active) { _active = true; _direction = 0; _open = _high = _low = price; _cvdHigh = _cvdLow = cvdBefore; }
            _high = Math.Max(_high, price); _low = Math.Min(_low, price);
            _cvdHigh = Math.Max(_cvdHigh, cvdAfter); _cvdLow = Math.Min(_cvdLow, cvdAfter);
            if (_direction == 0) { if (price - _open >= probeTicks) _direction = 1; else if (_open - price >= probeTicks) _direction = -1; }
            bool reversed = _direction > 0 ? _high - price >= valueTicks : _direction < 0 && price - _low >= valueTicks;
            // Completed bricks are committed into the smoothers, while a forming brick is only
            // previewed, so the states follow it without changing history.
            if (reversed) Commit(price, cvdAfter); else Preview(price, cvdAfter);
        }
        public void Finish(int price, double cvd) { if (_active) Commit(price, cvd); }
        private void Preview(int price, double cvd)
        {
            PriceState = _price.Preview(_high, _low, price); CvdState = _cvd.Preview(_cvdHigh, _cvdLow, cvd);
            // The forming brick counts toward readiness, so states appear while the tenth brick is
            // forming; before that they are forced to 0.
            Ready = _completed + 1 >= 10; if (!Ready) PriceState = CvdState = 0;
        }
        private void Commit(int price, double cvd)
        {
            PriceState = _price.Commit(_high, _low, price); CvdState = _cvd.Commit(_cvdHigh, _cvdLow, cvd);
            _completed++; Ready = _completed >= 10; if (!Ready) PriceState = CvdState = 0;
            _active = false;
        }
    }
}
