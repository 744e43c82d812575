/*
 * Signs hash bytes and verifies signatures over them, each under an lpfgs algorithm value.
 */
namespace velmetor
{
	internal interface IHashSigner
	{
		byte[] SignHash(byte[] data, lpfgs algorithm);

		bool VerifyHash(byte[] hash, byte[] signature, lpfgs algorithm);
	}
}
