// Written from its callers (Rebex/Security/Cryptography/PublicKey.cs): ECDSA public keys and signatures in their SSH form.
using System;
using System.Formats.Asn1;
using System.Security.Cryptography;
using Rebex.IO;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace mqnbr
{
	internal static class wibel
	{
		/// <summary>
		/// Reads the rest of an SSH ECDSA key blob (the curve name and the point Q) and gives the key.
		/// </summary>
		internal static AsymmetricKeyAlgorithm ReadPublicKey(AsymmetricKeyAlgorithmId algorithm, string curveName, PacketStream reader)
		{
			if (algorithm != AsymmetricKeyAlgorithmId.ECDsa)
				throw new CryptographicException("Not an ECDSA key.");
			string blobCurve = reader.ReadString();
			if (blobCurve != curveName)
				throw new CryptographicException("The key's curve does not match its algorithm name.");
			byte[] point = reader.ReadBlock();

			var writer = new AsnWriter(AsnEncodingRules.DER);
			writer.WriteObjectIdentifier(wolem.GetOid(curveName));
			var info = new PublicKeyInfo(new AlgorithmIdentifier(PrivateKeyInfo.EcPublicKeyOid, writer.Encode()), point);

			var key = new AsymmetricKeyAlgorithm();
			key.ImportKey(info);
			return key;
		}

		/// <summary>
		/// Turns an SSH ECDSA signature blob (r and s as two mpints) into the raw signature: r and s,
		/// each as long as the key's size in bytes.
		/// </summary>
		internal static byte[] DecodeSignature(byte[] signature, int keySize)
		{
			int half = (keySize + 7) / 8;
			var reader = new PacketStream(signature);
			byte[] raw = new byte[2 * half];
			CopyRight(reader.ReadBigInt(), raw, 0, half);
			CopyRight(reader.ReadBigInt(), raw, half, half);
			return raw;
		}

		private static void CopyRight(byte[] value, byte[] target, int offset, int length)
		{
			int start = 0;
			while (start < value.Length && value[start] == 0)
				start++;
			int count = value.Length - start;
			if (count > length)
				throw new CryptographicException("Invalid ECDSA signature.");
			Buffer.BlockCopy(value, start, target, offset + length - count, count);
		}
	}
}
