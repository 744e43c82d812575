/*
 * Mirrors the main members of .NET's SymmetricAlgorithm: key, IV, key size, legal key sizes, and
 * encryptor or decryptor factories.
 */
using System.Security.Cryptography;

namespace bovsh
{
	internal interface ISymmetricCipher
	{
		byte[] Key { get; set; }

		byte[] IV { get; set; }

		int KeySize { get; set; }

		KeySizes[] LegalKeySizes { get; }

		ICryptoTransform CreateEncryptor();

		/// <summary>
		/// These overloads take an explicit key and IV instead of the Key and IV properties.
		/// </summary>
		ICryptoTransform CreateEncryptor(byte[] key, byte[] iv);

		ICryptoTransform CreateDecryptor();

		ICryptoTransform CreateDecryptor(byte[] key, byte[] iv);

		/// <summary>
		/// Both generators fill the Key or IV properties that the parameterless factories use.
		/// </summary>
		void GenerateKey();

		void GenerateIV();
	}
}
