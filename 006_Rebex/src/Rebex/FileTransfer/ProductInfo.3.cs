/*
 * Builds a fresh Environment on each call, describing this component and its targeted .NET
 * Framework range.
 */
namespace Rebex.FileTransfer
{
	internal static class ProductInfo
	{
		public static Environment GetEnvironment() => new Environment(
			Component.FileTransfer,
			"FileTransfer",
			9797,
			"8.0.9797",
			".NET Framework 4.6-4.8",
			Framework.NetFramework);
	}
}
