// ReSharper disable once CheckNamespace
namespace Licensing {
	/// <summary>
	/// Provides license information.
	/// </summary>
	static class LicenseInfo {

		/// <summary>
		/// Creates new license instance.
		/// </summary>
		public static ProductLicense CreateLicense() {
			// Build number 9673 matches the third part of the version string "8.0.9673"; keep them
			// in step.
			return new ProductLicense(LicensedProduct.FileTransfer, "FileTransfer", 9673, "8.0.9673", ".NET Core 3.1", LicensePlatform.NetCore);
		}
	}
}
