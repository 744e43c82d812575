/*
 * Produces asymmetric algorithm instances by generating a new key or by loading a private or
 * public key info.
 */
using Rebex.Security.Cryptography.Pkcs;

namespace Rebex.Security.Cryptography.Interfaces
{
	internal interface IAsymmetricAlgorithmProvider
	{
		IAsymmetricAlgorithm GenerateKey();

		IAsymmetricAlgorithm CreateFromPrivateKey(PrivateKeyInfo privateKey);

		IAsymmetricAlgorithm CreateFromPublicKey(PublicKeyInfo publicKey);
	}
}
