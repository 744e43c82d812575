/*
 * Produces khjug keys, either newly created or imported from PKCS private or public key info.
 */
using System.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace vpgeh
{
	internal interface IKeyAlgorithmProvider
	{
		khjug CreateKey();
		khjug ImportPrivateKey(PrivateKeyInfo privateKey);
		khjug ImportPublicKey(PublicKeyInfo publicKey);
	}
}
