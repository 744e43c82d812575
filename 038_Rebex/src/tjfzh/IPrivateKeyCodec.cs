/*
 * Converts between byte-array encodings and PrivateKeyInfo in both directions.
 */
using Rebex.Security.Cryptography.Pkcs;

// ReSharper disable once CheckNamespace
namespace tjfzh
{
	internal interface IPrivateKeyCodec
	{
		PrivateKeyInfo DecodePrivateKey(byte[] data);
		byte[] EncodePrivateKey(PrivateKeyInfo privateKey);
	}
}
