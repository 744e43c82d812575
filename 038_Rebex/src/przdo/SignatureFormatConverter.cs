/*
 * Adjusts DSA and ECDSA signatures for the Pkcs format through ejxpk, passing a fixed 40 for DSA
 * and a size derived from the ECDSA key. Every other format, and RSA or EdDsa keys, get the same
 * array back.
 */
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace przdo
{
	/// <summary>
	/// Converts DSA and ECDSA signatures between the raw form and the requested signature format.
	/// </summary>
	internal static class SignatureFormatConverter
	{
		public static byte[] ConvertToFormat(ehhym key, byte[] signature, SignatureFormat format)
		{
			if (format != SignatureFormat.Pkcs)
			{
				return signature;
			}
			// Key algorithms other than these four throw CryptographicException, but only for
			// Pkcs, since other formats return earlier.
			switch (key.tdogy)
			{
				case AsymmetricKeyAlgorithmId.RSA:
				case AsymmetricKeyAlgorithmId.EdDsa:
					break;
				case AsymmetricKeyAlgorithmId.DSA:
					signature = ejxpk.bwbum(signature, 40);
					break;
				case AsymmetricKeyAlgorithmId.ECDsa:
					// Key bits are rounded up to bytes and doubled: 256 gives 263 / 8 = 32, so 64;
					// 521 gives 528 / 8 = 66, so 132.
					int size = (key.KeySize + 7) / 8 * 2;
					signature = ejxpk.bwbum(signature, size);
					break;
				default:
					throw new CryptographicException(bg.ck(63838));
			}
			return signature;
		}

		public static byte[] ConvertFromFormat(ehhym key, byte[] signature, SignatureFormat format)
		{
			if (format != SignatureFormat.Pkcs)
			{
				return signature;
			}
			switch (key.tdogy)
			{
				case AsymmetricKeyAlgorithmId.RSA:
				case AsymmetricKeyAlgorithmId.EdDsa:
					break;
				case AsymmetricKeyAlgorithmId.DSA:
					signature = ejxpk.mpqgf(signature, 40);
					break;
				case AsymmetricKeyAlgorithmId.ECDsa:
					int size = (key.KeySize + 7) / 8 * 2;
					signature = ejxpk.mpqgf(signature, size);
					break;
				default:
					throw new CryptographicException(bg.ck(63838));
			}
			return signature;
		}
	}
}
