namespace ryebm
{
	/// <summary>
	/// Contains a method providing the version information for certified SKUs.
	/// </summary>
	static class SkuVersionInfo
	{
		/// <summary>
		/// Builds a new instance on every call.
		/// </summary>
		public static krpfk GetVersionInfo()
		{
			// Keep the numeric version 9649 and the last part of "7.0.9649" in step when
			// rebuilding.
			return new krpfk(
				jzkjo.FileTransfer, // SKU type
				"FileTransfer", // SKU name
				9649, // version number (vvbbb)
				"7.0.9649", // version number string
				".NET Standard 2.0", // target framework
				uifir.OneTime); // trial/subscription
		}
	}
}
