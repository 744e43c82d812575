/*
 * Four int sizes kept in declared order by sequential layout, so marshalling maps the fields by
 * position.
 */
namespace Rebex.Security.Authentication
{
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
	internal struct SecPkgContext_Sizes
	{
		public int cbMaxToken;
		public int cbMaxSignature;
		public int cbBlockSize;
		public int cbSecurityTrailer;
	}
}
