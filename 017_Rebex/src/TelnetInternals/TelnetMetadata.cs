namespace TelnetInternals
{
    /// <summary>
    /// Provides Telnet metadata.
    /// </summary>
    internal static class TelnetMetadata
    {
        /// <summary>
        /// Returns telnet protocol info.
        /// </summary>
        /// <returns>Telnet protocol info.</returns>
        public static ProtocolInfo GetProtocolInfo()
        {
            // The numeric build must match the last component of the version string, here 9709 in
            // "8.0.9709".
            return new ProtocolInfo(
                ProtocolVisibility.Public,
                "Telnet",
                9709,
                "8.0.9709",
                ".NET 7",
                ComponentType.Client);
        }
    }
}
