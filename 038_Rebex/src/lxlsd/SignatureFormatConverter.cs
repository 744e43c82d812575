/*
 * Converts a signature between the Pkcs SignatureFormat and the form it otherwise has, according
 * to the key's algorithm. ToFormat passes the bytes to cjcep.tvmns and ToRaw to cjcep.xncte, each
 * with a size taken from the algorithm. Other formats, RSA and EdDsa pass through unchanged, and
 * unknown algorithms throw.
 */
using System.Security.Cryptography;

namespace lxlsd
{
	internal static class SignatureFormatConverter
	{
		public static byte[] ToFormat(puezp key, byte[] signature, Rebex.Security.Cryptography.SignatureFormat format)
		{
			// Any format other than Pkcs returns the input array itself, whatever the key
			// algorithm.
			if (format != Rebex.Security.Cryptography.SignatureFormat.Pkcs)
				return signature;

			switch (key.cmcps)
			{	
				case Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.RSA:
				case Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.EdDsa:
				   return signature;

			case Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DSA:
				// DSA always uses the fixed size 40, whatever the key size; the goto then returns
				// the rewritten array.
				signature = cjcep.tvmns(signature, 40);
				goto case Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.RSA;

			case Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa:
				// Rounds bits up to whole bytes and doubles: 256 bits gives 32 × 2 = 64, and 521
				// bits gives (528 / 8) × 2 = 132.
				int eccOctetSize = (key.KeySize + 7) / 8 * 2;
				signature = cjcep.tvmns(signature, eccOctetSize);
				goto case Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.RSA;

			default:
				// Reached only for Pkcs with an algorithm id not handled above.
				throw new CryptographicException("Specified signature format is not supported for this algorithm.");
			}
		}

		public static byte[] ToRaw(puezp key, byte[] signature, Rebex.Security.Cryptography.SignatureFormat format)
		{
			if (format != Rebex.Security.Cryptography.SignatureFormat.Pkcs)
				return signature;

			switch (key.cmcps)
			{
				case Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.RSA:
				case Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.EdDsa:
					return signature;

				case Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DSA:
					// Uses the same sizes as ToFormat, so both directions agree on length for a
					// given key.
					signature = cjcep.xncte(signature, 40);
					goto case Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.RSA;

				case Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa:
					int eccOctetSize = (key.KeySize + 7) / 8 * 2;
					signature = cjcep.xncte(signature, eccOctetSize);
					goto case Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.RSA;

				default:
					throw new CryptographicException("Specified signature format is not supported for this algorithm.");
			}
		}
	}
}
