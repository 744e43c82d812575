using Rebex;

namespace aodgs
{
    /// <summary>
    /// Internal class that provides version number of this component.
    /// </summary>
    internal static class ComponentVersion
    {
        /// <summary>
        /// Gets version information of this component.
        /// </summary>
        public static bhqyq GetVersion()
        {
            // The numeric build value matches the last part of the version string, so both must
            // change together.
            return new bhqyq(
                nzfzi.Tls,
                "Tls",
                9209,
                "7.0.9209",
                ".NET 5",
                tuwlq.FRPP);
        }
    }
}
