/*
 * Creates a new ecnpk on each call, built only from fixed Telnet product constants.
 */
namespace kjkwg {
	internal static class ProductInfo {
		public static ecnpk Create() {
			return new ecnpk(xldbl.vdcjw, "Telnet", 9649, "7.0.9649", ".NET 7", crjkw.vndpb);
		}
	}
}
