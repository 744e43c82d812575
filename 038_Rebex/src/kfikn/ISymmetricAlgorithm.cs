/*
 * Wraps a symmetric cipher: holds key, IV and size, and creates encryptors or decryptors from
 * stored or given values.
 */
using Rebex;
using Rebex.Security;
using System.Security.Cryptography;

namespace kfikn
{
	internal interface ISymmetricAlgorithm
	{
		byte[] Key { get; set; }
		byte[] IV { get; set; }
		int KeySize { get; set; }
		/// <summary>
		/// Each KeySizes entry gives allowed sizes in bits as minimum, maximum and step.
		/// </summary>
		KeySizes[] LegalKeySizes { get; }
		ICryptoTransform CreateEncryptor();
		ICryptoTransform CreateEncryptor( byte[] key, byte[] iv );
		ICryptoTransform CreateDecryptor();
		ICryptoTransform CreateDecryptor( byte[] key, byte[] iv );
		void GenerateKey();
		void GenerateIV();
	}
}
