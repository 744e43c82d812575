using System.Runtime.InteropServices;

namespace Rebex.Security.Cryptography
{
	#region Additional structures

	// Structures with sizes information about various buffers used by SSPI.
	[StructLayout(LayoutKind.Sequential)]
	internal struct SecPkgContext_Sizes
	{
		public int cbMaxToken;
		public int cbMaxSignature;
		public int cbBlockSize;
		public int cbSecurityTrailer;
	} // struct SecPkgContext_Sizes
	#endregion
}
