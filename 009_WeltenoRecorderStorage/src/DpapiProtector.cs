/*
 * Protects and unprotects bytes with Windows DPAPI, scoped to the current user, so a blob only
 * decrypts under the same user account.
 */
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Text;

namespace Welteno.Recorder.Storage;

/// <summary>Protection par le trousseau Windows (DPAPI), liée à l'utilisateur courant.</summary>
[SupportedOSPlatform("windows")]
public sealed class DpapiProtector : ISecretProtector
{
    /// <summary>
    /// The same entropy goes into both calls. Unprotecting with different entropy fails.
    /// </summary>
    private static readonly byte[] Entropy = Encoding.UTF8.GetBytes("TorleViaChart.CredentialVault.v1");

    public byte[] Protect(byte[] plain)
        => ProtectedData.Protect(plain, Entropy, DataProtectionScope.CurrentUser);

    public byte[] Unprotect(byte[] blob)
        => ProtectedData.Unprotect(blob, Entropy, DataProtectionScope.CurrentUser);
}
