/*
 * Every call returns a new BuildInfo holding the same fixed build details.
 */
namespace wvrtm
{
    internal static class BuildInfoProvider
    {
        public static BuildInfo GetBuildInfo()
        {
            // The integer repeats the last part of the version string.
            return new BuildInfo(BuildBrand.FileTransfer, "FileTransfer", 9709, "8.0.9709", ".NET Framework 4.6-4.8", BuildTechnology.csharp);
        }
    }
}
