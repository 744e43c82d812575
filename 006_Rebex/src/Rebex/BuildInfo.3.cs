/*
 * Each call returns a new product descriptor built from constant values, including a target
 * platform, a name and a release build kind.
 */
namespace Rebex {
	internal static class BuildInfo {
		public static ProductInfo GetProductInfo() {
			return new ProductInfo(TargetPlatform.DotNetFramework46, "FileTransfer", 9119, "7.0.9119", ".NET Framework 4.6-4.8", BuildKind.Release);
		}
	}

}
