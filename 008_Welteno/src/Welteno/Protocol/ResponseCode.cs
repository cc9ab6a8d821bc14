using Google.Protobuf.Collections;

namespace Welteno.Protocol;

/// <summary>
/// rp_code d'une réponse : le code en tête (« 0 » = succès), puis le texte qui l'explique.
/// </summary>
public readonly record struct ResponseCode(string? Code, string Text)
{
    public static ResponseCode From(RepeatedField<string> rpCode) =>
        rpCode.Count == 0 ? new(null, "") : new(rpCode[0], string.Join(" ", rpCode.Skip(1)));

    public bool IsPresent => Code is not null;

    public bool IsOk => Code == "0";

    public override string ToString() =>
        Code is null ? "pas de rp_code" : Text.Length == 0 ? $"rp_code {Code}" : $"rp_code {Code} ({Text})";
}
