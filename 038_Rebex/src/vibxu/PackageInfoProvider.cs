using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

namespace vibxu {
    /// <summary>
    /// Values are fixed at build time, so every call reports the same package.
    /// </summary>
    internal static class PackageInfoProvider {

        /// <summary>
        /// Returns information about package the current assembly belongs to.
        /// </summary>
        public static waqtc GetPackageInfo() {
            // Positional constructor: changing the argument order silently swaps package fields,
            // since the version text and platform label are both strings.
            return new waqtc(
                ggfkg.hdunu,
                // Common
                "Common",
                // 9483
                9483,
                // 8.0.9483
                "8.0.9483",
                // .NET
                ".NET " + "8",
                rgmkm.rkmhb
            );
        }

    }

}
