/*
 * Sets a contract that mirrors the main members of
 * System.Security.Cryptography.SymmetricAlgorithm: Key, IV, KeySize, LegalKeySizes, encryptor and
 * decryptor factories, and key and IV generation. An implementation can therefore wrap or forward
 * to a framework algorithm. Each factory comes in two forms, one with no arguments and one that is
 * passed an explicit key and IV.
 */
namespace swhhl {
	using Rebex.Security.Cryptography;
	using System.Diagnostics.CodeAnalysis;
	using System.Security.Cryptography;

	internal interface ISymmetricAlgorithm {
		byte[] Key { get; set; }
		byte[] IV { get; set; }
		int KeySize { get; set; }
		KeySizes[] LegalKeySizes { get; }
		System.Security.Cryptography.ICryptoTransform CreateEncryptor();
		System.Security.Cryptography.ICryptoTransform CreateEncryptor(byte[] key, byte[] iv);
		System.Security.Cryptography.ICryptoTransform CreateDecryptor();
		System.Security.Cryptography.ICryptoTransform CreateDecryptor(byte[] key, byte[] iv);
		void GenerateKey();
		void GenerateIV();
	}
}
