/*
 * Produces zgphs keys by generation or from PKCS private or public key info.
 */
using Rebex.Security.Cryptography.Pkcs;

namespace tjfzh
{
	internal interface IKeyFactory
	{
		zgphs Generate();

		zgphs FromPrivateKey(PrivateKeyInfo privateKey);

		zgphs FromPublicKey(PublicKeyInfo publicKey);
	}
}
