/*
 * Turns a location string, which is a path optionally followed by key=value arguments, into loaded
 * private keys. Load parses the string into a KeyLoaderLocation and expands the path and the "key"
 * argument. It then picks a LoadMode from the cert: prefix, a directory or the file extension, and
 * dispatches to the key file or certificate loader; folder mode feeds each file back through Load.
 * Most load errors come back as a KeyLoaderFailure record carrying a message rather than as
 * exceptions, and PrivateKeySet lets callers keep at most one key per algorithm.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Serilog;

namespace Rebex.SftpServer;
using Path = System.IO.Path;

public static class KeyLoader
{
    /// <summary>
    /// Folder_File_Cert covers paths that are not directories and have no recognized extension; it
    /// tries the key file loader first, then the certificate loader.
    /// </summary>
    private enum LoadMode
    {
        Folder, File, Cert, Folder_File_Cert
    }

    /// <summary>
    /// Values starting with this prefix, in any letter case, skip expansion in ExpandValue and
    /// always select LoadMode.Cert.
    /// </summary>
    public const string CertSchemeId = "cert:";
    private const string CloudBlobKeySecurityPasswordName = "password";
    internal const string AwsSecretsManagerKeySecretKey = "key";

    public static KeyLoaderResult Load(string path)
    {
        ArgumentNullException.ThrowIfNull(path);

        if (!KeyLoaderLocation.TryParse(path, out var location)) return new KeyLoaderFailure("Invalid path.");
        // Expansion runs before GetLoadMode so the directory and extension checks see the real
        // path. An environment variable naming a folder would otherwise not exist as a directory
        // and would fall through to Folder_File_Cert.
        KeyLoaderLocation expandedLocation = location.ExpandPathAndKeys(AwsSecretsManagerKeySecretKey);

        var loadMode = GetLoadMode(expandedLocation);
        return LoadFromExpandedLocation(expandedLocation, loadMode);
    }

    /// <summary>
    /// Parse and load failures from CertificateLoader, and a thrown LocationParsingException,
    /// become KeyLoaderFailure; other exceptions propagate. isCertStore stays false if parsing
    /// fails first, and the Folder_File_Cert branch uses it to pick which failure to report.
    /// </summary>
    private static KeyLoaderResult LoadFromCertStore(KeyLoaderLocation location, out bool isCertStore)
    {
        isCertStore = false;
        try
        {
            var locationParseResult = CertificateLoader.ParseLocation(location);
            if (locationParseResult.IsFailure) return new KeyLoaderFailure(locationParseResult.GetFailure());

            var certStoreLocation = locationParseResult.GetSuccess();
            var certLoadResult = CertificateLoader.LoadCertificate(certStoreLocation, out isCertStore);
            if (certLoadResult.IsFailure) return new KeyLoaderFailure(certLoadResult.GetFailure());

            var certificate = certLoadResult.GetSuccess();
            var key = new PrivateKey(certificate);
            KeyLoaderResult result;
            switch (certStoreLocation.LocationType)
            {
                case CertLocationType.File:
                    result = new KeyLoaderKeyFromCertFile(location.Location, certStoreLocation.Password, key);
                    break;
                case CertLocationType.Store:
                    result = new KeyLoaderKeyFromCertStore(certStoreLocation, certificate, key);
                    break;
                default:
                    throw new NotSupportedException($"Location type {certStoreLocation.LocationType} is not supported.");
            }
            return result;
        }
        catch (LocationParsingException ex)
        {
            return new KeyLoaderFailure(ex.Message);
        }
    }

    /// <summary>
    /// Cheap checks run before any parsing: argument names (only password is allowed), existence,
    /// then a size cap of 32767 bytes. CryptographicException messages get the path prepended, I/O
    /// and access errors pass their message through, and any other exception is also logged.
    /// </summary>
    private static KeyLoaderResult LoadFromFile(KeyLoaderLocation location)
    {
        string[] allowedKeys = { CloudBlobKeySecurityPasswordName };
        if (location.Keys.Except(allowedKeys).Any())
        {
            return new KeyLoaderFailure($"Invalid key '{location.Keys.Except(allowedKeys).First()}'.");
        }
        if (!File.Exists(location.Location))
        {
            return new KeyLoaderFailure($"Could not find key file '{location.Location}'.");
        }
        try
        {
            var fileInfo = new FileInfo(location.Location);
            if (fileInfo.Length > 32767)
            {
                return new KeyLoaderFailure($"Key file '{location.Location}' is too large.");
            }
            // Without a password argument the key is opened with an empty password, and the
            // boolean passed to KeyLoaderKeyFromFile is false; an explicit empty password behaves
            // the same.
            location.TryGetValue(CloudBlobKeySecurityPasswordName, out var password);
            var privateKey = new PrivateKey(location.Location, password ?? "");
            return new KeyLoaderKeyFromFile(location.Location, !string.IsNullOrEmpty(password), privateKey);
        }
        catch (CryptographicException ex)
        {
            return new KeyLoaderFailure($"Could not read private key from '{location.Location}': {ex.Message}");
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
            return new KeyLoaderFailure(ex.Message);
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Unexpected error while loading private key.");
            return new KeyLoaderFailure(ex.Message);
        }
    }

    /// <summary>
    /// The cert: prefix wins first. Next, a trailing separator means Folder even if the path does
    /// not exist, as does an existing directory. Only then does the lowercased extension decide:
    /// "host.PFX" gives Cert, "host.key" gives File, and "host" or "host.pem" gives
    /// Folder_File_Cert.
    /// </summary>
    private static LoadMode GetLoadMode(KeyLoaderLocation location)
    {
        if (location.Location.StartsWith(CertSchemeId, StringComparison.OrdinalIgnoreCase)) return LoadMode.Cert;
        if (Path.EndsInDirectorySeparator(location.Location) || Directory.Exists(location.Location)) return LoadMode.Folder;

        var extension = Path.GetExtension(location.Location).ToLowerInvariant();
        return extension switch
        {
            ".p12" or ".pfx" or ".crt" or ".cer" => LoadMode.Cert,
            ".key" => LoadMode.File,
            _ => LoadMode.Folder_File_Cert,
        };
    }

    private static KeyLoaderResult LoadFromExpandedLocation(KeyLoaderLocation location, LoadMode loadMode)
    {
        switch (loadMode)
        {
            case LoadMode.Folder:
            {
                if (!Directory.Exists(location.Location))
                    return new KeyLoaderFailure($"Directory '{location.Location}' does not exist.");

                // Only files directly in the folder are read, each through Load with its bare
                // path, so the folder's own arguments are not passed on and failing files are
                // dropped silently. A folder without loadable keys still returns
                // KeyLoaderKeyFromFolder with empty Keys, so Success is true but HasKeys is false.
                var results = Directory.GetFiles(location.Location)
                    .Select(Load)
                    .OfType<KeyLoaderResultKey>()
                    .ToArray();

                return new KeyLoaderKeyFromFolder(location.Location, results);
            }
            case LoadMode.File:
                return LoadFromFile(location);
            case LoadMode.Cert:
                return LoadFromCertStore(location, out _);
            case LoadMode.Folder_File_Cert:
            {
                // no extension determined; try file first, then cert
                var result = LoadFromFile(location);
                if (result is KeyLoaderResultKey) return result;

                var resultFromStore = LoadFromCertStore(location, out bool isCertStore);
                if (resultFromStore is KeyLoaderResultKey) return resultFromStore;
                // Both attempts failed: the certificate failure is returned only when
                // LoadCertificate reported a certificate store; otherwise the key file failure,
                // such as a missing file, is reported.
                return isCertStore ? resultFromStore : result;
            }
            default:
                throw new NotSupportedException();
        }
    }
}

/// <summary>
/// A result of attempt to load a private key.
/// </summary>
public abstract record KeyLoaderResult
{
    /// <summary>
    /// <c>true</c> unless this is <see cref="KeyLoaderFailure"/>.
    /// </summary>
    public bool Success => this is not KeyLoaderFailure;

    /// <summary>
    /// <c>true</c> if this is <see cref="KeyLoaderResultKey"/>, or <see cref="KeyLoaderKeyFromFolder"/> that contains at least
    /// one <see cref="KeyLoaderResultKey"/>. Otherwise <c>false</c>.
    /// </summary>
    public bool HasKeys => this is KeyLoaderKeyFromFolder folder ? folder.Keys.Length != 0 : this is KeyLoaderResultKey;

    /// <summary>
    /// Array of all private keys that were loaded by this result.<br/>
    /// Always empty array for <see cref="KeyLoaderFailure"/>.
    /// </summary>
    public PrivateKey[] AllKeys => AllKeyResults.MapArray(static it => it.Key);

    /// <summary>
    /// Array of all key results that were loaded by this result.<br/>
    /// For <see cref="KeyLoaderKeyFromFolder"/> this is every key in the folder.<br/>
    /// Always empty array for <see cref="KeyLoaderFailure"/>.
    /// </summary>
    public KeyLoaderResultKey[] AllKeyResults => this switch
    {
        KeyLoaderKeyFromFolder folder => folder.Keys,
        KeyLoaderResultKey single => new[] { single },
        KeyLoaderFailure => Array.Empty<KeyLoaderResultKey>(),
        _ => throw new NotSupportedException()
    };

    /// <summary>
    /// The location where the private key was loaded from. For <see cref="KeyLoaderFailure"/> returns <c>null</c>.
    /// </summary>
    public string? Location => this switch
    {
        KeyLoaderKeyFromFolder folder => folder.Location,
        KeyLoaderKeyFromFile file => file.Location,
        KeyLoaderKeyFromCertFile certFile => certFile.Location,
        KeyLoaderKeyFromCertStore certStore => certStore.Location,
        KeyLoaderFailure => null,
        _ => throw new NotSupportedException()
    };
}

/// <summary>
/// A result of loading a private key.
/// </summary>
public abstract record KeyLoaderResultKey(PrivateKey Key) : KeyLoaderResult;

/// <summary>
/// A path followed by optional <c>key=value</c> arguments.
/// </summary>
public class KeyLoaderLocation : Dictionary<string, string>
{
    private const string EmptyKey = "";

    /// <summary>
    /// Argument names compare case-insensitively, so "Password" and "password" together make Add
    /// throw ArgumentException, which TryParse turns into false.
    /// </summary>
    public KeyLoaderLocation(string path, IEnumerable<KeyValuePair<string, string>> args) : base(StringComparer.OrdinalIgnoreCase)
    {
        Location = path ?? throw new ArgumentNullException(nameof(path));
        foreach (var (key, value) in args)
        {
            if (key == EmptyKey) throw new ArgumentException("Cannot add an empty key in args.", nameof(args));
            Add(key, value);
        }
    }

    public static bool TryParse(string value, [NotNullWhen(true)] out KeyLoaderLocation? location)
    {
        if (!ArgumentListParser.TryParse(value, out var items, true, false))
        {
            location = null;
            return false;
        }
        if (items.Count == 0 || items[0].Key != string.Empty)
        {
            location = null;
            return false;
        }
        try
        {
            location = new KeyLoaderLocation(items[0].Value, items.Skip(1).Select(static it => new KeyValuePair<string, string>(it.Key, it.Value)));
        }
        catch (ArgumentException)
        {
            location = null;
            return false;
        }
        return true;
    }

    public string Location { get; }

    /// <summary>
    /// The path is quoted if needed and, when arguments exist, followed by "; " and the arguments
    /// joined by a bare ';'. Example: path a;b with password=x becomes "a;b"; password=x.
    /// </summary>
    public override string ToString()
    {
        if (Count == 0) return Quote(Location);

        var args = string.Join(';', this.Select(static it => it.Key + "=" + Quote(it.Value)));
        return Quote(Location) + "; " + args;
    }

    /// <summary>
    /// Values without the cert: prefix get %NAME% environment variables expanded and are then
    /// passed to PathUtils.Normalize.
    /// </summary>
    public static string ExpandValue(string value)
    {
        if (value.StartsWith(KeyLoader.CertSchemeId, StringComparison.OrdinalIgnoreCase)) return value;

        value = Environment.ExpandEnvironmentVariables(value);
        return PathUtils.Normalize(value, null);
    }

    /// <summary>
    /// Returns a new instance and leaves this one unchanged; the constructor copies every argument,
    /// and only the listed names that are present get expanded.
    /// </summary>
    public KeyLoaderLocation ExpandPathAndKeys(params string[] keys)
    {
        var expanded = new KeyLoaderLocation(ExpandValue(Location), this);
        foreach (var key in keys)
        {
            if (expanded.ContainsKey(key))
            {
                expanded[key] = ExpandValue(expanded[key]);
            }
        }
        return expanded;
    }

    /// <summary>
    /// Only values containing a double quote or semicolon are wrapped. Backslashes are doubled
    /// before quotes are escaped, so added escapes are not doubled again: a"b becomes "a\"b".
    /// </summary>
    internal static string Quote(string value)
    {
        if (value.Contains('"') || value.Contains(';')) return "\"" + value.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        return value;
    }
}

/// <summary>
/// A set of private keys where each key uses a different algorithm.
/// </summary>
public class PrivateKeySet
{
    public IReadOnlyList<PrivateKey> Keys => keys.AsReadOnly();

    /// <summary>
    /// Linear scan by PrivateKeyAlgorithm; on a duplicate the stored key stays and the new one is
    /// not added. error is null exactly when true is returned.
    /// </summary>
    public bool TryAdd(PrivateKey key, [NotNullWhen(false)] out string? error)
    {
        ArgumentNullException.ThrowIfNull(key, nameof(key));

        if (keys.Any(it => it.PrivateKeyAlgorithm == key.PrivateKeyAlgorithm)) { error = "Key with the same algorithm has already been added."; return false; }

        keys.Add(key);
        error = null;
        return true;
    }

    private readonly List<PrivateKey> keys = new();
}
