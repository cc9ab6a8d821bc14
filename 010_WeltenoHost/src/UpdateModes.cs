using static Welteno.Protocol.Lang;

namespace Welteno.Host;

/// <summary>Options du réglage de mise à jour (UI et persistance comprises).</summary>
public static class UpdateModes
{
    /// <summary>
    /// These constants must match the Mode strings in All, which are what gets stored and
    /// validated.
    /// </summary>
    public const string Off = "off", Notify = "notify", Auto = "auto";

    /// <summary>Valeur stockée → libellé affiché.</summary>
    public static readonly (string Mode, string Label)[] All =
    [
        ("auto", T("Automatique (installée au prochain démarrage)")),
        ("notify", T("Prévenir (rien ne s'installe sans mon accord)")),
        ("off", T("Désactivées")),
    ];
}
