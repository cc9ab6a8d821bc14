/*
 * Declares two positional records: one pairs a UiProfile with a Source string, the other holds a
 * UiCandle array plus an Exhausted flag.
 */
using System.Globalization;
using System.Text.Json.Nodes;
using Welteno.Analytics.Engine;
using Welteno.Recorder.Storage;
using static System.Globalization.CultureInfo;

namespace Welteno.Host;

public sealed record StoredSessionProfile(UiProfile Profile, string Source);

public sealed record ArchivePage(UiCandle[] Candles, bool Exhausted);
