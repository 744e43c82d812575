/*
 * Produces whfpp key pairs, either new or built from a private or public key info.
 */
using Rebex.Security.Cryptography.Pkcs;

namespace velmetor
{
	internal interface IKeyPairFactory
	{
		whfpp Create();

		whfpp FromPrivateKey(PrivateKeyInfo privateKey);

		whfpp FromPublicKey(PublicKeyInfo publicKey);
	}
}
