/*
 * Signs and verifies byte arrays under a vqyjq and reports whether a given vqyjq is supported.
 */
namespace fenronix
{
	internal interface ISignatureProvider
	{
		bool IsSupported(vqyjq p0);

		byte[] Sign(byte[] p0, vqyjq p1);

		bool Verify(byte[] p0, byte[] p1, vqyjq p2);
	}
}
