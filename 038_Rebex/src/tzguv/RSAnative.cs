/*
 * Builds a CryptoAPI public key blob from an RSA public key. A fixed header gives the blob type,
 * version, key-exchange algorithm, magic and modulus bit length. The exponent follows as four
 * little-endian bytes, then the modulus in little-endian order. Importing blobs is not supported.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace tzguv;

/// <summary>
/// Converts RSA public keys to CryptoAPI public key blobs.
/// </summary>
internal class RSAnative : IPublicKeyFormatter
{
	private const byte PublicKeyBlobType = 6;
	private const byte CurrentBlobVersion = 2;
	private const int RsaKeyExchangeAlgorithm = 0xA400;
	private const int RsaPublicKeyMagic = 0x31415352;

	/// <summary>
	/// This functionality is not supported and the method always throws NotSupportedException.
	/// </summary>
	public PublicKeyInfo Import(byte[] blob)
	{
		throw new NotSupportedException();
	}

	public byte[] Export(PublicKeyInfo publicKeyInfo)
	{
		if (publicKeyInfo == null)
			throw new ArgumentNullException(nameof(publicKeyInfo));

		RSAParameters rsaParameters = publicKeyInfo.ToRSAParameters();
		return ToKeyBlob(ref rsaParameters);
	}

	private byte[] ToKeyBlob(ref RSAParameters rsaParameters)
	{
		RsaKeyHelper.Normalize(ref rsaParameters);
		// The buffer holds the header plus the modulus bytes.
		BlobWriter keyBlob = new(new byte[Marshal.SizeOf<CryptoApi.PublicKeyBlobHeader>() + rsaParameters.Modulus.Length]);
		keyBlob.WriteByte(PublicKeyBlobType);
		keyBlob.WriteByte(CurrentBlobVersion);
		// A reserved 16-bit field is written as zero.
		keyBlob.WriteInt16(0);
		keyBlob.WriteInt32(RsaKeyExchangeAlgorithm);
		keyBlob.WriteInt32(RsaPublicKeyMagic);
		// The bit length comes from the normalized byte length; for example, a 256-byte modulus
		// gives 2048.
		int modulusLenghtInBits = rsaParameters.Modulus.Length * 8;
		keyBlob.WriteInt32(modulusLenghtInBits);

		byte[] publicExponent = new byte[4];
		// The big-endian exponent is right-aligned in four bytes, then reversed. For example,
		// 65537 as 01 00 01 becomes 00 01 00 01, then 01 00 01 00. An exponent longer than four
		// bytes makes the destination index negative, and Array.Copy throws.
		Array.Copy(rsaParameters.Exponent, 0, publicExponent, publicExponent.Length - rsaParameters.Exponent.Length, rsaParameters.Exponent.Length);
		Array.Reverse(publicExponent, 0, publicExponent.Length);
		keyBlob.WriteBytes(publicExponent);

		byte[] modulus = CryptoTools.GetBytes(rsaParameters.Modulus, 0, rsaParameters.Modulus.Length);
		// The modulus is reversed from the big-endian order of RSAParameters to the little-endian
		// order the blob uses.
		Array.Reverse(modulus, 0, modulus.Length);
		keyBlob.WriteBytes(modulus);

		return keyBlob.ToArray();
	}
}
