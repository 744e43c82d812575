/*
 * Holds four 32-bit sizes in fixed sequential layout for marshaling to native code.
 */
using System.Runtime.InteropServices;

namespace Rebex.Security.Cryptography
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct SecPkgContext_Sizes
	{
		public int cbMaxToken;
		public int cbMaxSignature;
		public int cbBlockSize;
		public int cbSecurityTrailer;
	}
}
