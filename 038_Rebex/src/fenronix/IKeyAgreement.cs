/*
 * Key agreement contract: it generates a key pair as two byte-array outputs and computes a shared
 * secret from a byte array.
 */
namespace fenronix
{
	internal interface IKeyAgreement
	{
		byte[] ComputeSharedSecret(byte[] p0);

		void GenerateKeyPair(out byte[] p0, out byte[] p1);
	}
}
