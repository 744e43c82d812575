/*
 * Builds the Telnet product descriptor, passing its name, build number, version string and target
 * framework label to the swhhl.bjcfu constructor.
 */
namespace swhhl {
	#region str_c

	internal static class TelnetProductInfo {
		public static swhhl.bjcfu Create() {
			return new swhhl.bjcfu((swhhl.rhoxj)8192,
				"Telnet",
				9820,
				"8.0.9820",
				".NET Framework 2.0-3.5",
				(swhhl.masor)(1));
		}
	}
	#endregion
}
