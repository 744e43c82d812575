/*
 * Builds a new zdxrs from constant FileTransfer values on every call.
 */
using jnqqw;

namespace jnqqw
{
	static class ProductInfoProvider
	{
		public static zdxrs GetProductInfo()
		{
			return new zdxrs(fvzla.FileTransfer, "FileTransfer", 9313, "7.0.9313", ".NET Framework 3.5 SP1", rkfhk.Standard);
		}
	}
}
