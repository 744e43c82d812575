/*
 * Returns a new erkmp that carries the Telnet product's fixed identifying values.
 */
using Rebex;

namespace iygxx {
	internal static class TelnetProductInfo {
		public static erkmp GetProductInfo() {
			return new erkmp(vrpwn.PRODUCT_TELNET, "Telnet", 9119, "7.0.9119", ".NET 9.0", hykqb.TRIAL_PRODUCT);
		}
	}
}
