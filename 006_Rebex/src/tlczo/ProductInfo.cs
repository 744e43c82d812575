/*
 * Builds a new ypbsj from fixed constant values on every Get call.
 */
using Rebex;

namespace tlczo
{
	internal static class ProductInfo
	{
		public static ypbsj Get()
		{
			return new ypbsj(zwthf.DOTNET5, "FileTransfer", 9048, "7.0.9048", ".NET 8.0", pbvrn.RELEASE);
		}
	}
}
