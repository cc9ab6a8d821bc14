namespace Welteno.MarketData;

/// <summary>Every Book&amp;Act threshold, in one place.</summary>
public sealed record BookActSettings(
    int    SweepLevels         = 3,      // levels a single print climbs or falls
    long   SweepVolume         = 20,     // filling that path with no hold
    int    SweepMs             = 250,    // and this fast
    long   IcebergVolume       = 10,     // a level filled past its depth...
    double IcebergRatio        = 1.5,    // ...this many times over its depth,
    int    IcebergRefills      = 2,      // ...refilled back at least this often
    long   AbsorptionVolume    = 10,     // minimum for a defend/trap
    int    AbsorptionHoldMs    = 3000,   // min-held the band on defend, or timeout on trap
    int    FightGapMs          = 5000,   // quiet from both ends joins back into ONE fight
    long   WallVolume          = 30,     // a wall must sit this deep...
    double WallRatio           = 3.0,    // ...and this much deeper than the rest
    double PullRatio           = 0.7,    // losing this fraction of peak depth = pulled
    int    SpoofTicks          = 2,      // holding this far from the touch = off the board
    int    SpoofMaxSeconds     = 600,    // past this it is positioning, not a spoof
    int    LayerLevels         = 3,      // this many levels off the touch at once...
    int    LayerMs             = 1000,   // ...inside this window...
    int    StuffingRate        = 1500,   // ...at this many contracts per second
    long   SpoofVolume         = 50,     // or a single level dropped by this much,
    double SpoofDrop           = 0.7,    // above this fraction of its depth...
    int    SpoofDropMs         = 1000,   // ...inside this window (a cancel)
    bool   SpoofApproach       = true,
    double TradedShare         = 0.30,   // wiped by trading once this share of it traded through
    int    JudgeDelayMs        = 250,    // one scheduler grace for the settling burst
    int    RefillWindowMs      = 1000,   // "refilled" = depth back within this of the floor
    int    WallCooldownMs      = 10000,  // re-pull / re-hold within this = one event
    int    MaxKept             = 2000,   // per arc
    double AbsorptionLevels    = 3,      // the number of TICKS a held leg reaches off
                                         // its own far edge
    int    AbsorptionVerdictMs = 10_000,
    int    AbsorptionWatchMinutes = 30,
    double AbsorptionPierce    = 0.1,    // queued contracts with no hold
    int    AbsorptionPierceMs  = 500,    // and this fast
    double IcebergTip          = 0.2,
    int    ExhaustPushMs       = 3000,
    int    ExhaustTicks        = 2,
    double ExhaustTip          = 0.2,
    int    ExhaustRecoil       = 2,
    int    ExhaustBeyond       = 1,
    int    ExhaustWatchMs      = 5000,
    double TrappedMultiple     = 2.5,
    int    TrappedRecoil       = 3,
    int    TrappedMs           = 30_000,
    int    AbsorptionZoneTicks = 3,      // within this many ticks of the fought range,
    double AbsorptionZoneShare = 0.5);   // this share of the REMAINING room = stuffing
