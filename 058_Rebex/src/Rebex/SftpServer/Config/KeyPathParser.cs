/*
 * Turns a 'key' option string into a KeyParseResult. The string is parsed as a RestPath (a path
 * plus ';name=value' options), and variables are expanded in the path and in the 'key' option. The
 * path is then classified by the 'cert:' prefix, by being a directory, or by its extension.
 * Classified paths go to the private-key reader, the certificate reader, or both in turn. For a
 * directory, each file is read through ReadKey again, and only successful results are kept.
 * Failures come back as Error values rather than exceptions, except for a null path and
 * unsupported location types.
 */
using System.Linq;
using System;
using System.IO;
using System.Security.Cryptography;
using Serilog;

namespace Rebex.SftpServer.Config;
using Path = System.IO.Path;

/// <summary>
/// Parser of 'key' configuration option.
/// </summary>
public static class KeyPathParser
{
    /// <summary>
    /// Matched case-insensitively in GetLocation. ExpandRestPath skips variable expansion for paths
    /// with this prefix.
    /// </summary>
    public const string CertStorePrefix = "cert:";

    private const string PasswordKey = "password";
    /// <summary>
    /// The only option name passed to WithKeys, so its value is expanded the same way as the path.
    /// </summary>
    internal const string KeyKey = "key";

    /// <summary>
    /// Parses and validates the <paramref name="path"/> and returns the appropriate certificate provider.
    /// </summary>
    public static KeyParseResult ReadKey(string path)
    {
        ArgumentNullException.ThrowIfNull(path);

        // parse path with its options
        if (!RestPath.TryParse(path, out var uri)) return new Error("Invalid path.");

        // WithKeys returns an expanded copy and leaves the parsed uri unchanged.
        var uriFlat = uri.WithKeys(KeyKey);

        var loc = GetLocation(uriFlat);

        return ReadLocationSpecific(uriFlat, loc);
    }
    private static KeyParseResult ReadCertObj(RestPath path, out bool encrypted)
    {
        // Assigned before the try so the out parameter has a value on every return, including the
        // catch path.
        encrypted = false;
        try
        {
            var sourceResult = CertificateLocations.Parse(path);
            if (sourceResult.IsError)
                return new Error(sourceResult.GetError());
            var source = sourceResult.GetValue();

            // The encrypted flag set here is what ReadLocationSpecific uses, for KeysOrCert, to
            // decide whether this error beats the private-key error.
            var privateKeyResult = CertificateLocations.OpenPrivateKey(source, out encrypted);
            if (privateKeyResult.IsError)
                return new Error(privateKeyResult.GetError());
            var privateKeyInfo = privateKeyResult.GetValue();

            var privateKey = new SshPrivateKey(privateKeyResult.GetValue());
            // Unknown location types throw instead of returning Error.
            return source.LocationType switch
            {
                CertificateLocationType.CertStore => new CertStoreObj(path.Path, source.Certificate, privateKey),
                CertificateLocationType.CertFile => new CertFileObj(source, privateKeyInfo, privateKey),
                _ => throw new NotSupportedException($"Location type {source.LocationType} is not supported.")
            };
        }
        catch (CertificateLocationException ex)
        {
            return new Error(ex.Message);
        }
    }

    private static KeyParseResult ReadPrivateKeyFile(RestPath path)
    {
        string[] supported = [PasswordKey];
        // Only 'password' is accepted, and the first other option is reported. For example,
        // "id.key; foo=1" gives "Invalid key 'foo'."
        if (path.Keys.Except(supported).Any())
            return new Error($"Invalid key '{path.Keys.Except(supported).First()}'.");

        if (!File.Exists(path.Path))
            return new Error($"Could not find key file '{path.Path}'.");

        try
        {
            FileInfo fileInfo = new FileInfo(path.Path);
            // Checked before parsing, so files over 32,767 bytes are never read as keys.
            if (fileInfo.Length > 32_767) // don't load random big files
                return new Error($"Key file '{path.Path}' is too large.");

            string? password = path.GetValueOrDefault(PasswordKey);
            // pass empty string if none was provided
            var privateKey = new SshPrivateKey(path.Path, password ?? string.Empty);

            // The flag is true only when a non-empty password option was given.
            return new KeyFileObj(path.Path, !string.IsNullOrEmpty(password), privateKey);
        }
        catch (CryptographicException ex)
        {
            return new Error($"Could not read private key from '{path.Path}': {ex.Message}");
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
            return new Error(ex.Message);
        }
        catch (Exception ex)
        {
            // Only exceptions outside the cryptographic and I/O cases are logged. All of them
            // still become an Error.
            Log.Error(ex, "Unexpected error while loading private key.");
            return new Error(ex.Message);
        }
    }

    private static KeyType GetLocation(RestPath uri)
    {
        if (uri.Path.StartsWith(CertStorePrefix, StringComparison.OrdinalIgnoreCase))
            return KeyType.CertificateOrStore;

        // A trailing separator counts as a directory even when it doesn't exist, which produces
        // the "does not exist" error later.
        if (Path.EndsInDirectorySeparator(uri.Path) || Directory.Exists(uri.Path))
            return KeyType.Directory;

        // Lowercasing lets ".PFX" match. Files with no extension or an unlisted one, such as
        // ".pem", fall to KeysOrCert.
        return Path.GetExtension(uri.Path).ToLowerInvariant() switch
        {
            // These extensions always contain certificate
            ".p12" => KeyType.CertificateOrStore,
            ".pfx" => KeyType.CertificateOrStore,
            ".crt" => KeyType.CertificateOrStore,
            ".cer" => KeyType.CertificateOrStore,
            // These extensions always contain private key
            ".key" => KeyType.PrivateKey,
            // We don't know what is the file, we need to try both.
            _ => KeyType.KeysOrCert,
        };
    }

    /// <summary>
    /// Opens path that is either directory, private key or certificate+key.
    /// </summary>
    /// <returns>Available key and certificate pairs.</returns>
    private static KeyParseResult ReadLocationSpecific(RestPath path, KeyType location)
    {
        switch (location)
        {
            case KeyType.Directory:
                if (!Directory.Exists(path.Path))
                    return new Error($"Directory '{path.Path}' does not exist.");
                // Each file goes back through ReadKey as its own path string. Unreadable files are
                // dropped without an error, subdirectories are not listed, and an empty folder
                // yields an empty array.
                var pairs = Directory.GetFiles(path.Path).Select(ReadKey).OfType<ILocalFileObj>().ToArray();

                return new AvailableFilesObj(path.Path, pairs);
            case KeyType.PrivateKey:
                return ReadPrivateKeyFile(path);

            case KeyType.CertificateOrStore:
                return ReadCertObj(path, out _);
            case KeyType.KeysOrCert:
            {
                // The private-key reader is tried first, and a success is returned without trying
                // the certificate reader.
                var testPrivateKey = ReadPrivateKeyFile(path);
                if (testPrivateKey is ILocalFileObj) return testPrivateKey;

                var testCertificate = ReadCertObj(path, out var encrypted);
                if (testCertificate is ILocalFileObj) return testCertificate;

                // if private key file gave better error use that
                return encrypted ? testCertificate : testPrivateKey;
            }
            default:
                throw new NotSupportedException();
        }
    }

    private enum KeyType
    {
        Directory = 0,
        PrivateKey = 1,
        CertificateOrStore = 2,
        KeysOrCert = 3,
    }
}
