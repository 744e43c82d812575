/*
 * Declares padding-aware asymmetric encrypt and decrypt operations, plus a plain holder for an
 * encrypted key's algorithm, salt, IV and data.
 */
using Rebex.IO;

namespace Rebex.Security.Cryptography.Pkcs
{
	internal interface IAsymmetricEncryption
	{
		bool IsPaddingSupported(bikug padding);
		byte[] Encrypt(byte[] input, bikug padding);
		byte[] Decrypt(byte[] input, bikug padding);
	}

	internal struct EncryptedKeyData
	{
		public string Algorithm;
		public byte[] Salt;
		public byte[] IV;
		public byte[] Data;
	}
}
