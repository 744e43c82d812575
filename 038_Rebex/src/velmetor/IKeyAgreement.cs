/*
 * Key agreement: generates a key pair through out parameters and computes a shared secret from the
 * other side's public key.
 */
namespace velmetor
{
	internal interface IKeyAgreement
	{
		byte[] ComputeSecret(byte[] otherPublicKey);

		void GenerateKeyPair(out byte[] publicKey, out byte[] privateKey);
	}
}
