/*
 * Holds one TlsCipherSuite constant made by casting a single-bit 64-bit literal.
 */
namespace Rebex.Net
{
	internal static class VPI
	{
		public const TlsCipherSuite Q = (TlsCipherSuite)0x0100000000000000; // 2^56
	}
}
