using Rebex;

namespace Rebex.Tls
{
	/// <summary>
	/// Product information of this assembly.
	/// </summary>
	internal static class AssemblyProduct
	{
		public static ProductVersionInfo GetProductInfo()
		{
			// The build number 9649 matches the last part of the version string.
			return new ProductVersionInfo(ProductCode.Tls, "Tls", 9649, "7.0.9649", ".NET 8", PlatformKind.NetCore);
		}
	}
}
