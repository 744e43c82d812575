using Rebex.TerminalEmulation;

namespace ldmjv
{
	// Helper class containing information about the current assembly
	internal static class ProductInfo
	{
		// Returns the product information of the current assembly
		public static xlbdy GetProductInfo()
		{
			// The build number 9083 matches the third part of the version string "7.0.9083";
			// change both together.
			return new xlbdy(jgzuj.Telnet, "Telnet"
				, 9083, "7.0.9083"
				, ".NET Framework 4.6-4.8"
				, jucud.None);
		}
	}
}
