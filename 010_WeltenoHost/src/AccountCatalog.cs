namespace Welteno.Host;

/// <summary>
/// Un compte Welteno connu. @p Name est le nom d'affichage connu a l'avance (Topstep
/// l'expose) ; <c>null</c> lorsqu'on ne le connaît pas.
/// </summary>
/// <param name="Name">Nom d'affichage connu a l'avance, ou <c>null</c>.</param>
public sealed record KnownAccount(int Number, string? Name);

/// <summary>
/// Une ligne du selecteur de compte. @p Id est la valeur choisie ; @p Label est le
/// libelle affiche, rendu aussi par <see cref="ToString"/>.
/// </summary>
public sealed record AccountChoice(string Id, string Label)
{
    /// <summary>
    /// The picker shows ToString, so only the label appears and the Id stays hidden.
    /// </summary>
    public override string ToString() => Label;
}

/// <summary>
/// Denomination d'un compte Welteno : libelle du suffixe demo et denomination deduite
/// du systeme et de l'identifiant du compte.
/// </summary>
public static class AccountNames
{
    /// <summary>
    /// Libelle traduit du suffixe des comptes demo.
    /// </summary>
    public static string Demo => Protocol.Lang.T("Démo");

    /// <summary>
    /// Termes de l'objectif, dans l'ordre de priorite de l'identifiant.
    /// </summary>
    static readonly string[] Terms = ["Test", "Eval", "PA", "Funded", "Live", "Sim", "Practice"];

    /// <summary>
    /// Denomination canonique d'un compte, deduite de son identifiant et du systeme :
    /// <c>Bulenox PA 059</c> pour le systeme <c>Bulenox Trading</c> et l'identifiant
    /// <c>PA0059</c>. Ne retient que le <b>terme de l'objectif</b> (<see cref="Terms"/>)
    /// place juste avant les chiffres finaux, et <b>au plus 3</b> de ces chiffres.
    /// Identifiant sans terme connu : « Bulenox 059 ». Pas de systeme exploitable
    /// (vide, « Welteno 01 » et derives) ou pas de chiffres finaux : « Compte NN ».
    /// </summary>
    public static string Deduce(string system, string accountId, int number)
    {
        // Only one "Trading" or "Trader" at the very end is removed, ignoring case. For example,
        // "Bulenox Trading" becomes "Bulenox", and the second Trim removes the space left behind.
        var broker = System.Text.RegularExpressions.Regex.Replace(system.Trim(), "(Trading|Trader)$", "",
            System.Text.RegularExpressions.RegexOptions.IgnoreCase).Trim();
        // Group 1 is the letters right before the final digits, and the lookbehind stops it from
        // starting inside a longer run of letters. With no digits at the end, the match fails and
        // the method falls back to "Compte NN".
        var m = System.Text.RegularExpressions.Regex.Match(accountId, @"(?:(?<![A-Za-z])([A-Za-z]+))?(\d+)$");
        // An empty broker, or one starting with "Welteno", gives "Compte" plus the number padded
        // to two digits, so 7 becomes "Compte 07".
        if (broker.Length == 0 || broker.StartsWith("Welteno", StringComparison.OrdinalIgnoreCase) || !m.Success)
            return $"Compte {number:00}";
        var digits = m.Groups[2].Value;
        var obj = Terms.FirstOrDefault(t => t.Equals(m.Groups[1].Value, StringComparison.OrdinalIgnoreCase));
        // Only one matched term (compared ignoring case) is kept, and a null term drops out of the
        // join. Only the last three digits are shown, so "PA0059" gives "059" and "12" stays "12".
        return string.Join(" ", new[] { broker, obj, digits[^Math.Min(3, digits.Length)..] }.Where(x => x is not null));
    }
}

/// <summary>
/// Reglage de la copie d'ordres : un compte lanceur et ses copieurs.
/// </summary>
/// <param name="Leader">Compte lanceur, ou <c>null</c>.</param>
/// <param name="Followers">Comptes copieurs.</param>
public sealed record CopySettings(string? Leader, IReadOnlyList<CopyFollower> Followers)
{
    /// <summary>Valeur totalement vide.</summary>
    public static readonly CopySettings None = new((string?)null, []);
}

/// <summary>
/// Une ligne du tableau des comptes. @p AccountId sert de cle stable ; le reste est pret
/// a afficher. <see cref="Net"/> reste la position signee du compte.
/// </summary>
public sealed record AccountRow(string AccountId, string Name, bool IsDemo, string Links, string Status, bool Locked,
    long Net, int Orders, double? OpenPnl, double? DayPnl, double Fees, double? NetPnl,
    double? Balance, double? BuyingPower, string LossLimit, string Limit, string Copy, string Connection,
    string Positions = "", string? Color = null,
    double? Mll = null, double? MllMargin = null, double? MllDrawdown = null)
{
    /// <summary>Contrats que la copie pousse depuis ce compte ; zero par defaut.</summary>
    public int CopyLots { get; init; }
}
