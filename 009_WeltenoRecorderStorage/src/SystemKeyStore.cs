using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace Welteno.Recorder.Storage;

/// <summary>
/// The OS secret store holding the vault key. Windows is handled by DPAPI (user-bound,
/// nothing readable from disk). macOS keeps the key in the login keychain and Linux in
/// libsecret, both of which unlock with the user's account session. Probe via
/// <see cref="CreateProtector"/> which returns null where the service is unavailable, so
/// the caller can fall back rather than fail.
/// </summary>
public static class SystemKeyStore
{
    private const string Service = "StringXChart";
    private const string Account = "vault-key";

    /// <summary>
    /// Returns the OS-bound protector, or null if no secret service is reachable. libsecret
    /// is a plain shared library, so on a headless box the P/Invoke link fails with a
    /// linkage exception rather than returning null - treat that as unavailable here,
    /// never as fatal.
    /// </summary>
    public static ISecretProtector? CreateProtector()
    {
        try
        {
            if (OperatingSystem.IsWindows()) return new DpapiProtector();
            var key = OperatingSystem.IsMacOS() ? MacKeychain.GetOrCreate()
                    : OperatingSystem.IsLinux() ? LibSecret.GetOrCreate() : null;
            // Windows needs no stored key; elsewhere a null key from either store becomes a null
            // protector.
            return key is null ? null : new AesGcmProtector(key);
        }
        catch (Exception ex) when (ex is DllNotFoundException or EntryPointNotFoundException
                                      or BadImageFormatException
                                      or InvalidOperationException or FormatException or ArgumentException)
        {
            return null;
        }
    }

    /// <summary>
    /// 32 random bytes from the cryptographic generator, a 256-bit AES key; the same width is
    /// stored in both keychain and libsecret.
    /// </summary>
    private static byte[] NewKey() => RandomNumberGenerator.GetBytes(32);

    // login keychain via Security.framework, reached as a plain C library
    private static class MacKeychain
    {
        private const string Security = "/System/Library/Frameworks/Security.framework/Security";
        private const string CoreFoundation = "/System/Library/Frameworks/CoreFoundation.framework/CoreFoundation";

        [DllImport(Security)]
        private static extern int SecKeychainFindGenericPassword(
            IntPtr keychain, uint serviceLength, byte[] service, uint accountLength, byte[] account,
            out uint passwordLength, out IntPtr passwordData, out IntPtr item);

        [DllImport(Security)]
        private static extern int SecKeychainAddGenericPassword(
            IntPtr keychain, uint serviceLength, byte[] service, uint accountLength, byte[] account,
            uint passwordLength, byte[] passwordData, out IntPtr item);

        [DllImport(Security)]
        private static extern int SecKeychainItemFreeContent(IntPtr attrList, IntPtr data);

        [DllImport(CoreFoundation)]
        private static extern void CFRelease(IntPtr handle);

        public static byte[]? GetOrCreate()
        {
            var service = Encoding.UTF8.GetBytes(Service);
            var account = Encoding.UTF8.GetBytes(Account);

            var status = SecKeychainFindGenericPassword(IntPtr.Zero, (uint)service.Length, service,
                (uint)account.Length, account, out var len, out var data, out var item);

            if (status == 0)
            {
                try
                {
                    var raw = new byte[(int)len];
                    Marshal.Copy(data, raw, 0, (int)len);
                    // The key is kept as base64 text so the keychain password stays printable; a
                    // 32-byte key becomes 44 ASCII characters.
                    return Convert.FromBase64String(Encoding.ASCII.GetString(raw));
                }
                finally
                {
                    // Runs even when base64 decoding throws, so the returned password buffer and
                    // item reference are released on every path after a successful find.
                    SecKeychainItemFreeContent(IntPtr.Zero, data);
                    if (item != IntPtr.Zero) CFRelease(item);
                }
            }

            // Any status other than "not found" means the keychain is locked, denied or
            // unreachable; creating a new key then could replace a readable one, so report no
            // store instead.
            if (status != -25300) return null; // errSecItemNotFound only

            var key = SystemKeyStore.NewKey();
            var pw = Encoding.ASCII.GetBytes(Convert.ToBase64String(key));
            status = SecKeychainAddGenericPassword(IntPtr.Zero, (uint)service.Length, service,
                (uint)account.Length, account, (uint)pw.Length, pw, out var stored);
            // A failed add yields no store rather than a key that would be lost on the next run
            // and leave earlier ciphertext unreadable.
            if (status != 0) return null;
            if (stored != IntPtr.Zero) CFRelease(stored);
            return key;
        }
    }

    // libsecret via GLib, reached as a plain C library. The schema is built by hand as
    // unmanaged memory to avoid the varargs SecretSchema macro. The schema is never freed.
    private static class LibSecret
    {
        private const string Lib = "libsecret-1.so.0";
        private const string Glib = "libglib-2.0.so.0";

        [DllImport(Lib, CharSet = CharSet.Ansi)]
        private static extern IntPtr secret_password_lookup_sync(
            IntPtr schema, IntPtr cancellable, out IntPtr error,
            string attribute, string value, IntPtr end);

        [DllImport(Lib, CharSet = CharSet.Ansi)]
        private static extern int secret_password_store_sync(
            IntPtr schema, string? collection, string label, string password, IntPtr cancellable,
            out IntPtr error, string attribute, string value, IntPtr end);

        [DllImport(Lib)]
        private static extern void secret_password_free(IntPtr password);

        [DllImport(Glib)]
        private static extern void g_error_free(IntPtr error);

        // SecretSchema: name (char*), flags (int32), then 32 attributes of {name, type}
        // = 16 + 32 * 16 = 528 bytes. Allocated HGlobal so it lives for the process.
        private static IntPtr BuildSchema()
        {
            var buf = Marshal.AllocHGlobal(1024);
            // Zeroing matters: every attribute slot after the first must read as a null name,
            // which is how libsecret finds the end of the attribute list, and a type of zero is a
            // string attribute.
            for (var i = 0; i < 1024; i++) Marshal.WriteByte(buf, i, 0);
            Marshal.WriteIntPtr(buf, 0, Marshal.StringToHGlobalAnsi("org.stringxchart.Vault"));
            // The first attribute entry starts at offset 16, after the 8-byte name pointer and the
            // flags padded to 8 bytes on a 64-bit process.
            Marshal.WriteIntPtr(buf, 16, Marshal.StringToHGlobalAnsi("account"));
            return buf;
        }

        public static byte[]? GetOrCreate()
        {
            var schema = BuildSchema();

            var found = secret_password_lookup_sync(schema, IntPtr.Zero, out var error,
                "account", Account, IntPtr.Zero);
            // A set error takes precedence over the result; lookup failure such as no running
            // secret service is reported as no store, not as a missing key.
            if (error != IntPtr.Zero) { g_error_free(error); return null; }

            if (found != IntPtr.Zero)
            {
                try { return Convert.FromBase64String(Marshal.PtrToStringAnsi(found)!); }
                finally { secret_password_free(found); }
            }

            var key = SystemKeyStore.NewKey();
            var stored = secret_password_store_sync(schema, "default", "Squirrel X", Convert.ToBase64String(key),
                IntPtr.Zero, out error, "account", Account, IntPtr.Zero);
            if (error != IntPtr.Zero) { g_error_free(error); return null; }
            // Store returns nonzero on success; only then is the new key handed back, so it is
            // always persisted before use.
            return stored == 0 ? null : key;
        }
    }
}
