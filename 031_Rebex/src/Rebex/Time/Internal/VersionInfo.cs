using Rebex;

namespace Rebex.Time.Internal
{
    static class VersionInfo
    {
        /// <summary>
        /// Builds a new about instance from constant values on every call; nothing is cached or
        /// shared.
        /// </summary>
        public static about GetProductInfo()
        {
            return new about(Tag.Time, "Time", 9709, "8.0.9709", ".NET Compact Framework 3.9", DistributionType.Trial);
        }
    }
}
