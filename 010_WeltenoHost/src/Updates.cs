using System;

namespace Welteno.Host;

/// <summary>Package entry of an update offer.</summary>
public sealed record UpdatePackage(string File, string Sha256, long Size);

/// <summary>An available update: its version, notes, package and download address.</summary>
public sealed record UpdateOffer(Version Version, string Notes, UpdatePackage Package, Uri Url);

/// <summary>An update that has been handed off but not yet confirmed.</summary>
public sealed record PendingUpdate(string Version, string File, string Sha256);

/// <summary>
/// An update transaction failed. <see cref="Integrity"/> is set when the
/// installed files may have been left damaged.
/// </summary>
public sealed class UpdateException(string message, bool integrity = false, bool temporary = false) : Exception(message)
{
    /// <summary>Set when the same check may pass later (a missing or refused signature, a package cut short).</summary>
    public bool Temporary { get; } = temporary;

    /// <summary>
    /// Captured once from the constructor argument, so it cannot change after the exception is
    /// thrown; it defaults to false, meaning installed files are assumed intact unless the thrower
    /// says otherwise.
    /// </summary>
    public bool Integrity { get; } = integrity;
}
