namespace Welteno.Protocol;

/// <summary>
/// Authentification : utilisateur, mot de passe et système visé.
/// Le champ system_name de la requête login doit contenir exactement cette valeur.
/// </summary>
public sealed class WeltenoCredentials(string user, string password, string systemName)
{
    /// <summary>
    /// User and Password stay internal so only this assembly can read them; a null argument fails
    /// at construction rather than at login.
    /// </summary>
    internal string User { get; } = user ?? throw new ArgumentNullException(nameof(user));
    internal string Password { get; } = password ?? throw new ArgumentNullException(nameof(password));
    /// <summary>
    /// SystemName is the one public field, since it is not a secret and is sent as system_name.
    /// </summary>
    public string SystemName { get; } = systemName ?? throw new ArgumentNullException(nameof(systemName));

    /// <summary>Caviardeur propre à ces identifiants (utilisateur et mot de passe masqués).</summary>
    public CredentialRedactor CreateRedactor() => new(User, Password);

    /// <summary>Identifiant opaque de ces identifiants — aucun secret en clair, dans aucun journal.
    /// Permet de reconnaître deux sessions souhaitant le même compte sans comparer les contenus.</summary>
    public string LoginKey() => Convert.ToHexString(
        System.Security.Cryptography.SHA256.HashData(System.Text.Encoding.UTF8.GetBytes(SystemName + "\n" + User)));

    /// <summary>Vrai si ces identifiants sont ceux d'un login donné — sans que les secrets ne sortent
    /// de cet objet. Sert à ne pas ouvrir une nouvelle connexion pour les mêmes identifiants.</summary>
    public bool SameLogin(string user, string systemName) =>
        User == user && SystemName == systemName;

    /// <summary>Rendu sûr des identifiants : jamais les valeurs sensibles — elles se retrouvent
    /// dans les diagnostics et traces.</summary>
    public override string ToString() =>
        $"WeltenoCredentials(system={SystemName}, user=***, password=***)";
}

/// <summary>
/// Caviardeur de chaînes : toute occurrence d’un secret connu est remplacée par ***.
/// </summary>
public sealed class CredentialRedactor
{
    /// <summary>Caviardeur inerte, destiné aux tests et aux usages sans secret à protéger.</summary>
    public static CredentialRedactor None { get; } = new();

    /// <summary>
    /// Secrets are held longest first, so a secret that contains a shorter one is masked whole
    /// before the shorter one could split it.
    /// </summary>
    private readonly string[] _secrets;

    /// <summary>
    /// Null or empty secrets are dropped, because replacing an empty string would be meaningless;
    /// with no arguments the redactor changes nothing.
    /// </summary>
    public CredentialRedactor(params string[] secrets) =>
        _secrets = secrets.Where(s => !string.IsNullOrEmpty(s))
                          .Select(s => s)
                          .OrderByDescending(s => s.Length)
                          .ToArray();

    public string Redact(string text)
    {
        // A null input comes back as an empty string, so callers can log the result without a null
        // check.
        if (string.IsNullOrEmpty(text)) return text ?? "";
        // Matching ignores case, so "Secret" is masked inside "SECRET=1" too.
        foreach (var s in _secrets)
            text = text.Replace(s, "***", StringComparison.OrdinalIgnoreCase);
        return text;
    }
}
