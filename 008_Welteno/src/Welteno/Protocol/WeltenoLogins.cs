using Renlarex;

namespace Welteno.Protocol;

/// Ce que l'échec d'ouverture de session dit du compte. Pur.
public static class WeltenoLogins
{
    /// Vrai si le problème rapporté est un refus de login avec rp_code 13.
    public static bool IsDead(string problem) =>
        problem.Contains("Login refusé", StringComparison.Ordinal)
        && problem.Contains("rp_code 13", StringComparison.Ordinal);
}
