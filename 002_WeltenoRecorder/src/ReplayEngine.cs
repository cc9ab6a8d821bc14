using System.Diagnostics;
using System.Runtime.CompilerServices;
using Welteno.Protocol;

namespace Welteno.Recorder;

/// <summary>
/// Rejoue un enregistrement : chaque trame est décodée par <c>MessageRouter</c>,
/// comme en production, puis remise au rappel.
///
/// <b>Temps virtuel :</b> l'écart entre deux heures de réception est reproduit,
/// divisé par la vitesse. L'attente se fait par tranches de 100 ms au plus, plafonnée
/// à 5 s par trame ; à vitesse 0, les trames passent sans attente.
/// </summary>
public sealed class ReplayEngine
{
    /// <summary>
    /// Slice bounds how long a pause, seek or speed change can go unnoticed. MaxWait caps the wait
    /// for one frame, whatever the recorded gap.
    /// </summary>
    static readonly TimeSpan Slice = TimeSpan.FromMilliseconds(100);
    static readonly TimeSpan MaxWait = TimeSpan.FromSeconds(5);
    /// <summary>
    /// Caps the overshoot carried to the next frame, so one long stall cannot make many later
    /// frames run unpaced.
    /// </summary>
    static readonly TimeSpan MaxCarry = TimeSpan.FromSeconds(1);

    readonly TimeProvider _time;
    double _speed;
    volatile bool _paused;
    long _positionTicks;
    long _skipTicks;

    /// <summary>Métriques du rejeu — la même famille que le chemin de production.</summary>
    public ProtocolMetrics Metrics { get; } = new();

    public ReplayEngine(TimeProvider? time = null) => _time = time ?? TimeProvider.System;

    /// <summary>1 = temps réel, 2 = double, 0.5 = moitié. 0 = le plus vite possible.</summary>
    public double Speed
    {
        get => Volatile.Read(ref _speed);
        set => Volatile.Write(ref _speed, double.IsFinite(value) ? Math.Max(0, value) : 0);
    }

    public bool Paused { get => _paused; set => _paused = value; }

    /// <summary>
    /// Heure virtuelle courante — celle de la dernière trame relue dans le fichier,
    /// pour permettre à l'UI d'afficher où l'on en est.
    /// </summary>
    public DateTimeOffset? Position
    {
        get
        {
            long ticks = Interlocked.Read(ref _positionTicks);
            // 0 means no frame has been replayed yet.
            return ticks > 0 ? new DateTimeOffset(ticks, TimeSpan.Zero) : null;
        }
    }

    /// <summary>
    /// Heure cible écrite au positionnement : le moteur passe sans attendre les trames
    /// antérieures. Il la remet à zéro en l'atteignant, par comparaison-échange, pour
    /// ne pas effacer une cible posée entre-temps.
    /// </summary>
    public DateTimeOffset? SkipUntil
    {
        get
        {
            long ticks = Interlocked.Read(ref _skipTicks);
            return ticks > 0 ? new DateTimeOffset(ticks, TimeSpan.Zero) : null;
        }
        // null stores 0, which cancels any pending seek.
        set => Interlocked.Exchange(ref _skipTicks, value?.UtcTicks ?? 0);
    }

    /// <summary>
    /// Rejoue tout l'enregistrement en respectant les cadences, et renvoie le nombre
    /// de messages livrés.
    /// </summary>
    public async Task<long> ReplayAsync(
        IEnumerable<RecordedFrame> frames,
        Action<InboundMessage> onMessage,
        double speed = 0,
        CancellationToken ct = default)
    {
        Speed = speed;

        long received = 0;
        DateTimeOffset? previousReceived = null;
        long wallClock = _time.GetTimestamp();
        TimeSpan debt = TimeSpan.Zero;
        foreach (var frame in frames)
        {
            ct.ThrowIfCancellationRequested();

            // The recorded gap minus last frame's overshoot. The first frame has no gap and plays
            // at once.
            TimeSpan desired = (previousReceived is { } previous ? frame.ReceivedAt - previous : TimeSpan.Zero) - debt;
            if (previousReceived is null)
                wallClock = _time.GetTimestamp();

            // Attente coopérative, par tranches de 100 ms au plus, plafonnée à MaxWait par trame.
            TimeSpan spent = TimeSpan.Zero;
            while (true)
            {
                // Un positionnement juste demandé l'emporte sur l'attente en cours.
                long target = Interlocked.Read(ref _skipTicks);
                if (target > 0)
                {
                    wallClock = _time.GetTimestamp();
                    desired = TimeSpan.Zero;
                    // Frames before the target are still decoded and delivered, just without
                    // waiting.
                    if (frame.ReceivedAt.UtcTicks < target)
                        break;
                    // Clears the target only if it is still the one reached. A seek set meanwhile
                    // survives.
                    Interlocked.CompareExchange(ref _skipTicks, 0, target);
                }

                if (Paused)
                {
                    // Resetting the clock after each paused slice keeps paused time out of the
                    // pacing.
                    await Task.Delay(Slice, _time, ct).ConfigureAwait(false); wallClock = _time.GetTimestamp();
                }
                else
                {
                    double currentSpeed = Speed;
                    long now = _time.GetTimestamp();
                    TimeSpan elapsed = _time.GetElapsedTime(wallClock, now);
                    wallClock = now;

                    if (currentSpeed <= 0 || spent >= MaxWait)
                    {
                        desired = TimeSpan.Zero;
                        break;
                    }

                    // Wall time is scaled by speed. At speed 2, a 200 ms gap is covered in 100 ms
                    // of real time.
                    desired -= elapsed * currentSpeed;
                    spent += elapsed;
                    // Remaining real time to wait. At 1 ms or less, the frame is released.
                    TimeSpan pace = desired / currentSpeed;
                    if (pace <= TimeSpan.FromMilliseconds(1))
                        break;

                    TimeSpan wait = pace < Slice ? pace : Slice;
                    if (wait > MaxWait - spent) wait = MaxWait - spent;
                    if (wait <= TimeSpan.Zero)
                    {
                        desired = TimeSpan.Zero;
                        break;
                    }

                    await Task.Delay(wait, _time, ct).ConfigureAwait(false);
                }
            }

            // Le dépassement d'attente est reporté sur la trame suivante, plafonné à MaxCarry.
            debt = -desired > MaxCarry ? MaxCarry : -desired;
            previousReceived = frame.ReceivedAt;
            Interlocked.Exchange(ref _positionTicks, frame.ReceivedAt.UtcTicks);

            Metrics.OnReceived();
            long s = Stopwatch.GetTimestamp();
            InboundMessage? message;
            string? error;
            if (!MessageRouter.TryDecode(frame.Frame, frame.ReceivedAt, out message, out error))
            {
                Metrics.OnRejected();
                // Frames the router rejects are counted and skipped. They do not count toward the
                // returned total.
                continue;
            }
            onMessage(message!);
            Metrics.OnProcessed(Stopwatch.GetTimestamp() - s);
            received++;
        }

        return received;
    }

    /// <summary>Rejeu synchrone, au plus vite — attend que tout soit livré.</summary>
    public long ReplayAll(IEnumerable<RecordedFrame> frames, Action<InboundMessage> onMessage)
        => ReplayAsync(frames, onMessage, 0).GetAwaiter().GetResult();
}
