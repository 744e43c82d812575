namespace oflwg
{
    /// <summary>
    /// Holds the fixed identity this component reports; edit the values passed below when the
    /// build, version or platform changes so callers read current data.
    /// </summary>
    internal static class ComponentVersion
    {
        /// <summary>
        /// Returns information about the component.
        /// </summary>
        /// <returns>Information about the component.</returns>
        public static ppckq GetInfo()
        {
            // Arguments are positional, so their order must match the ppckq constructor exactly.
            return new ppckq(
                ftjgx.fuiph,                                                     // product
                "Telnet",                                                   // name
                9272,                                                       // build
                "R5.18",                                                    // version
                ".NET Compact Framework 3.9",                               // platform
                ryivn.sxyrf                                          // edition
            );
        }
    }
}
