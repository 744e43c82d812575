/*
 * Converts between byte arrays and PrivateKeyInfo in both directions.
 */
using Rebex.Security.Cryptography.Pkcs;

namespace fenronix
{
	internal interface IPrivateKeyFormatter
	{
		PrivateKeyInfo DecodePrivateKey(byte[] data);

		byte[] EncodePrivateKey(PrivateKeyInfo key);
	}
}
