/*
 * Encrypts and decrypts byte buffers with AES-GCM under one fixed 256-bit key. Each result is a
 * single self-describing blob. Protect draws a fresh random nonce on every call and writes the
 * magic prefix, nonce, tag and ciphertext into one array. Unprotect checks the prefix and minimum
 * length, then reads the same offsets back.
 */
using System;
using System.Security.Cryptography;

namespace Welteno.Recorder.Storage;

/// <summary>
/// Protection AES-GCM avec une clé de 256 bits.
/// Format : en-tête | nonce (12) | tag (16) | chiffré.
/// </summary>
public sealed class AesGcmProtector : ISecretProtector
{
    private const int NonceSize = 12;
    private const int TagSize = 16;

    private static readonly byte[] Magic = "SXV2"u8.ToArray();

    private readonly byte[] _key;

    public AesGcmProtector(byte[] key)
    {
        // Any key length other than 32 bytes is rejected. The array is kept by reference, so later
        // changes to it by the caller change the key.
        if (key.Length != 32)
            throw new ArgumentException("Clé de 256 bits attendue.", nameof(key));
        _key = key;
    }

    public byte[] Protect(byte[] plain)
    {
        // GCM ciphertext has the same length as the plaintext, so a 10-byte input gives a blob of
        // 4 + 12 + 16 + 10 = 42 bytes.
        var blob = new byte[Magic.Length + NonceSize + TagSize + plain.Length];
        Magic.CopyTo(blob, 0);
        var nonce = blob.AsSpan(Magic.Length, NonceSize);
        RandomNumberGenerator.Fill(nonce);
        using var aes = new AesGcm(_key, TagSize);
        aes.Encrypt(
            nonce,
            plain,
            blob.AsSpan(Magic.Length + NonceSize + TagSize),
            blob.AsSpan(Magic.Length + NonceSize, TagSize));
        return blob;
    }

    public byte[] Unprotect(byte[] blob)
    {
        // A blob of exactly 32 bytes passes this check and decrypts to an empty array. A wrong key
        // or any altered byte makes Decrypt throw when the tag is checked.
        if (blob.Length < Magic.Length + NonceSize + TagSize
            || !blob.AsSpan(0, Magic.Length).SequenceEqual(Magic))
            throw new CryptographicException("Format de coffre inconnu.");

        var plain = new byte[blob.Length - Magic.Length - NonceSize - TagSize];
        using var aes = new AesGcm(_key, TagSize);
        aes.Decrypt(
            blob.AsSpan(Magic.Length, NonceSize),
            blob.AsSpan(Magic.Length + NonceSize + TagSize),
            blob.AsSpan(Magic.Length + NonceSize, TagSize),
            plain);
        return plain;
    }
}
