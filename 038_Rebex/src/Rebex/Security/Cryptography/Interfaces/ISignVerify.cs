/*
 * Signs a precomputed hash or verifies a signature over one, with IsSupported checking the
 * parameters.
 */
namespace Rebex.Security.Cryptography.Interfaces
{
	internal interface ISignVerify
	{
		bool IsSupported(SignVerifyParameters signVerifyParameters);

		byte[] SignHash(byte[] hash, SignVerifyParameters signVerifyParameters);

		bool VerifyHash(byte[] hash, byte[] signature, SignVerifyParameters signVerifyParameters);
	}
}
