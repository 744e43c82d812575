/*
 * Returns a new wxmjc describing the Telnet product from fixed values on every call.
 */
namespace orzeg {
	internal static class TelnetProductInfo {

		public static wxmjc Create() {

			return new wxmjc(gftkx.Telnet, "Telnet", 9050, "R5.17", ".NET Compact Framework 3.5", snbup.CompactFramework);
		}
	}
}
