/*
 * Symmetric cipher surface with the same member shapes as SymmetricAlgorithm: key, IV and size
 * settings, legal sizes, generators, and transform factories with or without an explicit key and
 * IV.
 */
using System.Security.Cryptography;

namespace Rebex.Security.Cryptography.Cng
{
	internal interface ISymmetricAlgorithm
	{
		byte[] IV { get; set; }

		byte[] Key { get; set; }

		int KeySize { get; set; }

		KeySizes[] LegalKeySizes { get; }

		ICryptoTransform CreateDecryptor();

		ICryptoTransform CreateDecryptor(byte[] key, byte[] iV);

		ICryptoTransform CreateEncryptor();

		ICryptoTransform CreateEncryptor(byte[] key, byte[] iV);

		void GenerateIV();

		void GenerateKey();
	}
}
