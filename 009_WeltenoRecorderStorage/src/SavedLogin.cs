namespace Welteno.Recorder.Storage;

/// <summary>Identifiants de connexion mémorisés dans le coffre.</summary>
public sealed record SavedLogin(
    string Gateway,
    string System,
    string User,
    string Password,
    bool AutoConnect)
{
    /// <summary>Utilisateur et mot de passe ne sortent jamais en clair dans un texte.</summary>
    public override string ToString()
        => $"SavedLogin(gateway={Gateway}, system={System}, user=***, password=***, auto={AutoConnect})";
}
