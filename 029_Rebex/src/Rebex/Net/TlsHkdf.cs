/*
 * Derives TLS secrets by HKDF expansion: it builds a structure holding the output length, the
 * length-prefixed label and the length-prefixed session hash in a pooled buffer, passes it to the
 * HMAC-SHA2 expansion, then zeroes it.
 */
using System.Buffers;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace Rebex.Net;

internal static class TlsHkdf
{
	/// <summary>
	/// Output length equals the digest length of the chosen hash.
	/// </summary>
	public static TlsSecret ExpandLabel(TlsSecret secret, TlsLabel label, ISessionContext context, HashingAlgorithmId hash)
		=> ExpandLabel(secret, label, (SessionContext)context, (int)HashAlgorithmInfo.GetHashLength(hash), hash);

	public static TlsSecret ExpandLabel(TlsSecret secret, TlsLabel label, SessionContext context, int hashLength, HashingAlgorithmId hash)
	{
		var kdfContext = BuildHkdfLabel(label, context, hashLength);
		var r = HmacSha2Kdf.GetHkdfBytes((KeyMaterial)secret, kdfContext, (int)HashAlgorithmInfo.GetHashLength(hash), hashLength, hash);
		ArrayHelper.ZeroMemory(kdfContext);
		return (TlsSecret)r;
	}

	private static ArraySlice<byte> BuildHkdfLabel(TlsLabel label, SessionContext context, int hashLength)
	{
		var contextLength = context.SessionHashBytes.Count;
		var labelLength = label.Bytes.Count;
		// Four bytes cover the two-byte length and the two one-byte prefixes; a 10-byte label and
		// a 32-byte hash give 46 bytes.
		var buffSize = 4 + labelLength + contextLength;
		// The rented array may be longer than requested, so it is sliced to the exact size.
		var buffer = Misc.Slice(ArrayPool<byte>.Shared.Rent(buffSize), 0, buffSize);
		using (var writer = ArrayWriters.Default.Attach(buffer))
		{
			writer.WriteUInt16((ushort)hashLength);
			writer.WriteByte((byte)labelLength);
			WriterExtensions.WriteBytes(writer, (ArraySlice<byte>)label);
			// Both lengths are written as single bytes, so label and session hash must each fit in
			// 0–255 bytes.
			writer.WriteByte((byte)contextLength);
			WriterExtensions.WriteBytes(writer, (ArraySlice<byte>)context);
		}

		return buffer;
	}
}
