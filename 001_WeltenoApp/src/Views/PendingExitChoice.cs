namespace Welteno.App.Views;

/// <summary>Choice offered when exiting with pending work.</summary>
public enum PendingExitChoice
{
    /// <summary>
    /// Stays without exiting.
    /// </summary>
    Stay,
    Keep,
    Cancel,
}
