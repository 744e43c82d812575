namespace kdbmv {

	/// <summary>
	/// Internal helper class for the assemblies.
	/// </summary>
	internal static class ProductInfo {

		/// <summary>
		/// Creates product overview.
		/// </summary>
		public static okqdk CreateOverview() {
			// The fields are passed through as given; only the name and the version strings are
			// shown here, the rest are enum members.
			return new okqdk(uqgue.Zip, "Zip", 8581, "7.0.8581", ".NET Framework 4.6-4.8", jylmc.NetFramework);
		}
	}
}
