/*
 * Builds cipher objects from a key and wgyvn parameters. The incremental authenticated encryptor
 * and decryptor are built separately from the one-shot AEAD encryptor and decryptor.
 */
using Rebex.Security.Cryptography;

namespace velmetor
{
	internal interface ICipherFactory
	{
		IAuthenticatedEncryptor CreateEncryptor(byte[] key, wgyvn parameters);

		IAuthenticatedDecryptor CreateDecryptor(byte[] key, wgyvn parameters);

		IAeadEncryptor CreateAeadEncryptor(byte[] key, wgyvn parameters);

		IAeadDecryptor CreateAeadDecryptor(byte[] key, wgyvn parameters);
	}
}
