// Written from its callers (Rebex/Net/SshPrivateKey.cs): the SSH name of a host key algorithm, and an ECDSA signature framed for SSH.
using System;
using System.Security.Cryptography;
using Rebex.IO;
using Rebex.Net;

namespace ubalp
{
	internal static class ttxer
	{
		/// <summary>
		/// The SSH algorithm name of a generated key: the same names that SshPrivateKey gives a
		/// loaded key of that algorithm (its DetectAlgorithm) and accepts in GetPrivateKeyInfo.
		/// </summary>
		internal static string GetAlgorithmName(SshHostKeyAlgorithm algorithm)
		{
			switch (algorithm)
			{
				case SshHostKeyAlgorithm.RSA: return go.hd(6147);
				case SshHostKeyAlgorithm.DSS: return go.hd(6171);
				case SshHostKeyAlgorithm.ED25519: return go.hd(569);
				case SshHostKeyAlgorithm.ECDsaNistP256: return go.hd(525);
				case SshHostKeyAlgorithm.ECDsaNistP384: return go.hd(537);
				case SshHostKeyAlgorithm.ECDsaNistP521: return go.hd(613);
				case SshHostKeyAlgorithm.ECDsaSecp256k1: return go.hd(625);
				default: throw new CryptographicException(go.hd(13705));
			}
		}

		/// <summary>
		/// Turns a raw ECDSA signature (r and s, each as long as the key's size in bytes) into the
		/// SSH signature blob: r and s as two mpints.
		/// </summary>
		internal static byte[] EncodeSignature(byte[] signature, int keySize)
		{
			int half = (keySize + 7) / 8;
			if (signature == null || signature.Length != 2 * half)
				throw new CryptographicException(go.hd(13989));

			var writer = new PacketStream();
			writer.WriteBigInt(TrimLeadingZeros(signature, 0, half));
			writer.WriteBigInt(TrimLeadingZeros(signature, half, half));
			return writer.ToArray();
		}

		private static byte[] TrimLeadingZeros(byte[] data, int offset, int count)
		{
			int start = offset;
			while (start < offset + count && data[start] == 0)
				start++;
			byte[] value = new byte[offset + count - start];
			Buffer.BlockCopy(data, start, value, 0, value.Length);
			return value;
		}
	}
}
