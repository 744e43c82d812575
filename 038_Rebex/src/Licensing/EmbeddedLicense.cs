/*
 * Builds fixed, built-in license details: a trial license for all platforms, with text fields
 * looked up from string resources by numeric key.
 */
using System.Runtime.CompilerServices;

#pragma warning disable CS1591

namespace Licensing {
    internal static class EmbeddedLicense {
        public static LicenseInformation GetLicenseInformation() {
            // Each call constructs a new object and repeats the resource lookups.
            return new LicenseInformation(
                LicenseType.Trial,
                StringResources.Get(36381),
                7906,
                StringResources.Get(36386),
                StringResources.Get(36393),
                LicensedPlatform.All);
        }
    }
}
