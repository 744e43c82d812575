/*
 * Returns a fresh mchxp describing the Telnet product, its version and target framework, on each
 * call.
 */
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security;
using Rebex.Diagnostics;

namespace mizgg {
    internal static class ProductInfo {
        public static mchxp GetProductInfo() {
            return new mchxp(obwqx.Telnet, "Telnet", 9119, "7.0.9119", ".NET Framework 3.5 SP1", sibaz.Release);
        }
    }
}
