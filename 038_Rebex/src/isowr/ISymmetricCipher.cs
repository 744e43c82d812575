/*
 * Contract for a symmetric cipher: key, IV and block-size settings, legal key sizes, key and IV
 * generation, and creation of encryption and decryption transforms.
 */
using System.Security.Cryptography;

namespace isowr;

internal interface ISymmetricCipher
{
	byte[] Key { get; set; }

	byte[] IV { get; set; }

	int BlockSize { get; set; }

	KeySizes[] LegalKeySizes { get; }

	ICryptoTransform CreateEncryptor();

	/// <summary>
	/// These overloads take the key and IV as arguments rather than through the Key and IV
	/// properties.
	/// </summary>
	ICryptoTransform CreateEncryptor(byte[] key, byte[] iv);

	ICryptoTransform CreateDecryptor();

	ICryptoTransform CreateDecryptor(byte[] key, byte[] iv);

	void GenerateKey();

	void GenerateIV();
}
