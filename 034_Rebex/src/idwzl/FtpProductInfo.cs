/*
 * Builds a new vssdn value from fixed arguments on every call.
 */
using Rebex;

namespace idwzl
{
	internal static class FtpProductInfo
	{
		public static vssdn Create()
		{
			return new vssdn(fhzbe.Compact_Framework_2_0_ARM, "Ftp", 9820, "8.0.9820", ".NET Compact Framework 3.9", gklzx.Pro);
		}
	}
}
