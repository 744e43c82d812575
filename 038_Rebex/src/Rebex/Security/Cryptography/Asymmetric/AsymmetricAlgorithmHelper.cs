/*
 * Converts raw signature bytes to and from the form used when SignatureFormat.Pkcs is requested,
 * choosing the conversion by the algorithm's AlgorithmId. EncodeSignature and DecodeSignature
 * mirror each other case by case, so both pass the same length for a given key. Any other format
 * returns the input array unchanged.
 */
using System.Security.Cryptography;
using Rebex.Security.Cryptography.Interfaces;
using Rebex.Security.Cryptography.Pkcs;

namespace Rebex.Security.Cryptography.Asymmetric
{
	internal static class AsymmetricAlgorithmHelper
	{
		public static byte[] EncodeSignature(IAsymmetricAlgorithm algorithm, byte[] signature, SignatureFormat format)
		{
			if (format == SignatureFormat.Pkcs)
			{
				switch (algorithm.AlgorithmId)
				{
					case AsymmetricKeyAlgorithmId.DSA:
						signature = DsaSignatureValue.Encode(signature, 40);
						break;
					case AsymmetricKeyAlgorithmId.ECDsa:
						// The length is twice the key size rounded up to whole bytes: KeySize 256
						// gives ((256+7)/8)*2 = 32*2 = 64, and KeySize 521 gives (528/8)*2 = 66*2
						// = 132.
						var len = ((algorithm.KeySize + 7) / 8) * 2;
						signature = DsaSignatureValue.Encode(signature, len);
						break;
					case AsymmetricKeyAlgorithmId.RSA:
					// RSA and EdDsa signatures pass through unchanged even under Pkcs. Any other
					// algorithm under Pkcs throws.
					case AsymmetricKeyAlgorithmId.EdDsa:
						break;
					default:
						throw new CryptographicException(
							"Specified signature format is not supported for this algorithm.");
				}
			}
			return signature;
		}

		public static byte[] DecodeSignature(IAsymmetricAlgorithm algorithm, byte[] signature, SignatureFormat format)
		{
			if (format == SignatureFormat.Pkcs)
			{
				switch (algorithm.AlgorithmId)
				{
					case AsymmetricKeyAlgorithmId.DSA:
						signature = DsaSignatureValue.Decode(signature, 40);
						break;
					case AsymmetricKeyAlgorithmId.ECDsa:
						var len = ((algorithm.KeySize + 7) / 8) * 2;
						signature = DsaSignatureValue.Decode(signature, len);
						break;
					case AsymmetricKeyAlgorithmId.RSA:
					case AsymmetricKeyAlgorithmId.EdDsa:
						break;
					default:
						throw new CryptographicException(
							"Specified signature format is not supported for this algorithm.");
				}
			}
			return signature;
		}

	}
}
