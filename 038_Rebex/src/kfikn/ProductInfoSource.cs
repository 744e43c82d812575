using Rebex;

namespace kfikn
{
	internal static class ProductInfoSource
	{
		/// <summary>
		/// Retrieves detailed information about the current product.
		/// </summary>
		public static vebpr GetProductInfo()
		{
			// Component name "Common" and build 9649 must match the "7.0.9649" version string.
			return new vebpr(temxx.vzyqj, "Common", 9649, "7.0.9649", ".NET 10", ywnkg.aiufo);
		}
	}
}
