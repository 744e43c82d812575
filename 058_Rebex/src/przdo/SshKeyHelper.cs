using System;
using System.IO;
using System.Linq;
using System.Buffers;
using System.Buffers.Text;
using System.Text;
using System.Text.RegularExpressions;
using Rebex.Security.Cryptography;

namespace przdo;

/// <summary>
/// Provides methods for loading, parsing and saving SSH public keys, as well as calculating
/// fingerprints for keys.
/// </summary>
/// <remarks>The SshKeyHelper class offers static utility methods for working with SSH2 and OpenSSH key
/// formats, supporting tasks such as parsing authorized_keys data, saving keys, and generating
/// key fingerprints using supported hashing algorithms.</remarks>
public static class SshKeyHelper {
    const string PKey = "key";
    const string PComment = "comment";

    const string SupportFormats = "Supported formats are SSH2, PKCS#8, authorized_keys and base-64 encoded raw keys.";


    #region Interface

    /// <summary>
    /// Loads SshPublicKey(s) from the provided <paramref name="data"/>.
    /// </summary>
    /// <param name="data">SSh2, pkcs8 or authorized_keys</param>
    /// <returns></returns>
    /// <exception cref="System.Security.Cryptography.CryptographicException"></exception>
    /// <exception cref="FormatException"></exception>
    /// <exception cref="ArgumentException"></exception>
    public static SshPublicKey[] LoadKeys(ReadOnlySpan<byte> data) {
        var r = TryLoadKeys(data);
        // Load errors are surfaced as CryptographicException carrying the message from the last
        // failed attempt.
        r.ThrowIfError(message => new System.Security.Cryptography.CryptographicException(message));
        return r.GetValue();
    }

    /// <summary>
    /// Loads a single <see cref="SshPublicKey"/> from the provided data.
    /// </summary>
    /// <param name="data">The raw data containing one or more SSH public keys.</param>
    /// <returns>The loaded <see cref="SshPublicKey"/> instance.</returns>
    /// <exception cref="ArgumentException">
    /// Thrown if the data does not contain any SSH public keys.
    /// </exception>
    /// <exception cref="ArgumentException">
    /// Thrown if the data contains multiple SSH public keys.
    /// </exception>
    public static SshPublicKey LoadKey(ReadOnlySpan<byte> data) {
        var keys = LoadKeys(data);

        // Only the authorized_keys path can yield several keys; all other formats produce exactly
        // one.
        if (keys.Length == 0)
            throw new ArgumentException("No SSH public keys found in the provided data.");

        if (keys.Length > 1)
            throw new ArgumentException("Multiple SSH public keys found in the provided data. Use LoadKeys to load more than one key from authorized_keys.");

        return keys[0];
    }

    /// <summary>
    /// Loads SshPublicKeys from a key file (SSH2, PKCS#8 or authorized_keys).
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    /// <exception cref="ArgumentNullException"></exception>
    /// <exception cref="FileNotFoundException"></exception>
    /// <exception cref="IOException"></exception>
    /// <exception cref="System.Security.Cryptography.CryptographicException"></exception>
    /// <exception cref="FormatException"></exception>
    /// <exception cref="ArgumentException"></exception>
    public static SshPublicKey[] LoadKeys(string path) {
        var r = TryLoadKeys(File.ReadAllBytes(path));
        // The specific parse error is replaced by a message naming the file.
        r.ThrowIfError(_ => new System.Security.Cryptography.CryptographicException("Key file '" + path + "' could not be loaded."));
        return r.GetValue();
    }

    /// <summary>
    /// Calculates a fingerprint of the provided SSH public key data using one of the supported hashing algorithms.
    /// </summary>
    public static string CalculateFingerprint(
        byte[] rawKeyData,
        HashingAlgorithmId digestAlgorithm,
        SshFormattingOptions formatting) {
        var digest = HashHelper.ComputeHash(digestAlgorithm, rawKeyData);
        var formatted = GetFormattedDigest(digest, formatting);
        // The algorithm prefix is added after formatting, giving for example "SHA256:" followed by
        // the digest text.
        if ((formatting & SshFormattingOptions.PrefixWithAlgorithm) != 0)
            formatted = $"{digestAlgorithm}:{formatted}";
        return formatted;
    }

    /// <summary>
    /// Calculates a fingerprint of an SSH2 key using one of the supported hashing algorithms.
    /// </summary>
    public static string CalculateFingerprint(Ssh2PublicKeyFile key, HashingAlgorithmId digestAlgorithm, SshFormattingOptions formatting) =>
        CalculateFingerprint(key.Save(), digestAlgorithm, formatting);

    /// <summary>
    /// Calculates a fingerprint of an SSH public key using one of the supported hashing algorithms.
    /// </summary>
    public static string CalculateFingerprint(SshPublicKey key, HashingAlgorithmId digestAlgorithm, SshFormattingOptions formatting) =>
        CalculateFingerprint(key.Save(), digestAlgorithm, formatting);

    /// <summary>
    /// Calculates a SHA-256 fingerprint of the public key in base-64, prefixed with the algorithm name when OpenSSH compatibility is requested.
    /// </summary>
    public static string CalculateFingerprint(SshPublicKey sshKey, bool opensshCompatible = false) =>
        CalculateFingerprint(sshKey, HashingAlgorithmId.SHA256, opensshCompatible ? SshFormattingOptions.UseBase64 | SshFormattingOptions.PrefixWithAlgorithm : SshFormattingOptions.UseBase64);

    #endregion //Interface

    #region Helpers

    /// <summary>
    /// Matches an optional comment line followed by a base-64 encoded key.
    /// </summary>
    private static readonly Regex AuthorizedKeysRegex = new Regex(
        @"((?<" + PComment + ">.+?)[\r\n]+)?" +
        @"(?<" + PKey + ">" + SshPublicKey.BlobRegexSource + ")",
        RegexOptions.Multiline | RegexOptions.Compiled
    );

    /// <summary>
    /// Formats the provided digest according to the specified SSH formatting options.
    /// </summary>
    private static string GetFormattedDigest(byte[] digest, SshFormattingOptions formatting) {
        // Base-64 padding is removed, so a 32-byte SHA-256 digest gives 43 characters instead of
        // 44.
        if ((formatting & SshFormattingOptions.UseBase64) != 0)
            return Convert.ToBase64String(digest).TrimEnd('=');

        // BitConverter yields dash-separated uppercase hex such as "0A-1B"; the dashes become
        // colons or are removed.
        var formatted = BitConverter.ToString(digest);
        formatted = formatted.Replace(SUnicode.Dash.ToString(), (formatting & SshFormattingOptions.ColonSeparated) != 0 ? SUnicode.Colon.ToString() : string.Empty);
        // Hex is lowercased unless uppercase is asked for, so the default looks like "0a:1b" or
        // "0a1b".
        if ((formatting & SshFormattingOptions.UpperCaseHex) == 0)
            formatted = formatted.ToLowerInvariant();

        return formatted;
    }

    internal static SshPublicKey[] ToSingleArray(SshPublicKey key) => new[] { key };

    #endregion //Helpers

    #region Load

    /// <summary>
    /// Attempts to load an array of SSH public keys from the specified data.
    /// </summary>
    /// <param name="data">A read-only span of bytes containing the SSH public keys to load: base-64 text, a raw key,
    /// an SSH2 key file or UTF-8 encoded authorized_keys data.</param>
    /// <returns>A value that indicates whether the keys were loaded successfully. If successful, contains an array of loaded
    /// SshPublicKey objects; otherwise, contains an error message describing the failure.</returns>
    public static Result<SshPublicKey[]> TryLoadKeys(ReadOnlySpan<byte> data) {
        // Base-64 is tried first; a span whose length is not a multiple of four fails fast and
        // falls through to the binary formats.
        var base64 = TryLoadKeyFromBase64(data);
        if (base64.IsOk) return base64.Map<SshPublicKey[]>(ToSingleArray);

        // The span is copied once here and shared by both binary attempts.
        var bytes = data.ToArray();
        var r = TryLoadKeyInternal(bytes);
        if (r.IsOk) return r.Map<SshPublicKey[]>(ToSingleArray);

        var key = TryLoadSshKey(bytes);
        if (key.IsOk) return key.Map<SshPublicKey[]>(ToSingleArray);

        // Authorized_keys text is the last attempt because its parse is the most permissive.
        var str = Encoding.UTF8.GetString(data).Trim();
        var authorizedKeys = TryLoadAuthorizedKeys(str);
        // Exceptions from decoding single authorized_keys entries propagate instead of producing
        // an error result.
        if (authorizedKeys.IsOk) return authorizedKeys;

        return Result<SshPublicKey[]>.Error("Unsupported key format. " + SupportFormats);
    }

    /// <summary>
    /// Attempts to load an SSH public key from the provided key data.
    /// </summary>
    /// <param name="keyData">The byte array containing the SSH key data to be loaded.</param>
    /// <returns>A value of type <see cref="Result{SshPublicKey}"/> that represents the result of the operation. If the key
    /// is successfully loaded, the result will contain the SSH public key; otherwise, it will contain the error
    /// information.</returns>
    public static Result<SshPublicKey> TryLoadKeyInternal(byte[] keyData) {
        ArgumentNullException.ThrowIfNull(keyData);

        SshPublicKey key;
        try {
            // Any exception from the key constructor becomes an error result, so callers can try
            // the next format.
            key = new SshPublicKey(keyData);
        } catch (Exception e) {
            return Result<SshPublicKey>.Error("Failed to load key. " + e.Message);
        }

        return Result<SshPublicKey>.Success(key);
    }

    /// <summary>
    /// Attempts to load an SSH public key from SSH2 key file data.
    /// </summary>
    /// <param name="key">A byte array containing the SSH2 key file data to be loaded. Cannot be null.</param>
    /// <returns>A value of type <see cref="Result{SshPublicKey}"/> that represents the result of the loading operation.
    /// If the key is successfully loaded, the result will contain the SSH public key; otherwise, it will contain the
    /// error information.</returns>
    private static Result<SshPublicKey> TryLoadSshKey(byte[] key) {
        ArgumentNullException.ThrowIfNull(key);

        // The memory stream is disposed on both the success and the failure path.
        var keyFile = new Ssh2PublicKeyFile();
        using var keyData = new MemoryStream(key);
        try {
            keyFile.ReadSsh2(keyData);
        } catch (Exception e) {
            return Result<SshPublicKey>.Error("Failed to load key from SSH file. " + e.Message);
        }

        // The key is built only after the SSH2 data was read without error.
        return Result<SshPublicKey>.Success(new SshPublicKey(keyFile));
    }

    /// <summary>
    /// Attempts to load an SSH public key from UTF-8 encoded base-64 data.
    /// </summary>
    /// <param name="keyData">A read-only span of bytes containing the encoded SSH public key data.</param>
    /// <returns>A value of type <see cref="Result{SshPublicKey}"/> that represents the result of the operation.  If
    /// successful, the result contains the loaded SSH public key; otherwise, it contains an error  describing why the
    /// key could not be loaded.</returns>
    public static Result<SshPublicKey> TryLoadKeyFromBase64(ReadOnlySpan<byte> keyData) {
        // Valid padded base-64 always has a length that is a multiple of four; other inputs are
        // rejected before renting a buffer.
        if (keyData.Length % 4 != 0)
            return Result<SshPublicKey>.Error("Key is not a base-64 encoded string.");

        // Every four characters decode to at most three bytes, for example 100 characters need at
        // most 75 bytes; the pool may hand out a larger array.
        byte[] data = ArrayPool<byte>.Shared.Rent(keyData.Length / 4 * 3);

        OperationStatus result = Base64.DecodeFromUtf8(keyData, data, out _, out int dataLength);

        byte[] key;
        switch (result) {
            case OperationStatus.Done:
                // When the rented array matches the decoded length exactly, it is passed on
                // directly and not returned to the pool.
                if (data.Length == dataLength)
                    return TryLoadKeyInternal(data);

                // Otherwise only the decoded bytes are copied, so pool padding never reaches the
                // key parser.
                key = data[..dataLength];
                break;

            case OperationStatus.InvalidData:
                return Result<SshPublicKey>.Error("Key contains invalid base-64 data.");

            case OperationStatus.NeedMoreData:
                return Result<SshPublicKey>.Error("Key is not a base-64 encoded string.");


            default:
                throw new InvalidOperationException();
        }

        // The rented buffer is cleared on return so decoded key bytes do not stay in the shared
        // pool.
        ArrayPool<byte>.Shared.Return(data, clearArray: true);
        return TryLoadKeyInternal(key);
    }

    /// <summary>
    /// Attempts to load a base-64 encoded SSH public key from the specified string.
    /// </summary>
    /// <param name="base64">The base-64 encoded string representing the SSH public key to load. The string must be properly formatted and
    /// encoded.</param>
    /// <returns>A value of type <see cref="Result{SshPublicKey}"/> that represents the result of the operation.  If the
    /// key is successfully loaded, the result contains the SSH public key; otherwise, it contains an error  message
    /// describing the failure.</returns>
    public static Result<SshPublicKey> TryLoadKeyFromBase64(string base64) {
        // Surrounding whitespace is removed first so a trailing newline does not break the length
        // check.
        var p0 = base64.Trim();

        if (p0.Length % 4 != 0)
            return Result<SshPublicKey>.Error("Key is not a base-64 encoded string.");

        // Same bound as the span overload: three bytes for every four characters.
        var data = ArrayPool<byte>.Shared.Rent(p0.Length / 4 * 3);

        if (!Convert.TryFromBase64String(p0, data, out var dataLength))
            return Result<SshPublicKey>.Error("Key contains invalid base-64 data.");

        byte[] key;
        // A buffer of exactly the decoded length is used as the key itself and returned to the
        // pool only when loading fails.
        if (data.Length == dataLength) {
            var result = TryLoadKeyInternal(data);
            if (result.IsError)
                ArrayPool<byte>.Shared.Return(data, clearArray: true);
            return result;
        } else {
            // A longer rented buffer is trimmed to the decoded bytes before it goes back to the
            // pool.
            key = data[..dataLength];
        }

        ArrayPool<byte>.Shared.Return(data, clearArray: true);

        return TryLoadKeyInternal(key);
    }

    /// <summary>
    /// Parses keys from authorized_keys data, skipping duplicate keys.
    /// </summary>
    /// <param name="text">The authorized_keys data.</param>
    /// <returns>The parsed keys, or an error when no key was found.</returns>
    private static Result<SshPublicKey[]> TryLoadAuthorizedKeys(string text) {
        // parse the authorized_keys data
        var keys = AuthorizedKeysRegex.Matches(text)
            .Select(match => {
                // The comment group is optional; keys without a preceding comment line get a null
                // comment.
                var group = match.Groups[PComment];
                string? comment =
                    group.Success
                        ? group.Value.Trim()
                        : null;

                // The key text is the first element so duplicates are found by exact key text.
                return new Pair<string, string>(match.Groups[PKey].Value, comment);
            })
            .DistinctBy(t => t.First)
            .Select(t => {
                // try to parse the key itself
                var data = Convert.FromBase64String(t.First);
                // Decoding happens lazily inside ToArray, so an invalid entry throws instead of
                // being skipped.
                var key = new SshPublicKey(data) { Comment = t.Second };
                return key;
            })
            .ToArray();


        // No matching key in the text is an error so the caller can report an unsupported format.
        if (keys.Length == 0)
            return Result<SshPublicKey[]>.Error("Empty keys string.");

        return Result<SshPublicKey[]>.Success(keys);
    }

    #endregion Load

    #region Save

    /// <summary>
    /// Serializes a <see cref="Ssh2PublicKeyFile"/> object to a byte array.
    /// </summary>
    /// <param name="sshKeyObject">
    /// The SSH key object to serialize. This object will not be disposed by this method.
    /// </param>
    /// <returns>
    /// A byte array containing the serialized data.
    /// </returns>
    public static byte[] SaveKey(Ssh2PublicKeyFile sshKeyObject) {
        using var destStream = new MemoryStream();
        try
        {
            // The stream is disposed both by the using and by the finally; disposing a
            // MemoryStream twice has no effect.
            sshKeyObject.SaveSsh2(destStream);
            return destStream.ToArray();
        } finally {
            destStream.Dispose();
        }
    }

    /// <summary>
    /// Serializes an <see cref="OpenSshKeyFile"/> object to a byte array in the specified <paramref name="format"/>.
    /// </summary>
    /// <param name="sshKeyObject">
    /// The SSH key object to serialize. This object will not be disposed by this method.
    /// </param>
    /// <param name="format">The format to save the key in.</param>
    /// <returns>
    /// A byte array containing the serialized data.
    /// </returns>
    public static byte[] SaveKey(OpenSshKeyFile sshKeyObject, OpenSshKeyFormat format) {
        using var destStream = new MemoryStream();
        try {
            // The array is copied before disposal, and ToArray still works on a disposed
            // MemoryStream.
            sshKeyObject.SaveOpenssh(destStream, format);
            return destStream.ToArray();
        } finally {
            destStream.Dispose();
        }
    }

    #endregion Save
}
