/*
 * Returns a new vssdn on each call, built only from fixed literal values.
 */
namespace idwzl {
    internal static class oclwi {
        public static vssdn gvmwl() {
            return new vssdn(fhzbe._RebexTelnetOnly, "Telnet", 9820, "8.0.9820", ".NET Compact Framework 3.9", gklzx.Trial);
        }
    }
}
