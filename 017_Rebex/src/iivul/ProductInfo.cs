/*
 * Supplies the Telnet product's license record: its name, build number, matching version string
 * and target framework, built anew on each call.
 */
using Rebex;
using Rebex.Net;
using System.Security.Authentication;

namespace iivul
{
    internal static class ProductInfo
    {
        // Verze produktu
        #region TA_Version

        public static nbyrx GetLicenseInfo()
        {
            return new nbyrx(dnihm.Telnet, "Telnet", 9649, "7.0.9649", ".NET Framework 3.5 SP1", fpfos.Default);
        }
        #endregion

    }
}
