using System.Text.Json;
using Welteno.Analytics;
using Welteno.Analytics.Engine;
using Welteno.Recorder.Storage;

namespace Welteno.Host;

/// <summary>
/// Sessions that should be profiled together, kept per product and session as
/// groups of session days in the local store. Each group is rebuilt as one
/// combined volume profile with its value area recomputed.
/// </summary>
public sealed class ProfileMerges
{
  private readonly LocalStore store;

  /// <summary>Stored merge groups, one day list per group.</summary>
  private const string Key = "vp.groups.";

  /// <summary>Legacy flat day-key set, migrated into groups on first read.</summary>
  private const string OldKey = "vp.merges.";

  /// <summary>
  /// Merge groups of one (product, session), cached after the first read from the store.
  /// </summary>
  private readonly Dictionary<(string, string), List<List<DateOnly>>> _known = [];

  public ProfileMerges(LocalStore store)
  {
    this.store = store;
  }

  /// <summary>
  /// Each merged group of one product's session as a sorted day list.
  /// </summary>
  public IReadOnlyList<IReadOnlyList<DateOnly>> Of(string product, string session) =>
    Groups(product, session);

  private List<List<DateOnly>> Groups(string product, string session)
  {
    if (_known.TryGetValue((product, session), out var known))
    {
      return known;
    }

    // On malformed JSON the groups parsed so far are kept and cached, and the legacy key is not
    // read.
    var groups = new List<List<DateOnly>>();
    try
    {
      var json = store.Get(Key + session + "." + product);
      if (json is { Length: > 0 })
      {
        foreach (var group in JsonSerializer.Deserialize<string[][]>(json) ?? [])
        {
          var days = group
            .Select(Parse)
            .OfType<DateOnly>()
            .Distinct()
            .Order()
            .ToList();
          // Groups that drop below two valid days after parsing and dedupe are discarded.
          if (days.Count > 1)
          {
            groups.Add(days);
          }
        }
      }
      else
      {
        var old = store.Get(OldKey + session + "." + product);
        if (old is { Length: > 0 })
        {
          // Migrate flat adjacent-pair merge-key sets into overlap-merged groups.
          foreach (var day in (JsonSerializer.Deserialize<string?[]>(old) ?? [])
                     .Select(Parse).OfType<DateOnly>().Order())
          {
            // Each stored day is paired with its previous session day, so a chain of adjacent days
            // unions into one group.
            Union(groups, [PreviousDay(day), day]);
          }
        }
      }
    }
    catch (JsonException)
    {
    }

    // The cached list is the one Merge and Split change in place, so the cache and the store stay
    // in step.
    return _known[(product, session)] = groups;
  }

  private static DateOnly? Parse(string? text) =>
    DateOnly.TryParseExact(text, "yyyy-MM-dd", out var day) ? day : null;

  /// <summary>
  /// The session day of the trading session before the one that holds the given
  /// day, taken half a day past that session's start.
  /// </summary>
  private static DateOnly PreviousDay(DateOnly day) =>
    SessionCalendar.SessionDate(
      DateTimeOffset.FromUnixTimeSeconds(
        SessionProfileRules.PreviousSession(SessionProfileRules.TradingSession(day).Start).Start +
        43_200));

  /// <summary>
  /// Adds the days as one group, absorbing every existing group that shares a day
  /// with them; a single day on its own forms no group.
  /// </summary>
  private static void Union(List<List<DateOnly>> groups, IEnumerable<DateOnly> days)
  {
    var combined = new SortedSet<DateOnly>(days);
    // Walks backwards so RemoveAt does not shift groups still to be checked.
    for (var i = groups.Count - 1; i >= 0; i--)
    {
      // Each absorbed group widens the combined set, so later checks also catch groups that touch
      // only the absorbed days.
      if (groups[i].Any(combined.Contains))
      {
        combined.UnionWith(groups[i]);
        groups.RemoveAt(i);
      }
    }

    // A single day, or days that all collapse to one, form no group.
    if (combined.Count > 1)
    {
      groups.Add([.. combined]);
    }
  }

  /// <summary>
  /// Records the given days as one merged group and stores the result.
  /// </summary>
  public void Merge(string product, string session, IEnumerable<DateOnly> days)
  {
    var groups = Groups(product, session);
    Union(groups, days);
    Save(product, session, groups);
  }

  /// <summary>
  /// Drops every group containing one of the given days and stores the result.
  /// </summary>
  public void Split(string product, string session, IEnumerable<DateOnly> days)
  {
    var groups = Groups(product, session);
    var gone = days.ToHashSet();
    // Removes whole groups, not just the given days, so the other members become single sessions
    // again.
    groups.RemoveAll(g => g.Any(gone.Contains));
    Save(product, session, groups);
  }

  private void Save(string product, string session, List<List<DateOnly>> groups) =>
    store.Set(Key + session + "." + product,
      JsonSerializer.Serialize(
        groups.Select(g => g.Select(d => d.ToString("yyyy-MM-dd")).ToArray()).ToArray()));

  /// <summary>
  /// Combines sessions into profile groups. Every composite with at least two
  /// loaded sessions not yet taken becomes one merged profile, its value area
  /// recomputed at <paramref name="vaPercent"/>. A composite whose members lie
  /// apart takes its last member's span and absorbs the other members. Every
  /// remaining session stays a group of its own. Groups are ordered by start.
  /// </summary>
  public static (List<ProfileGroup> Groups, List<AbsorbedSession> Absorbed) Group(
    IReadOnlyList<(long From, long To, UiProfile Profile, DateOnly Day)> sessions,
    IReadOnlyList<IReadOnlyList<DateOnly>> composites,
    double vaPercent = 70)
  {
    var index = new Dictionary<DateOnly, int>();
    for (var i = 0; i < sessions.Count; i++)
    {
      // Sessions with the same day collapse to the last index, so only that session can join a
      // composite.
      index[sessions[i].Day] = i;
    }

    var taken = new HashSet<int>();
    var merged = new List<ProfileGroup>();
    var absorbed = new List<AbsorbedSession>();

    foreach (var keys in composites)
    {
      // Days not loaded or already claimed by an earlier composite are dropped, so a day belongs
      // to at most one merged profile and the first composite in order wins.
      var ranks = keys
        .Where(index.ContainsKey)
        .Select(d => index[d])
        .Where(i => !taken.Contains(i))
        .Order()
        .ToList();
      // A composite left with fewer than two usable sessions is skipped, and its sessions later
      // stay on their own.
      if (ranks.Count < 2)
      {
        continue;
      }

      foreach (var i in ranks)
      {
        taken.Add(i);
      }

      var profile = SessionProfileRules.Merge(
        ranks.Select(i => sessions[i].Profile), vaPercent);
      var days = ranks.Select(i => sessions[i].Day).ToList();
      var first = sessions[ranks[0]];
      var last = sessions[ranks[^1]];
      // Members are adjacent only when their ranks form an unbroken run, e.g. ranks 3,4,5 give 5 -
      // 3 == 3 - 1; ranks 3,5 give 2 != 1, so the group takes only the last member's span.
      var contiguous = ranks[^1] - ranks[0] == ranks.Count - 1;
      if (contiguous)
      {
        merged.Add(new ProfileGroup(first.From, last.To, profile, days, false));
      }
      else
      {
        // Members lie apart: the composite takes its last member's span and
        // absorbs the others.
        var window = new ProfileGroup(last.From, last.To, profile, days, true);
        merged.Add(window);
        foreach (var rank in ranks.SkipLast(1))
        {
          absorbed.Add(new AbsorbedSession(
            sessions[rank].From, sessions[rank].To, sessions[rank].Day, window));
        }
      }
    }

    // Every session no composite took stays on its own.
    for (var i = 0; i < sessions.Count; i++)
    {
      if (!taken.Contains(i))
        merged.Add(new ProfileGroup(sessions[i].From, sessions[i].To,
          sessions[i].Profile, [sessions[i].Day], false));
    }

    // Orders by start only, so a separated composite sits at its last member's position.
    return ([.. merged.OrderBy(g => g.From)], absorbed);
  }
}
