#pragma warning disable

namespace aymjo {
	/// <summary>
	/// Provides access to the licensed product's properties.
	/// </summary>
	internal static class ProductLicenseInfo {
		/// <summary>
		/// Gets a value which represents the information about the Networking assembly's license.
		/// </summary>
		public static bsbrv.kilvs GetLicenseInfo() {
			// Passes the product name, build number 8816, its matching version string and the
			// supported .NET Framework range.
			return new bsbrv.kilvs(aevdh.lzoco.fazgy.gzzli.qwwul, "Networking", 8816, "7.0.8816", ".NET Framework 4.6-4.8", fazgy.knejg.fikwo);
		}
	}
}
