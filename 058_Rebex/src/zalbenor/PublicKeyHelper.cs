using System;
using System.IO;
using System.Linq;
using System.Buffers;
using System.Buffers.Text;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using Rebex.Net;
using Rebex.Security.Cryptography;
using CryptographicException = System.Security.Cryptography.CryptographicException;

namespace zalbenor;

public static class PublicKeyHelper
{
    private const string Key = "key";
    private const string Comment = "comment";

    private const string UnsupportedFormat =
        "Supported formats are SSH2, PKCS#8, authorized_keys and base-64 encoded raw keys.";

    /// <summary>
    /// Lines starting with '#' never match, because the optional options prefix cannot begin with
    /// '#' and a key type must follow. The named groups "key" and "comment" are read through the
    /// Key and Comment constants, so renaming a group breaks parsing.
    /// </summary>
    private static readonly Regex AuthorizedKeysLineRegex = new(
        "^[ \\t]*(([^#\\s].*) +)?" + // matches the options list
        "(ecdsa-sha2-nistp256|ecdsa-sha2-nistp384|ecdsa-sha2-nistp521|ssh-ed25519|ssh-dss|ssh-rsa) +" + // matches the key type
        "(?<key>[a-zA-Z0-9+\\/=]+)" + // matches the base64 encoded blob
        "(?<comment> +.*)?\\r?$", // matches the comment
        RegexOptions.Multiline | RegexOptions.Compiled);

    /// <summary>
    /// Reads public keys from a byte array.
    /// </summary>
    public static PublicKey?[] LoadPublicKeys(ReadOnlySpan<byte> value)
    {
        // tries multiple formats
        var result = TryParsePublicKeys(value);
        // On failure, the combined parse message becomes a CryptographicException.
        result.ThrowIfFailed(message => new CryptographicException(message));
        return result.GetValue();
    }

    /// <summary>
    /// Reads exactly one public key from a byte array.
    /// </summary>
    public static PublicKey LoadPublicKey(ReadOnlySpan<byte> value)
    {
        // Zero keys and several keys are both rejected, so a caller gets exactly one key or an
        // exception.
        var result = LoadPublicKeys(value);
        if (result.Length == 0)
            throw new ArgumentException("No public keys found");

        if (result.Length > 1)
            throw new ArgumentException("Multiple public keys found");

        return result[0]!;
    }

    /// <summary>
    /// Reads public keys from a file.
    /// </summary>
    public static PublicKey?[] LoadPublicKeys(string path)
    {
        // try to load the key from a file
        var buffer = File.ReadAllBytes(path);

        // parse the buffer content into public keys
        var result = TryParsePublicKeys(buffer);
        // The per-format failure text is dropped in favour of a message naming the file path.
        result.ThrowIfFailed(_ => new CryptographicException(
            $"Unable to load SSH public key from '{path}'. Supported formats are SSH2, PKCS#8, authorized_keys and base-64 encoded raw keys."));
        return result.GetValue();
    }

    /// <summary>
    /// Encodes a bytes in either Base64 or hexadecimal, optionally in colon-separated format.
    /// </summary>
    private static string EncodeBytes(byte[] value, HashingFormatFlags hashingFormatFlags)
    {
        bool HasFlag(HashingFormatFlags flag)
            => hashingFormatFlags.HasFlag(flag);

        if (HasFlag(HashingFormatFlags.Base64))
        {
            // base-64 format
            var base64 = Convert.ToBase64String(value).TrimEnd('=');
            return base64;
        }
        else
        {
            // convert from bytes to hexadecimal hex string
            var sb = new StringBuilder(BitConverter.ToString(value));

            // remove the "-" chars
            sb.Replace("-", HasFlag(HashingFormatFlags.ColonSeparated) ? ":" : "");

            // Output is lowercase unless Uppercase is set, for example "ab:cd:ef".
            if (!HasFlag(HashingFormatFlags.Uppercase))
            {
                sb = new StringBuilder(sb.ToString().ToLowerInvariant());
            }

            return sb.ToString();
        }
    }

    /// <summary>
    /// Computes hash of bytes and formats it in a specified format.
    /// </summary>
    public static string ComputePublicKeyHash(byte[] publicKey, HashingAlgorithmId hashingAlgorithm,
        HashingFormatFlags hashingFormatFlags)
    {
        var hashBytes = HashingHelper.HashData(hashingAlgorithm, publicKey);
        var hash = EncodeBytes(hashBytes, hashingFormatFlags);

        if (hashingFormatFlags.HasFlag(HashingFormatFlags.SpecifyHashAlgo))
        {
            // The prefix is the enum member name, giving "SHA256:<hash>" for
            // HashingAlgorithmId.SHA256.
            hash = $"{hashingAlgorithm}:{hash}";
        }

        return hash;
    }

    /// <summary>
    /// Computes hash of public key and formats it in a specified format.
    /// </summary>
    public static string ComputePublicKeyHash(KeyMaterial publicKey, HashingAlgorithmId hashingAlgorithm,
        HashingFormatFlags hashingFormatFlags)
        => ComputePublicKeyHash(publicKey.GetPublicKeyBytes(), hashingAlgorithm, hashingFormatFlags);

    /// <summary>
    /// Computes hash of public key and formats it in a specified format.
    /// </summary>
    public static string ComputePublicKeyHash(PublicKey publicKey, HashingAlgorithmId hashingAlgorithm,
        HashingFormatFlags hashingFormatFlags)
        => ComputePublicKeyHash(publicKey.GetBytes(), hashingAlgorithm, hashingFormatFlags);

    /// <summary>
    /// Computes SHA-256 hash of public key and formats it in base-64,
    /// optionally prefixed with the name of the hash algorithm.
    /// </summary>
    public static string GetSshServerLoggingFingerprint(PublicKey publicKey, bool sha256 = false)
    {
        // The flag only adds the "SHA256:" prefix. The hash is always SHA-256 in Base64 without
        // padding.
        var hashingFormatFlags = sha256
            ? HashingFormatFlags.Base64 | HashingFormatFlags.SpecifyHashAlgo
            : HashingFormatFlags.Base64;
        return ComputePublicKeyHash(publicKey, HashingAlgorithmId.SHA256, hashingFormatFlags);
    }

    /// <summary>
    /// Tries to parse public keys from value which can be:
    /// SSH2, PKCS#8, authorized_keys public key or base-64 encoded raw public keys.
    /// </summary>
    public static OperationResult<PublicKey?[]> TryParsePublicKeys(ReadOnlySpan<byte> value)
    {
        // try to parse as base-64 encoded raw public key
        var raw = TryParseRawBufferPublicKey(value);
        // Raw base-64 is tried first, straight on the span, before any copy is made. When a format
        // succeeds, the later formats are not tried.
        if (raw.DidSucceed)
            return raw.Map(static k => new PublicKey?[] { k! });

        // base-64 decoding didn't work, use a temporary buffer for other formats
        var buffer = value.ToArray();

        // try to parse as SSH2 public key
        var ssh2 = TryParseSsh2PublicKey(buffer);
        if (ssh2.DidSucceed)
            return ssh2.Map(static k => new PublicKey?[] { k! });

        var pkcs8 = TryParsePublicKeyFromPkcs8(buffer);
        if (pkcs8.DidSucceed)
            return pkcs8.Map(static k => new PublicKey?[] { k! });

        // authorized_keys is parsed from the original bytes read as UTF-8, with surrounding
        // whitespace trimmed.
        var text = Encoding.UTF8.GetString(value).Trim();

        var authorizedKeys = TryParseAuthorizedKeys(text);
        if (authorizedKeys.DidSucceed)
            return authorizedKeys;

        return
             OperationResult<PublicKey?[]>.Failure($"Unable to parse public key(s). {UnsupportedFormat}");
    }

    /// <summary>
    /// Tries to parse a SSH2 public key.
    /// </summary>
    public static OperationResult<PublicKey?> TryParseSsh2PublicKey(byte[] keyBytes)
    {
        ArgumentNullException.ThrowIfNull(keyBytes, nameof(keyBytes));
        PublicKey key;
        try
        {
            key = new PublicKey(keyBytes);
        }
        catch (Exception e)
        {
            return OperationResult<PublicKey?>.Failure($"Unable to parse SSH2 public key: {e.Message}");
        }
        return OperationResult<PublicKey?>.Success(key);
    }

    /// <summary>
    /// Tries to parse a PKCS#8 public key.
    /// </summary>
    private static OperationResult<PublicKey?> TryParsePublicKeyFromPkcs8(byte[] keyBytes)
    {
        // A null buffer throws instead of returning a Failure.
        ArgumentNullException.ThrowIfNull(keyBytes, Key);
        var certificate = new KeyMaterial();
        using var ms = new MemoryStream(keyBytes);
        try
        {
            certificate.LoadPkcs8(ms);
        }
        catch (Exception e)
        {
            return OperationResult<PublicKey?>.Failure($"Unable to parse key: {e.Message}");
        }
        return OperationResult<PublicKey?>.Success(new PublicKey(certificate));
    }

    /// <summary>
    /// Tries to parse a base-64 encoded raw buffer as a public key.
    /// </summary>
    public static OperationResult<PublicKey?> TryParseRawBufferPublicKey(ReadOnlySpan<byte> keyBase64)
    {
        // Only padded base-64 is accepted. A length that is not a multiple of 4, such as unpadded
        // or whitespace-wrapped input, fails here.
        if (keyBase64.Length % 4 != 0)
            return OperationResult<PublicKey?>.Failure("Invalid length of base-64 encoded value.");

        // decode the buffer
        var decodedBuffer = ArrayPool<byte>.Shared.Rent(keyBase64.Length / 4 * 3);

        var status =
            Base64.DecodeFromUtf8(keyBase64, decodedBuffer, out _, out int written);

        switch (status)
        {
            case OperationStatus.Done:
            {
                // The rented array goes to the parser only when its length equals the decoded
                // length.
                if (decodedBuffer.Length == written)
                {
                    // exact sized match
                    return TryParseSsh2PublicKey(decodedBuffer);
                }

                // use subarray
                var right = decodedBuffer[..written];
                ArrayPool<byte>.Shared.Return(decodedBuffer, true);

                return
                    TryParseSsh2PublicKey(right);
            }
            case OperationStatus.InvalidData:
            {
                return
                    OperationResult<PublicKey?>.Failure("Unable to parse base-64 encoded value.");
            }
            // NeedMoreData means the input ended partway through a base-64 quantum.
            case OperationStatus.NeedMoreData:
            {
                return
                    OperationResult<PublicKey?>.Failure("Invalid length of base-64 encoded value.");
            }
            default:
                throw new InvalidOperationException();
        }
    }

    /// <summary>
    /// Tries to parse a base-64 encoded raw buffer as a public key.
    /// </summary>
    public static OperationResult<PublicKey?> TryParseRawBufferPublicKey(string keyBase64)
    {
        // Unlike the span overload, surrounding whitespace is trimmed before the length check.
        keyBase64 = keyBase64.Trim();
        if (keyBase64.Length % 4 != 0)
            return OperationResult<PublicKey?>.Failure("Invalid length of base-64 encoded value.");

        // decode the buffer
        var decodedBuffer = ArrayPool<byte>.Shared.Rent(keyBase64.Length / 4 * 3);

        var convertResult = Convert.TryFromBase64String(keyBase64, decodedBuffer, out var bytesWritten);
        if (!convertResult)
            return OperationResult<PublicKey?>.Failure("Unable to parse base-64 encoded value.");

        byte[] outputBytes;
        if (decodedBuffer.Length == bytesWritten)
        {
            // exact sized match
            var key = TryParseSsh2PublicKey(decodedBuffer);
            if (key.Failed)
                ArrayPool<byte>.Shared.Return(decodedBuffer, true);
            return key;
        }

        // use subarray
        outputBytes = decodedBuffer[..bytesWritten];
        ArrayPool<byte>.Shared.Return(decodedBuffer, true);

        return
            TryParseSsh2PublicKey(outputBytes);
    }

    /// <summary>
    /// Tries to parse authorized_keys file containing public keys.
    /// </summary>
    /// <param name="keys">Contents of the authorized_keys file.</param>
    private static OperationResult<PublicKey?[]> TryParseAuthorizedKeys(string keys)
    {
        // collect matching key strings and comments
        PublicKey?[] keyList;
        try
        {
        keyList =
            AuthorizedKeysLineRegex
                .Matches(keys)
                .Select(m =>
                {
                    var commentGroup = m.Groups[Comment];
                    // The comment is optional and becomes null when absent; inner spacing is kept
                    // and only the ends are trimmed.
                    var comment = commentGroup.Success ? commentGroup.Value.Trim() : null;

                    return (KeyString: m.Groups[Key].Value, Comment: comment);
                })
                .DistinctBy(k => k.KeyString)
                .Select(PublicKey? (k) =>
                {
                    var bytes = Convert.FromBase64String(k.KeyString);
                    var key = new PublicKey(bytes) { Comment = k.Comment };

                    return key;
                })
                .ToArray();
        }
        catch (Exception e)
        {
            return OperationResult<PublicKey?[]>.Failure($"Unable to parse authorized_keys public key: {e.Message}");
        }

        // Text with no matching line fails, which lets the caller report an unsupported format.
        if (keyList.Length == 0)
            return OperationResult<PublicKey?[]>.Failure("No keys found");

        return OperationResult<PublicKey?[]>.Success(keyList);
    }

    /// <summary>
    /// Writes a SSH2 public key into a byte array.
    /// </summary>
    public static byte[] WriteSsh2PublicKey(KeyMaterial publicKey)
    {
        using var ms = new MemoryStream();
        publicKey.WriteSsh2PublicKey(ms);
        return ms.ToArray();
    }

    /// <summary>
    /// Writes a public key into a byte array.
    /// </summary>
    public static byte[] WritePublicKey(PublicKeyCertificate publicKeyCertificate,
        PublicKeyCertificateSaveFormat format)
    {
        using var ms = new MemoryStream();
        publicKeyCertificate.Save(ms, format);
        return ms.ToArray();
    }
}
