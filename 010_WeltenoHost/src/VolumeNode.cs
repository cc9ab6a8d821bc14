namespace Welteno.Host;

/// <summary>
/// Nœud d'un profil de volume : nœud de fort volume ou non, prix, bornes basse et haute, volume, force relative et nombre de nœuds fusionnés.
/// </summary>
public sealed record VolumeNode(bool Hvn, double Price, double Low, double High, long Volume, double Strength, int Merged = 1);
