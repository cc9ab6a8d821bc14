using System.Security.Cryptography;

namespace Welteno.Recorder.Storage;

/// <summary>
/// Protects a small secret (the vault key) at the application layer. The vault key is what
/// encrypts stored Welteno password blobs, so protecting it keeps ciphertext and key from
/// being scraped together from one user's directory.
/// </summary>
public interface ISecretProtector
{
    /// <summary>
    /// Returns an opaque blob that only Unprotect on the same store can reverse.
    /// </summary>
    byte[] Protect(byte[] plain);
    byte[] Unprotect(byte[] blob);
}
