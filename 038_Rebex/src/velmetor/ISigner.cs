/*
 * Signs and verifies whole data under an lpfgs algorithm; Supports tests the algorithm.
 */
namespace velmetor
{
	internal interface ISigner
	{
		bool Supports(lpfgs algorithm);

		byte[] Sign(byte[] data, lpfgs algorithm);

		bool Verify(byte[] data, byte[] signature, lpfgs algorithm);
	}
}
