/*
 * Produces IAsymmetricKey instances, either newly created or imported from PKCS private or public
 * key info.
 */
namespace rpolm
{
	internal interface IKeyProvider
	{
		IAsymmetricKey CreateKey();
		IAsymmetricKey ImportPrivateKey(Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo privateKey);
		IAsymmetricKey ImportPublicKey(Rebex.Security.Cryptography.Pkcs.PublicKeyInfo publicKey);
	}
}
