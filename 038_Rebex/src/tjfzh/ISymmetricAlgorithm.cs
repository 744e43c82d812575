/*
 * Same key, IV, key-size and transform-factory members as .NET SymmetricAlgorithm, so
 * implementations can hand out ICryptoTransform objects.
 */
using System.Security.Cryptography;

// ReSharper disable once CheckNamespace
namespace tjfzh
{
	internal interface ISymmetricAlgorithm
	{
		byte[] Key { get; set; }
		byte[] IV { get; set; }
		int KeySize { get; set; }
		/// <summary>
		/// KeySizes describes allowed key sizes in bits as minimum, maximum and skip.
		/// </summary>
		KeySizes[] LegalKeySizes { get; }
		ICryptoTransform CreateEncryptor();
		ICryptoTransform CreateEncryptor(byte[] key, byte[] iv);
		ICryptoTransform CreateDecryptor();
		ICryptoTransform CreateDecryptor(byte[] key, byte[] iv);
		void GenerateKey();
		void GenerateIV();
	}
}
