/*
 * Returns hard-coded build version details, creating a new object on each call.
 */
#nullable disable

namespace Versioning
{
    static class BuildInfo
    {
        public static ProductVersionInfo GetVersionInfo()
        {
            // The third argument repeats the version string's last part.
            return new ProductVersionInfo(ProductFamily.Default, "Common", 9537, "8.0.9537", ".NET 8", TargetPlatform.Default);
        }
    }
}
