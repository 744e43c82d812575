/*
 * Converts between PrivateKeyInfo and encrypted key data under a password: Decrypt reads poyko,
 * and Encrypt returns gwtok.
 */
using System.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace velmetor
{
	internal interface IEncryptedKeyCodec
	{
		PrivateKeyInfo Decrypt(poyko data, string password);

		gwtok Encrypt(PrivateKeyInfo privateKey, string password);
	}
}
