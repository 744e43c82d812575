using System;
using System.IO;
using System.Linq;
using System.Buffers;
using System.Buffers.Text;
using System.Text;
using System.Text.RegularExpressions;
using Rebex.Security.Cryptography;

namespace Rebex.SftpServer;

/// <summary>
/// Provides encoding and serialization methods for SSH public keys and fingerprints.
/// </summary>
public static class SshPublicKeyExtensions
{
	// name of the group holding the base-64 encoded key
	private const string KeyGroupName = "key";

	// name of the group holding the key comment
	private const string CommentGroupName = "comment";

	private const string SupportedFormats = "Supported formats are SSH2, PKCS#8, authorized_keys and base-64 encoded raw keys.";

	/// <summary>
	/// Decodes SSH public key from blob.
	/// </summary>
	/// <param name="data">The binary data to decode.</param>
	/// <returns>The decoded SSH key objects.</returns>
	public static KnownPublicKey[] FromBlob(ReadOnlySpan<byte> data)
	{
		var result = DecodePublicKey(data);
		result.ThrowIfError(msg => new System.Security.Cryptography.CryptographicException(msg));
		return result.GetValue();
	}

	/// <summary>
	/// Decodes SSH public keys from a file that contains a SSH public key collection.
	/// </summary>
	/// <param name="filename">The path to the file to open for reading.</param>
	public static KnownPublicKey[] FromFile(string filename)
	{
		byte[] data = File.ReadAllBytes(filename);
		var result = DecodePublicKey(data);
		result.ThrowIfError(msg => new System.Security.Cryptography.CryptographicException($"Cannot parse key from '{filename}':\r\nSee the exception's inner exception for more information."));
		return result.GetValue();
	}

	/// <summary>
	/// Base64 takes precedence over Colons and Uppercase, and trailing '=' padding is trimmed. Hex
	/// example: bytes 0xAB,0x01 give "AB-01", then "ab:01" with Colons only and "ab01" with neither
	/// flag.
	/// </summary>
	private static string FormatFingerprint(byte[] hash, KeyFingerprintFormat fmt)
	{
		if (HasFlag(FingerprintFlags.Base64))
			return Convert.ToBase64String(hash).TrimEnd('=');

		string text = BitConverter.ToString(hash);
		text = text.Replace("-", HasFlag(FingerprintFlags.Colons) ? ":" : "");

		if (!HasFlag(FingerprintFlags.Uppercase))
			text = text.ToLowerInvariant();

		return text;

		bool HasFlag(FingerprintFlags flag) => fmt.HasFlag((KeyFingerprintFormat)flag);
	}

	/// <summary>
	/// Gets key fingerprint.
	/// </summary>
	/// <param name="data">The data as a raw blob.</param>
	/// <param name="algorithm">Hashing algorithm used to calculate the fingerprint.</param>
	/// <param name="fmt">Key fingerprint text format.</param>
	public static string GetFingerprint(byte[] data, HashingAlgorithmId algorithm, KeyFingerprintFormat fmt)
	{
		byte[] hash = HashHelper.CalculateHash(algorithm, data);
		// With AlgorithmPrefix the algorithm name is prepended with a colon, e.g. "SHA256:"
		// followed by the formatted hash.
		string fp = FormatFingerprint(hash, fmt);

		// Return it straight away unless the algorithm prefix is requested
		if (!fmt.HasFlag(KeyFingerprintFormat.AlgorithmPrefix))
			return fp;
		else
			return $"{algorithm}:{fp}";
	}

	/// <summary>
	/// Gets key fingerprint.
	/// </summary>
	/// <param name="key">The public key.</param>
	/// <param name="algorithm">Hashing algorithm used to calculate the fingerprint.</param>
	/// <param name="fmt">Key fingerprint text format.</param>
	public static string GetFingerprint(PublicKeyInfo key, HashingAlgorithmId algorithm, KeyFingerprintFormat fmt)
	{
		return GetFingerprint(key.GetPublicKeyBlob(), algorithm, fmt);
	}

	/// <summary>
	/// Gets key fingerprint.
	/// </summary>
	/// <param name="key">The public key.</param>
	/// <param name="algorithm">Hashing algorithm used to calculate the fingerprint.</param>
	/// <param name="fmt">Key fingerprint text format.</param>
	public static string GetFingerprint(KnownPublicKey key, HashingAlgorithmId algorithm, KeyFingerprintFormat fmt)
	{
		return GetFingerprint(key.GetData(), algorithm, fmt);
	}

	/// <summary>
	/// Gets public key fingerprint in OpenSSH-like format.
	/// </summary>
	public static string GetOpenSshFingerprint(KnownPublicKey key, bool withAlgorithmPrefix = false)
	{
		// The OpenSsh format is used only when the prefix is wanted; otherwise it is plain Base64
		// with no prefix.
		var fmt = withAlgorithmPrefix ? KeyFingerprintFormat.OpenSsh : KeyFingerprintFormat.Base64;
		return GetFingerprint(key, HashingAlgorithmId.SHA256, fmt);
	}

	/// <summary>
	/// Decodes key (or multiple keys) from the specified data. The data is tried as a base-64 encoded
	/// raw key, a binary SSH key, a PKCS#8 key and finally as authorized_keys content.
	/// </summary>
	/// <param name="data">The data to decode.</param>
	/// <returns>The ready to use keys, or an error description when the operation failed.</returns>
	public static Result<KnownPublicKey[]> DecodePublicKey(ReadOnlySpan<byte> data)
	{
		// The first format that succeeds wins. Base-64 is tried first because it needs a length
		// that is a multiple of four and valid characters; free text comes last.
		var byteResult = DecodeBase64Key(data);
		if (byteResult.IsSuccess)
			return byteResult.Convert(FromSingle);

		// The binary and PKCS#8 decoders take arrays, so the span is copied once and the copy is
		// shared.
		var bytes = data.ToArray();
		var binary = DecodeBinaryKey(bytes);
		if (binary.IsSuccess)
			return binary.Convert(FromSingle);

		var pkcs8 = DecodePkcs8Key(bytes);
		if (pkcs8.IsSuccess)
			return pkcs8.Convert(FromSingle);

		// Surrounding whitespace is trimmed before the authorized_keys lines are matched.
		string text = Encoding.UTF8.GetString(data).Trim();
		var keys = DecodeAuthorizedKeys(text);
		if (keys.IsSuccess)
			return keys;

		return Result<KnownPublicKey[]>.Error(global::ag.aw(6854));
	}

	/// <summary>
	/// Wraps a single key so single-key results match the array result type.
	/// </summary>
	internal static KnownPublicKey[] FromSingle(KnownPublicKey key) => new KnownPublicKey[] { key };

	/// <summary>
	/// Decodes SSH public key from RFC 4253, 6.6.
	/// </summary>
	/// <param name="binary">The binary data representing an SSH key.</param>
	/// <returns>Initialized <see cref="KnownPublicKey"/> instance.</returns>
	public static Result<KnownPublicKey> DecodeBinaryKey(byte[] binary)
	{
		ArgumentNullException.ThrowIfNull(binary);

		try
		{
			// Any constructor failure becomes an error result, so the caller can go on to the next
			// format.
			return Result<KnownPublicKey>.Value(new KnownPublicKey(binary));
		}
		catch (Exception ex)
		{
			return Result<KnownPublicKey>.Error($"Invalid public key: {ex.Message}");
		}
	}

	private static Result<KnownPublicKey> DecodePkcs8Key(byte[] data)
	{
		ArgumentNullException.ThrowIfNull(data);

		var key = new PublicKeyInfo();

		using (var ms = new MemoryStream(data))
		{
			try
			{
				// A load failure is returned as an error instead of propagating.
				key.Load(ms);
			}
			catch (Exception ex)
			{
				return Result<KnownPublicKey>.Error($"Invalid PKCS#8 key: {ex.Message}");
			}

			return Result<KnownPublicKey>.Value(new KnownPublicKey(key));
		}
	}

	/// <summary>
	/// Decodes SSH public key from RFC 4253, 6.6, base-64 encoded.
	/// </summary>
	/// <param name="base64">The base-64 encoded binary data representing an SSH key.</param>
	/// <returns>Initialized <see cref="KnownPublicKey"/> instance.</returns>
	public static Result<KnownPublicKey> DecodeBase64Key(ReadOnlySpan<byte> base64)
	{
		// Base-64 comes in groups of four characters, each giving up to three bytes, so 8 input
		// bytes decode to at most 6.
		if (base64.Length % 4 != 0)
			return Result<KnownPublicKey>.Error("Malformed input - must be multiple of four bytes long.");

		// use rented buffer to prevent heap allocations
		var buffer = ArrayPool<byte>.Shared.Rent(base64.Length / 4 * 3);

		byte[] data;

		var status = Base64.DecodeFromUtf8(base64, buffer, out int bConsumed, out int bWritten, true);

		switch (status)
		{
		case OperationStatus.Done:
			if (buffer.Length == bWritten)
				return DecodeBinaryKey(buffer);

			// Copies only the written bytes, leaving the rest of the rented array out.
			data = buffer[..bWritten];
			break;
		case OperationStatus.InvalidData:
			return Result<KnownPublicKey>.Error("Malformed input - contains invalid data that cannot be decoded.");
		case OperationStatus.NeedMoreData:
			return Result<KnownPublicKey>.Error("Malformed input - must be multiple of four bytes long.");
		default:
			throw new InvalidOperationException();
		}

		// Passing true zeroes the buffer before it goes back to the pool.
		ArrayPool<byte>.Shared.Return(buffer, true);

		return DecodeBinaryKey(data);
	}

	/// <summary>
	/// Decodes SSH public key from RFC 4253, 6.6, base-64 encoded string.
	/// </summary>
	/// <param name="base64Str">The base-64 encoded string.</param>
	/// <returns>Initialized <see cref="KnownPublicKey"/> instance.</returns>
	public static Result<KnownPublicKey> DecodeBase64Key(string base64Str)
	{
		// Surrounding whitespace is removed before the length check.
		base64Str = base64Str.Trim();

		if (base64Str.Length % 4 != 0)
			return Result<KnownPublicKey>.Error("Malformed input - must be multiple of four bytes long.");

		// use rented buffer to prevent heap allocations
		var buffer = ArrayPool<byte>.Shared.Rent(base64Str.Length / 4 * 3);

		if (!Convert.TryFromBase64String(base64Str, buffer, out int bytesWritten))
			return Result<KnownPublicKey>.Error("Malformed input - contains invalid data that cannot be decoded.");

		byte[] data;
		if (buffer.Length == bytesWritten)
		{
			var ret = DecodeBinaryKey(buffer);
			if (ret.HasError) ArrayPool<byte>.Shared.Return(buffer, true);
			return ret;
		}
		else
		{
			data = buffer[..bytesWritten];
		}

		ArrayPool<byte>.Shared.Return(buffer, true);

		return DecodeBinaryKey(data);
	}

	private static readonly Regex ms_newStyleParser = new Regex(global::ag.aw(6970), RegexOptions.Multiline | RegexOptions.Compiled);

	private static Result<KnownPublicKey[]> DecodeAuthorizedKeys(string keyFileContent)
	{
		// Each match yields the key text and an optional trimmed comment. For duplicate key text
		// only the first occurrence and its comment are kept.
		KnownPublicKey[] ret;
		try
		{
			ret = ms_newStyleParser.Matches(keyFileContent)
				.Select(match =>
				{
					Group commentGroup = match.Groups[CommentGroupName];
					string? comment = commentGroup.Success ? commentGroup.Value.Trim() : null;
					return new Pair<string, string?>(match.Groups[KeyGroupName].Value, comment);
				})
				.DistinctBy(pair => pair.First)
				.Select(pair => new KnownPublicKey(Convert.FromBase64String(pair.First)) { Comment = pair.Second })
				.ToArray();
		}
		catch (Exception ex)
		{
			return Result<KnownPublicKey[]>.Error($"Invalid public key: {ex.Message}");
		}

		// An empty result is reported as an error so the caller sees a failed decode.
		if (ret.Length == 0)
			return Result<KnownPublicKey[]>.Error("No keys found.");

		return Result<KnownPublicKey[]>.Value(ret);
	}

	/// <summary>
	/// Converts key to byte array in its SSH blob format.
	/// </summary>
	/// <param name="key">Instance of the <see cref="PublicKeyInfo"/> class.</param>
	/// <returns>The array filled with the key in its blob format.</returns>
	public static byte[] ToBlob(PublicKeyInfo key)
	{
		using var ms = new MemoryStream();

		key.Save(ms);

		return ms.ToArray();
	}

	/// <summary>
	/// Converts key to byte array using the specified encoding.
	/// </summary>
	/// <param name="key">Instance of the <see cref="KeyPairInfo"/> class.</param>
	/// <param name="encoding">The key encoding.</param>
	/// <returns>The array filled with the encoded key.</returns>
	public static byte[] ToBlob(KeyPairInfo key, KeyEncoding encoding)
	{
		using var ms = new MemoryStream();

		key.Save(ms, encoding);

		return ms.ToArray();
	}
}
