/*
 * Returns fixed product details as a new pipya on every call.
 */
using Rebex;

namespace zifjf
{
	internal static class ProductInfo
	{
		public static pipya GetProductInfo()
		{
			// The number 9561 also appears as the version string's last part.
			return new pipya(mhpes.X, "FileTransfer", 9561, "7.0.9561", ".NET 9", jpzkm.X);
		}
	}
}
