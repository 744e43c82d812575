/*
 * Builds a new, hard-coded product description for Telnet, version 7.0.9147, on each call.
 */
namespace fxjsd {
    internal static class ProductVersionInfo {

        public static piyfc Create() {
            return new piyfc(thwyw.Telnet, "Telnet", 9147, "7.0.9147", ".NET Standard 2.1", awyfz.Development);
        }
    }
}
