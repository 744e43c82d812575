using Rebex;
using Rebex.Licensing;

namespace Rebex.FileTransfer
{
    internal static class ComponentInformation
    {
        /// <summary>
        /// Gets the information about this component as a LicenseInfo object.
        /// </summary>
        public static LicenseInfo GetLicenseInfo()
        {
            // Builds a new LicenseInfo on each call; the build number 9147 and version text
            // "7.0.9147" are kept matching by hand.
            return new LicenseInfo(ComponentId.FileTransfer, "FileTransfer", 9147, "7.0.9147", ".NET Framework 4.0-4.8", LicenseFlags.CommercialLicense);
        }
    }
}
