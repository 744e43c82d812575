/*
 * Computes a session identifier by packing a hash length, the client's version bytes and the
 * server's data into a pooled buffer, then hashing that buffer with k. The first overload looks up
 * the hash size for the algorithm and delegates to the second.
 */
using System;
using System.Buffers;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Ssh;

namespace Rebex.Net
{
	internal static class SshKeyExchange
	{
		public static BigInteger CalculateSessionId(
			BigInteger k,
			NetSshPublic clientPublic,
			NetSshServerPublic serverPublic,
			HashingAlgorithmId hashAlgorithmId)
		{
			return CalculateSessionId(
				k,
				clientPublic,
				(SshPublicCommon)serverPublic,
				CryptoHelper.GetHashSize(hashAlgorithmId),
				hashAlgorithmId);
		}


		public static BigInteger CalculateSessionId(
			BigInteger k,
			NetSshPublic clientPublic,
			SshPublicCommon serverPublic,
			int hashLength,
			HashingAlgorithmId hashAlgorithmId)
		{
			BufferSegment<byte> hashData = BuildSessionIdData(clientPublic, serverPublic, hashLength);
			// The algorithm's own hash size and the requested hashLength are passed separately.
			BigIntegerResult sessionId = KeyDerivation.ComputeHash((BigIntegerValue)k, hashData, CryptoHelper.GetHashSize(hashAlgorithmId), hashLength, hashAlgorithmId);
			// The buffer held key-exchange input, so it is wiped once the hash is computed.
			BinaryHelper.Clear(hashData);

			return (BigInteger)sessionId;
		}


		static BufferSegment<byte> BuildSessionIdData(NetSshPublic clientPublic, SshPublicCommon serverPublic, int hashLength)
		{
			int serverLength = serverPublic.Data.Length;
			int clientLength = clientPublic.Version.Length;
			// The 4 covers the two-byte hash length and the two one-byte length prefixes; a
			// 10-byte client version and 20-byte server data give 34.
			int totalLength = 4 + clientLength + serverLength;
			// Rent may return a larger array, so the segment is limited to totalLength.
			BufferSegment<byte> hashData = Segments.Create<byte>(ArrayPool<byte>.Shared.Rent(totalLength), 0, totalLength);
			using (BufferWriter output = BufferWriterFactory.Default.Create(hashData))
			{
				output.WriteUInt16((ushort)hashLength);
				// The cast keeps only the low eight bits of the length.
				output.WriteByte((byte)clientLength);
				BufferWriterExtensions.WriteBytes(output, (BufferSegment<byte>)clientPublic);
				output.WriteByte((byte)serverLength);
				BufferWriterExtensions.WriteBytes(output, (BufferSegment<byte>)serverPublic);
			}
			return hashData;
		}
	}
}
