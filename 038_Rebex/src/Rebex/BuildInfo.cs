/*
 * Returns fixed build metadata for the library as a VersionInfo built from constant values.
 */
namespace Rebex
{
    internal static class BuildInfo
    {
        public static VersionInfo GetVersionInfo()
        {
            // Each call constructs a new VersionInfo; nothing is cached.
            return new VersionInfo(
                ProductKind.Library
            , "Common"
            , 8720
            , "7.0.8720"
            , ".NET 8.0"
            , BuildKind.Release);
        }
    }
}
