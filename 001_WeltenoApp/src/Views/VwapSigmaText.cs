/*
 * Builds the display strings for VWAP Sigma trades: a translated status label, a one-line tooltip
 * per trade leg and a summary line for a whole view.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Welteno.Host;
using Welteno.Protocol;
using Welteno.MarketData;

namespace Welteno.App.Views;

public static class VwapSigmaText
{
    public static string Status(string status) => status switch
    {
        "WON" => Lang.T("objectif"),
        "STOPPED" => Lang.T("stop"),
        "CLOSED_AT_SESSION_END" => Lang.T("fin de séance"),
        _ => Lang.T("en cours##trade"),
    };

    /// <summary>
    /// Level 0 shows as VWAP; otherwise the sign is "−" when Long equals (Group &lt; 2), e.g. Long
    /// with group 1 at level 2 gives "−2σ". Legs are shown 1-based, and EntryTime is multiplied by
    /// 1000 before formatting.
    /// </summary>
    public static string Tip(VwapSigmaTrade t) =>
        Lang.T($"VWAP Sigma · {t.GroupName}, jambe {t.Leg + 1} ({(t.Level == 0 ? "VWAP" : $"{(t.Long == t.Group < 2 ? "−" : "+")}{t.Level}σ")}) : {Format.Time(t.EntryTime * 1000.0)} à {t.EntryPrice.ToString("0.00", Ui.French)} → {Status(t.Status)} à {t.ExitPrice.ToString("0.00", Ui.French)}, {t.Points.ToString("+0.00;-0.00", Ui.French)} pts, {TradeBar.Money(t.Pnl)} ({t.Contracts.ToString("0.#", Ui.French)} contrats)");

    public static string Summary(VwapSigmaView v)
    {
        // A note with no trades replaces the whole summary; otherwise it is appended.
        if (v.Note != null && v.Trades.Count == 0) return v.Note;
        var base0 = v.Trades.Count == 0 ? Lang.T($"aucun trade · {v.Account}") : Lang.T($"{v.Trades.Count} jambes · {v.Wins} gagnantes · {TradeBar.Money(v.Pnl)} · {v.Account}");
        return v.Note == null ? base0 : base0 + " · " + v.Note;
    }
}
