using Rebex;

namespace llsyw {
    /// <summary>
    /// Class holding current component version and license.
    /// </summary>
    /// <exclude/>
    static class ComponentInfo {
        /// <summary>
        /// Gets current component version and license uri.
        /// </summary>
        public static ComponentVersion GetComponentVersion() {
            // The build number 9119 must match the last part of the version string "7.0.9119";
            // change both together when the component version changes.
            return new ComponentVersion(
                ComponentBitmask.Telnet,
                "Telnet",
                9119,
                "7.0.9119",
                ".NET Standard 2.0",
                LicenseUri.Terminal
            );
        }
    }
}
