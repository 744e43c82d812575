/*
 * Builds the version record for the Telnet product, pairing build 9147 with its matching
 * "7.0.9147" string and framework label.
 */
using pjcti;
namespace pjcti {
    internal static class ProductVersionInfo {
        public static pljrc Create() {
            return new pljrc((ukjvy)8192, "Telnet", 9147, "7.0.9147", ".NET Framework 4.6-4.8", (dmbvv)1);
        }
    }
}
