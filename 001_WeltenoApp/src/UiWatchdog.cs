using System.Diagnostics;
using System.Globalization;
using Welteno.Protocol;

namespace Welteno.App;

/// <summary>Ce veilleur regarde le fil d'interface : il programme une constatation sur le fil
/// d'interface et note entre-temps, dans le fil qui travaille, l'etape en cours
/// (<see cref="UiTrace"/>) et la pression du ramasse-miettes ; si la constatation prend du retard, il
/// ecrit ce qu'il a vu, avant meme que le geste ait abouti.</summary>
public sealed class UiWatchdog : IDisposable
{
    private readonly ILogSink _log;
    /// <summary>Delai au-dela duquel on juge l'interface figee.</summary>
    public static readonly TimeSpan Threshold = TimeSpan.FromMilliseconds(500);
    /// <summary>On se manifeste des que l'interface est restee figee plus longtemps que ce delai, meme si
    /// la sonde n'a pas encore rendu la main : autrement un blocage qui ne se debloque jamais ne laisse
    /// aucune trace, puisque la sonde en est le seul rapport.</summary>
    public static readonly TimeSpan Announce = TimeSpan.FromSeconds(3);
    /// <summary>Sans nouveau dessin depuis cette duree alors que les panneaux continuent de recevoir des
    /// donnees, l'affichage est juge arrete, signale puis indique comme repris.</summary>
    public static readonly TimeSpan DrawingStall = TimeSpan.FromSeconds(8);
    /// <summary>Gel assez court pour echapper a <see cref="Threshold"/> mais trop long pour rester
    /// inapercu.</summary>
    public static readonly TimeSpan Jolt = TimeSpan.FromMilliseconds(100);
    /// <summary>Duree de la fenetre sur laquelle la charge est relevee.</summary>
    public static readonly TimeSpan LoadPeriod = TimeSpan.FromMinutes(1);
    private readonly TimeSpan _threshold;
    private readonly TimeSpan _announce;
    private readonly Timer _timer;
    private readonly Action<Action> _post;
    /// <summary>File des entrees utilisateur, sondee a part ; optionnelle, et <c>null</c> quand aucune
    /// file d'entrees n'est fournie.</summary>
    private readonly Action<Action>? _postInput;
    private readonly Func<bool>? _expectsDrawing;

    private int _inputWaiting;   // 1 = une sonde est posee et attend encore son passage sur le fil
    private long _inputPosted;   // Stopwatch au moment de la pose en cours
    private bool _inputAnnounced;
    private int _waiting;        // 1 = une sonde est posee et attend encore son passage sur le fil
    private long _posted;        // Stopwatch au moment de la pose en cours
    private bool _announced;
    private int _jolts;
    private double _joltMs;
    private double _joltMax;
    private readonly object _gate = new();
    private readonly Dictionary<string, int> _seen = new();

    /// <summary>Charge relevee sur une fenetre de minute : le veilleur lent tire la ligne des qu'il y a
    /// matiere a expliquer un gel (des a-coups, une pause du ramasse-miettes ou des collectes completes).</summary>
    public readonly record struct Load(int Jolts, double JoltMs, double JoltMax, double PauseMs,
                                       int Gen2, int Gen1, double AllocatedMb, double Seconds)
    {
        public IReadOnlyList<(string Step, long Bytes)> Steps { get; init; } = Array.Empty<(string, long)>();

        /// <summary>
        /// Any one of these conditions is enough for the summary to be logged; quiet minutes
        /// produce no line.
        /// </summary>
        public bool Notable => Jolts >= 3 || PauseMs >= 1000 || Gen2 >= 6;

        public string Text => string.Format(CultureInfo.InvariantCulture,
            "charge sur {0:0} s : {1} à-coup(s) de l'interface entre 100 et 500 ms (cumul {2:0} ms, le plus long {3:0} ms) ; "
          + "ramasse-miettes : {4:0} ms de pause ({5:0.0} % du temps), {6} collecte(s) complète(s), {7} de génération 1, "
          + "{8:0} Mo alloués ({9:0} Mo/s)",
            Seconds, Jolts, JoltMs, JoltMax, PauseMs, PauseMs / 10 / Math.Max(1, Seconds), Gen2,
            Gen1, AllocatedMb, AllocatedMb / Math.Max(1, Seconds)) + StepsText;

        private string StepsText
        {
            get
            {
                if (Steps.Count == 0) return "";
                string mb(double value) => value.ToString(value < 10 ? "0.0" : "0",
                    CultureInfo.InvariantCulture);
                // The bytes tallied per interface step are a subset of all allocations, so
                // whatever remains of AllocatedMb is credited to other threads and floored at
                // zero.
                double pile = Steps.Sum(s => s.Bytes) / 1048576.0;
                return " ; fil d'interface " + mb(pile) + " Mo, dont "
                     + string.Join(", ", Steps.Take(5).Select(s => s.Step + " " + mb(s.Bytes / 1048576.0) + " Mo"))
                     + " ; autres fils " + mb(Math.Max(0, AllocatedMb - pile)) + " Mo";
            }
        }
    }

    // Le point de controle retient la pause cumulee, les collectes et l'allocation de la fenetre
    // precedente.
    private long _loadSince = Stopwatch.GetTimestamp();
    private TimeSpan _pauseAt = GC.GetTotalPauseDuration();
    /// <summary>
    /// Counts are kept as checkpoints because the garbage collector only exposes process-wide
    /// running totals; each window reports the difference from these values.
    /// </summary>
    private int _gen2At = GC.CollectionCount(2);
    private int _gen1At = GC.CollectionCount(1);
    private long _allocatedAt = GC.GetTotalAllocatedBytes();

    public UiWatchdog(ILogSink log, Action<Action> post, TimeSpan first, TimeSpan period,
                      TimeSpan? threshold = null, TimeSpan? announce = null,
                      Action<Action>? postInput = null, Func<bool>? expectsDrawing = null)
    {
        _log = log;
        _post = post;
        _postInput = postInput;
        _expectsDrawing = expectsDrawing;
        _threshold = threshold ?? Threshold;
        _announce = announce ?? Announce;
        _timer = new Timer(_ => Probe(), null, first, period);
    }

    private static string Describe((string? Step, TimeSpan Elapsed) step)
        => step.Step ?? "hors des étapes suivies (mise en page, dessin ou entrée d'Avalonia)";

    private void ProbeInput()
    {
        if (_postInput is null) return;
        if (Interlocked.Exchange(ref _inputWaiting, 1) != 0)
        {
            var late = Stopwatch.GetElapsedTime(Volatile.Read(ref _inputPosted));
            // An input delay is reported only while the main probe is answering; if both are late,
            // the freeze report already covers it, and a flag keeps it to one message per wait.
            if (late < _announce || _inputAnnounced || Volatile.Read(ref _waiting) != 0) return;
            _inputAnnounced = true;
            Write($"entrées en attente depuis {late.TotalSeconds:0} s alors que le fil d'interface répond (mise en page ou dessin qui se relance sans fin ?) : {Describe(UiTrace.Current)} ; dernier dessin d'un panneau il y a {UiTrace.SinceLastDrawing.TotalSeconds:0.0} s");
            return;
        }
        _inputAnnounced = false;
        var posted = Stopwatch.GetTimestamp();
        Volatile.Write(ref _inputPosted, posted);
        _postInput(() =>
        {
            var late = Stopwatch.GetElapsedTime(posted);
            var seen = _inputAnnounced;
            // The announced flag is read before the waiting flag is cleared, so a new probe that
            // resets the flag cannot hide the recovery message.
            Volatile.Write(ref _inputWaiting, 0);
            if (seen) Write($"entrées servies de nouveau après {late.TotalSeconds:0.0} s d'attente");
        });
    }

    /// <summary>Surveille si l'affichage s'est arrete alors que le reste reste vivant : chaque panneau
    /// continue de recevoir ses donnees et seul le fait que plus aucun panneau ne revienne dessiner
    /// trahit l'arret. Synchrone, pour permettre de le tester sans fil ni delai reel.</summary>
    internal void CheckDrawing(TimeSpan? after = null)
    {
        if (_expectsDrawing is null) return;
        var delay = after ?? DrawingStall;
        var silence = UiTrace.SinceLastDrawing;
        // A recent refresh means the panels are still getting data, so a long silence is a drawing
        // stall and not an idle screen; both conditions plus the callback must hold.
        var stalled = silence >= delay
                   && UiTrace.SinceLastRefresh < TimeSpan.FromSeconds(2)
                   && _expectsDrawing();
        if (stalled && !_stalled)
            Write($"affichage arrêté : aucun panneau dessiné depuis {silence.TotalSeconds:0} s alors que l'interface répond et que les panneaux reçoivent des données (carte graphique ou pilote ?)");
        else if (!stalled && _stalled && silence < delay)
            Write("affichage reparti : les panneaux sont de nouveau dessinés");
        else
            return;
        _stalled = stalled;
    }

    private bool _stalled;

    /// <summary>Retourne la charge accumulee depuis le dernier passage et remet le compteur a zero ;
    /// <paramref name="force"/> la rend avant la fin de la fenetre.</summary>
    internal Load? TakeLoad(bool force = false)
    {
        lock (_gate)
        {
            var span = Stopwatch.GetElapsedTime(_loadSince);
            var seconds = span.TotalSeconds;
            if (!force && seconds < LoadPeriod.TotalSeconds) return null;
            var pause = GC.GetTotalPauseDuration();
            var gen2 = GC.CollectionCount(2);
            var gen1 = GC.CollectionCount(1);
            // Imprecise allocation counts are enough for per-minute totals and are cheaper to read
            // on every tick.
            var allocated = GC.GetTotalAllocatedBytes(precise: false);
            span = pause - _pauseAt;
            var load = new Load(_jolts, _joltMs, _joltMax, span.TotalMilliseconds,
                gen2 - _gen2At, gen1 - _gen1At, (allocated - _allocatedAt) / 1048576.0, seconds)
            {
                Steps = UiTrace.TakeAllocations()
            };
            var next = Stopwatch.GetTimestamp();
            _jolts = 0;
            _joltMs = _joltMax = 0;
            _loadSince = next;
            _pauseAt = pause;
            _gen2At = gen2;
            _gen1At = gen1;
            _allocatedAt = allocated;
            return load;
        }
    }

    private void Probe()
    {
        // The load window is read on every tick, so the cost of the probe cycle itself is part of
        // what it measures; when the window is not yet a minute old this returns null and nothing
        // is written.
        if (TakeLoad() is { } load && load.Notable) Write(load.Text, "info");
        // Input is probed before the main probe so its waiting flag is compared with the state of
        // the main probe from the previous tick, not from this one.
        ProbeInput();
        // Only one probe is in flight at a time: if the last one has not run yet, the thread is
        // busy and this tick samples the current step instead of queuing another probe.
        if (Interlocked.Exchange(ref _waiting, 1) != 0)
        {
            Sample();
            return;
        }
        // Resetting the step tally, the announcement flag and the post time under the lock keeps
        // Sample from reading a tally from the previous freeze with a new start time.
        lock (_gate)
        {
            _seen.Clear();
            _announced = false;
            _posted = Stopwatch.GetTimestamp();
        }
        var pausedBefore = GC.GetTotalPauseDuration();
        var fullBefore = GC.CollectionCount(2);
        var posted = _posted;
        _post(() =>
        {
            var late = Stopwatch.GetElapsedTime(posted);
            string during;
            lock (_gate) during = Summary();
            // The flag is cleared before the stall check and the freeze report so the next tick
            // can post a new probe even if writing the log is slow.
            Volatile.Write(ref _waiting, 0);
            CheckDrawing();
            // Delays between Jolt and the threshold only feed the minute summary; for example 250
            // ms adds one jolt, 250 ms to the total, and raises the maximum to 250 if it was
            // lower.
            if (late >= Jolt && late < _threshold)
            {
                lock (_gate)
                {
                    _jolts++;
                    _joltMs += late.TotalMilliseconds;
                    _joltMax = Math.Max(_joltMax, late.TotalMilliseconds);
                }
            }
            if (late < _threshold) return;
            var pause = GC.GetTotalPauseDuration() - pausedBefore;
            Write($"interface gelée {late.TotalMilliseconds:0} ms"
                + (during.Length > 0 ? " ; pendant le gel : " + during : "")
                + $" ; ramasse-miettes : {pause.TotalMilliseconds:0} ms de pause, {GC.CollectionCount(2) - fullBefore} collecte(s) complète(s)");
        });
    }

    private void Sample()
    {
        string? message = null;
        lock (_gate)
        {
            var held = Stopwatch.GetElapsedTime(_posted);
            // Samples count only once the probe has been waiting past the threshold, so the
            // summary describes the freeze and not the normal wait.
            if (held < _threshold) return;
            var (step, began) = UiTrace.Current;
            var name = Describe((step, began));
            _seen[name] = _seen.GetValueOrDefault(name) + 1;
            // A freeze that never ends has no probe callback to report it, so this message is the
            // only record; it is written once per freeze.
            if (!_announced && held >= _announce)
            {
                _announced = true;
                message = $"interface gelée depuis {held.TotalSeconds:0} s, toujours en cours : {name} (depuis {began.TotalSeconds:0.0} s)";
            }
        }
        if (message is not null) Write(message);
    }

    private string Summary()
    {
        var total = _seen.Values.Sum();
        // Percentages use integer division and the top four steps only, so they can add up to less
        // than 100.
        return total == 0 ? "" : string.Join(", ",
            _seen.OrderByDescending(p => p.Value).Take(4)
                 .Select(p => $"{p.Key} ({p.Value * 100 / total} %)"));
    }

    /// <summary>Un journal ferme (fermeture de fenetre pendant le gel) ne doit pas arreter le veilleur.</summary>
    private void Write(string line, string level = "warn")
    {
        try { _log.Log(level, line); } catch (ObjectDisposedException) { }
    }

    public void Dispose() => _timer.Dispose();
}
