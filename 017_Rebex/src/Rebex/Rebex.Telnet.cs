/*
 * Supplies the Telnet product's info record, built anew from fixed values on each call.
 */
namespace Rebex {
    internal static class TelnetProductInfo {
        public static Rebex.PA GetProductInfo() {
            return new Rebex.PA((Rebex.GA)8192, "Telnet", 6391, "2017 R4", ".NET 4.0-4.7", (Rebex.FA)1);
        }
    }
}
