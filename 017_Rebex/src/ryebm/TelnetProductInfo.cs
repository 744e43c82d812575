/*
 * Returns a new krpfk holding fixed identifying values for the Telnet component on every call.
 */
namespace ryebm {
    using Rebex;

    internal static class TelnetProductInfo {
        public static krpfk GetProductInfo() {
            return new krpfk((jzkjo)8192, "Telnet", 9649, "7.0.9649", ".NET Standard 2.0", (uifir)1);
        }
    }
}
