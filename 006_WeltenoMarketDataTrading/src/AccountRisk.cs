/*
 * Turns a protobuf account message into displayable name/value text pairs, then recovers numbers
 * from such pairs, picks a liquidation threshold from them and supplies display labels. Read walks
 * the message descriptor, drops collections, sub-messages and names in Excluded, and formats each
 * remaining scalar with invariant culture. Number parses that text back the same way, so Read's
 * output round-trips through it. Mll builds on Number, and Label looks names up in Labels. Both
 * tables are filled once at type initialization and only read afterwards.
 */
using System.Collections.Generic;
using System.Globalization;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using Welteno.Protocol;

namespace Welteno.MarketData.Trading;

/// <summary>
/// Lecture des champs « risque » d'un message de compte par réflexion
/// protobuf : un champ porteur de présence ne sort que s'il est positionné,
/// un champ sans présence sort avec sa valeur courante, sauf si son texte
/// est vide. Les champs répétés, les maps et les sous-messages sont ignorés.
/// </summary>
public static class AccountRisk
{
    /// <summary>
    /// Matched exactly and case-sensitively against the protobuf field name, so a name absent from
    /// a given message type simply never matches.
    /// </summary>
    private static readonly HashSet<string> Excluded = new()
    {
        "template_id", "user_msg", "rq_handler_rp_code", "rp_code",
        "presence_bits", "fcm_id", "ib_id", "account_id", "account_name",
        "is_snapshot", "ssboe", "usecs", "proto_srvr_rcvd_ssboe",
        "update_type", "update_bits",
        // Identité de l'utilisateur — pas des données de risque.
        "source_user_id", "user", "first_name", "last_name", "email_address",
        "country_code", "state_code",
        "address_street_1", "address_street_2", "address_city",
        "address_state", "address_country", "address_zip",
        "phone_residence", "phone_work", "phone_mobile", "app_name",
        "account_creation_ssboe", "account_creation_usecs",
    };

    /// <summary>
    /// Several keys share one label (auto_liquidate and account_auto_liquidate, max_order_quantity
    /// and max_limit_quantity, currency and account_currency), so a label alone does not identify
    /// its field. Keys missing here fall back to the raw field name in Label.
    /// </summary>
    private static readonly Dictionary<string, string> Labels = new()
    {
        ["auto_liq_threshold_current_value"]      = Lang.T("Seuil de liquidation actuel (MLL)"),
        ["auto_liq_peak_account_balance"]         = Lang.T("Plus haut du solde (pour la MLL)"),
        ["auto_liq_peak_account_balance_ssboe"]   = Lang.T("Date du plus haut du solde"),
        ["account_auto_liquidate"]                = Lang.T("Liquidation automatique"),
        ["auto_liquidate"]                        = Lang.T("Liquidation automatique"),
        ["auto_liquidate_threshold"]              = Lang.T("Seuil de liquidation automatique"),
        ["auto_liquidate_criteria"]               = Lang.T("Critère de liquidation automatique"),
        ["auto_liquidate_max_min_account_balance"] = Lang.T("Solde minimum maximal (liquidation)"),
        ["disable_on_auto_liquidate"]             = Lang.T("Désactivé après liquidation"),
        ["loss_limit"]                            = Lang.T("Limite de perte"),
        ["min_account_balance"]                   = Lang.T("Solde minimum du compte"),
        ["min_margin_balance"]                    = Lang.T("Marge minimale"),
        ["check_min_account_balance"]             = Lang.T("Contrôle du solde minimum"),
        ["max_order_quantity"]                    = Lang.T("Quantité maximale par ordre"),
        ["max_limit_quantity"]                    = Lang.T("Quantité maximale par ordre"),
        ["buy_limit"]                             = Lang.T("Limite à l'achat (contrats)"),
        ["sell_limit"]                            = Lang.T("Limite à la vente (contrats)"),
        ["net_open_value_limit"]                  = Lang.T("Limite de valeur ouverte nette"),
        ["algorithm"]                             = Lang.T("Algorithme de risque"),
        ["status"]                                = Lang.T("État"),
        ["account_status"]                        = Lang.T("État du compte"),
        ["currency"]                              = Lang.T("Devise"),
        ["account_currency"]                      = Lang.T("Devise"),
        ["default_commission"]                    = Lang.T("Commission par défaut"),
        ["commission_fill_rate"]                  = Lang.T("Commission par exécution"),
        ["account_balance"]                       = Lang.T("Solde"),
        ["cash_on_hand"]                          = Lang.T("Liquidités"),
        ["orig_cash_on_hand"]                     = Lang.T("Liquidités d'origine"),
        ["delta_cash_on_hand"]                    = Lang.T("Variation des liquidités"),
        ["margin_balance"]                        = Lang.T("Solde de marge"),
        ["excess_buy_margin"]                     = Lang.T("Marge excédentaire à l'achat"),
        ["excess_sell_margin"]                    = Lang.T("Marge excédentaire à la vente"),
        ["available_buying_power"]                = Lang.T("Pouvoir d'achat disponible"),
        ["used_buying_power"]                     = Lang.T("Pouvoir d'achat utilisé"),
        ["reserved_buying_power"]                 = Lang.T("Pouvoir d'achat réservé"),
        ["percent_maximum_allowable_loss"]        = Lang.T("Perte maximale autorisée (%)"),
        ["mtm_account"]                           = Lang.T("Valeur du compte au marché"),
        ["open_position_pnl"]                     = Lang.T("P&L des positions ouvertes"),
        ["open_position_quantity"]                = Lang.T("Quantité ouverte"),
        ["closed_position_pnl"]                   = Lang.T("P&L des positions fermées"),
        ["closed_position_quantity"]              = Lang.T("Quantité fermée"),
        ["net_quantity"]                          = Lang.T("Position nette"),
        ["buy_qty"]                               = Lang.T("Quantité ouverte à l'achat"),
        ["sell_qty"]                              = Lang.T("Quantité ouverte à la vente"),
        ["fill_buy_qty"]                          = Lang.T("Contrats achetés"),
        ["fill_sell_qty"]                         = Lang.T("Contrats vendus"),
        ["order_buy_qty"]                         = Lang.T("Ordres d'achat en cours"),
        ["order_sell_qty"]                        = Lang.T("Ordres de vente en cours"),
        ["day_pnl"]                               = Lang.T("P&L du jour"),
        ["day_open_pnl"]                          = Lang.T("P&L ouvert du jour"),
        ["day_closed_pnl"]                        = Lang.T("P&L fermé du jour"),
        ["day_open_pnl_offset"]                   = Lang.T("Correction du P&L ouvert du jour"),
        ["day_closed_pnl_offset"]                 = Lang.T("Correction du P&L fermé du jour"),
        ["rms_account_commission"]                = Lang.T("Commissions du compte"),
        ["liq_only"]                              = Lang.T("Liquidation seulement"),
        ["user_risk_limits_status"]               = Lang.T("Limites de risque de l'utilisateur"),
        ["user_account_auto_liq"]                 = Lang.T("Liquidation automatique (utilisateur)"),
        ["user_account_auto_liq_threshold"]       = Lang.T("Seuil de liquidation (utilisateur)"),
        ["user_account_auto_liq_criteria"]        = Lang.T("Critère de liquidation (utilisateur)"),
        ["user_auto_liq_max_min_account_balance"] = Lang.T("Solde minimum maximal (utilisateur)"),
        ["user_no_trade_time_ssm_start"]          = Lang.T("Début de l'interdiction de trader"),
        ["user_no_trade_time_ssm_stop"]           = Lang.T("Fin de l'interdiction de trader"),
        ["user_auto_liq_time_ssm"]                = Lang.T("Heure de liquidation automatique"),
        ["access_type"]                           = Lang.T("Accès"),
        ["type"]                                  = Lang.T("Type d'utilisateur"),
        ["order_copy_status"]                     = Lang.T("Copie d'ordres"),
    };

    public static IEnumerable<(string Key, string Value)> Read(IMessage message)
    {
        // Output follows field-number order, not declaration order. Because this is an iterator,
        // the message is only read as the caller enumerates.
        foreach (var field in message.Descriptor.Fields.InFieldNumberOrder())
        {
            // Repeated and map fields hold collections rather than one scalar, so they are dropped
            // together with the excluded identity and envelope names.
            if (field.IsRepeated || field.IsMap || Excluded.Contains(field.Name)) continue;
            // Singular sub-messages are skipped whole; their inner fields are not flattened into
            // the output.
            if (field.FieldType == FieldType.Message) continue;
            // Fields with explicit presence are omitted when unset. Implicit-presence proto3
            // scalars have HasPresence false, so a default zero still appears, e.g. loss_limit 0
            // yields "0".
            if (field.HasPresence && !field.Accessor.HasValue(message)) continue;

            var raw = field.Accessor.GetValue(message);
            // Arm order matters: double, float and enums are all IFormattable, so they must be
            // matched before the generic IFormattable arm. Doubles keep up to ten decimals without
            // trailing zeros, e.g. 1234.50 gives "1234.5" and 0.30000000000000004 gives "0.3".
            // Floats keep up to six decimals. Integers go through the invariant IFormattable arm,
            // and enums give their C# member name.
            string? text = raw switch
            {
                double d => d.ToString("0.##########", CultureInfo.InvariantCulture),
                float f  => f.ToString("0.######", CultureInfo.InvariantCulture),
                bool b   => b ? Lang.T("oui") : Lang.T("non"),
                Enum e   => e.ToString(),
                IFormattable fm => fm.ToString(null, CultureInfo.InvariantCulture),
                _        => raw?.ToString() ?? "",
            };
            // Empty text is dropped, so an unset proto3 string never appears even though it has no
            // presence. Keys are raw proto field names, ready for Label and Number.
            if (!string.IsNullOrEmpty(text)) yield return (field.Name, text);
        }
    }

    /// <summary>
    /// Nombre depuis un message déjà converti en paires clé/valeur (forme de
    /// <see cref="Read"/>/la grille) — même tolérance : non numérique ou
    /// absent donne null, jamais d'exception.
    /// </summary>
    public static double? Number(IReadOnlyDictionary<string, string> fields, string key)
    {
        // A missing key gives null without parsing.
        if (!fields.TryGetValue(key, out var text)) return null;
        // NumberStyles.Float allows surrounding whitespace, a sign, a decimal point and an
        // exponent but no thousands separators, so "1e3" gives 1000. "NaN" and "Infinity" parse
        // but fail the finite check and give null. Bool fields formatted by Read as words never
        // parse as numbers.
        return double.TryParse(
                text,
                NumberStyles.Float,
                CultureInfo.InvariantCulture,
                out var value)
            && double.IsFinite(value) ? value : null;
    }

    /// <summary>
    /// Prefers the current auto-liquidation threshold and treats zero as absent. For example, a
    /// threshold of "0" with min_account_balance "48000" gives 48000, while a threshold of
    /// "49500.5" wins whatever the minimum balance. If both are missing, zero or unparsable, the
    /// result is null.
    /// </summary>
    public static double? Mll(IReadOnlyDictionary<string, string> fields) =>
        Number(fields, "auto_liq_threshold_current_value") is { } t && t != 0
            ? t
            : Number(fields, "min_account_balance") is { } m && m != 0 ? m : null;

    /// <summary>
    /// Unknown keys come back unchanged, e.g. "foo_bar" gives "foo_bar", so every field Read yields
    /// still has a displayable name.
    /// </summary>
    public static string Label(string key) =>
        Labels.TryGetValue(key, out var label) ? label : key;
}
