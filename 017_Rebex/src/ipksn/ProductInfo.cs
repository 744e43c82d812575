/*
 * Builds a fixed product record for Telnet, holding its name, build number 9797, version
 * "8.0.9797" and framework range.
 */
using System.Diagnostics;
using Rebex;

namespace ipksn {
    #pragma warning disable 1591

    internal static class ProductInfo {
        /// <summary>
        /// Debuggers skip stepping into this method.
        /// </summary>
        [DebuggerStepThrough]
        public static uitgl GetProductInfo()
        {
            return new uitgl((zulnv) 8192, "Telnet", 9797, "8.0.9797", ".NET Framework 4.0-4.8", (ovuqz) 1);
        }
    }

    #pragma warning restore 1591
}
