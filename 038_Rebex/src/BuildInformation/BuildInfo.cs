/*
 * Builds a new ProductVersionInfo from constant values for the Common product, targeting .NET 9.0.
 */
namespace BuildInformation
{
	internal static class BuildInfo
	{
		public static ProductVersionInfo GetInfo()
		{
			return new ProductVersionInfo(ProductId.Common, "Common", 9083, "7.0.9083", ".NET 9.0", RuntimeTarget.Net90);
		}
	}
}
