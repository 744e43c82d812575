/*
 * Encrypts or decrypts a byte array with given padding parameters; IsSupported lets callers check
 * those parameters first.
 */
namespace Rebex.Security.Cryptography.Interfaces
{
	internal interface IEncryptDecrypt
	{
		bool IsSupported(EncryptDecryptParameters paddingInfo);

		byte[] Decrypt(byte[] rgb, EncryptDecryptParameters paddingInfo);

		byte[] Encrypt(byte[] rgb, EncryptDecryptParameters paddingInfo);
	}
}
