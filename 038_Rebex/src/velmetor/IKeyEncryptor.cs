/*
 * Encrypts and decrypts bytes under amvqq parameters; Supports returns a bool for a given
 * parameter value.
 */
using Rebex.Security.Cryptography;

namespace velmetor
{
	internal interface IKeyEncryptor
	{
		bool Supports(amvqq parameters);

		byte[] Encrypt(byte[] data, amvqq parameters);

		byte[] Decrypt(byte[] data, amvqq parameters);
	}
}
