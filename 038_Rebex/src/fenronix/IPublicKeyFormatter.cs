/*
 * Converts between byte arrays and PublicKeyInfo in both directions.
 */
using Rebex.Security.Cryptography.Pkcs;

namespace fenronix
{
	internal interface IPublicKeyFormatter
	{
		PublicKeyInfo DecodePublicKey(byte[] data);

		byte[] EncodePublicKey(PublicKeyInfo key);
	}
}
