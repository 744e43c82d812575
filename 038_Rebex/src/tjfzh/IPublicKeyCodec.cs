/*
 * Decodes bytes into PublicKeyInfo and encodes PublicKeyInfo back into bytes.
 */
using Rebex.Security.Cryptography.Pkcs;

// ReSharper disable once CheckNamespace
namespace tjfzh
{
	internal interface IPublicKeyCodec
	{
		PublicKeyInfo DecodePublicKey(byte[] data);

		byte[] EncodePublicKey(PublicKeyInfo key);
	}
}
