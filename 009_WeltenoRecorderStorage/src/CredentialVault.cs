/*
 * Keeps three secrets in LocalStore, each under its own key: one login, a list of saved
 * connections and a remote token. Each save turns the value into UTF-8 bytes, using JSON for
 * logins and raw text for the token. It passes those bytes through the protector, stores the
 * result and zeroes the plaintext buffer. Each load reverses these steps. A missing protector, a
 * missing entry or a blob that cannot be decrypted is reported as absent. Saving needs a
 * protector, but clearing does not.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace Welteno.Recorder.Storage;

/// <summary>
/// Coffre des identifiants : les secrets sont chiffrés avant d'être confiés au
/// magasin local, et les copies en clair sont effacées de la mémoire après usage.
/// </summary>
public sealed class CredentialVault
{
    private const string Key = "welteno.login";
    private const string ConnectionsKey = "welteno.connections";
    private const string TicksTokenKey = "ticks.remote.token";

    private readonly LocalStore _store;
    /// <summary>
    /// Null means there is no system keyring. Saves then throw, and loads return null or an empty
    /// list.
    /// </summary>
    private readonly ISecretProtector? _protector;

    public CredentialVault(LocalStore store, ISecretProtector? protector)
    {
        _store = store;
        _protector = protector;
    }

    /// <summary>
    /// Windows-only shortcut that uses DPAPI as the protector.
    /// </summary>
    [SupportedOSPlatform("windows")]
    public CredentialVault(LocalStore store) : this(store, new DpapiProtector())
    {
    }

    public bool IsAvailable => _protector != null;

    public ISecretProtector? Protector => _protector;

    public void Save(SavedLogin login)
    {
        if (_protector == null)
            throw new InvalidOperationException("Coffre indisponible : aucun trousseau système.");
        // The finally block zeroes this buffer even when Protect or SetSecret throws.
        var plain = JsonSerializer.SerializeToUtf8Bytes(login);
        try
        {
            _store.SetSecret(Key, _protector.Protect(plain));
        }
        finally
        {
            CryptographicOperations.ZeroMemory(plain);
        }
    }

    public SavedLogin? Load()
    {
        if (_protector == null)
            return null;
        var blob = _store.GetSecret(Key);
        if (blob == null)
            return null;

        // This is declared outside the try so the finally block can clear it. It stays null when
        // Unprotect throws, which is why the null check is needed.
        byte[]? plain = null;
        try
        {
            plain = _protector.Unprotect(blob);
            return JsonSerializer.Deserialize<SavedLogin>(plain);
        }
        catch (Exception e) when (e is CryptographicException or JsonException)
        {
            // A blob that is corrupted or was sealed under another key fails authentication or
            // parsing, and it is returned as "no saved login" instead of an error.
            return null;
        }
        finally
        {
            if (plain != null)
                CryptographicOperations.ZeroMemory(plain);
        }
    }

    /// <summary>
    /// Only deletes the entry, so it works even when IsAvailable is false.
    /// </summary>
    public void Clear() => _store.DeleteSecret(Key);

    public void SaveConnections(IReadOnlyList<SavedLogin> logins)
    {
        if (_protector == null)
            throw new InvalidOperationException("Coffre indisponible : aucun trousseau système.");
        var plain = JsonSerializer.SerializeToUtf8Bytes(logins);
        try
        {
            _store.SetSecret(ConnectionsKey, _protector.Protect(plain));
        }
        finally
        {
            CryptographicOperations.ZeroMemory(plain);
        }
    }

    public IReadOnlyList<SavedLogin> LoadConnections()
    {
        if (_protector == null)
            return Array.Empty<SavedLogin>();
        var blob = _store.GetSecret(ConnectionsKey);
        if (blob == null)
            return Array.Empty<SavedLogin>();

        try
        {
            var plain = _protector.Unprotect(blob);
            try
            {
                // A stored JSON literal null deserializes to null, and an empty list replaces it
                // here.
                return JsonSerializer.Deserialize<List<SavedLogin>>(plain) ?? new List<SavedLogin>();
            }
            finally
            {
                // This inner finally zeroes the buffer before the outer catch runs when parsing
                // throws JsonException.
                CryptographicOperations.ZeroMemory(plain);
            }
        }
        catch (Exception e) when (e is CryptographicException or JsonException)
        {
            return Array.Empty<SavedLogin>();
        }
    }

    public void SaveTicksToken(string token)
    {
        if (_protector == null)
            throw new InvalidOperationException("Coffre indisponible : aucun trousseau système.");
        // The token is stored as raw UTF-8 bytes, not JSON.
        var plain = Encoding.UTF8.GetBytes(token);
        try
        {
            _store.SetSecret(TicksTokenKey, _protector.Protect(plain));
        }
        finally
        {
            CryptographicOperations.ZeroMemory(plain);
        }
    }

    public string? LoadTicksToken()
    {
        if (_protector == null)
            return null;
        var blob = _store.GetSecret(TicksTokenKey);
        if (blob == null)
            return null;

        byte[]? plain = null;
        try
        {
            plain = _protector.Unprotect(blob);
            return Encoding.UTF8.GetString(plain);
        }
        catch (CryptographicException)
        {
            // Only decryption errors are caught here. Encoding.UTF8 by default replaces malformed
            // bytes instead of throwing.
            return null;
        }
        finally
        {
            if (plain != null)
                CryptographicOperations.ZeroMemory(plain);
        }
    }

    public void ClearTicksToken() => _store.DeleteSecret(TicksTokenKey);
}
