/*
 * Returns a new product record for the Telnet component on each call, built from constant values:
 * a product flag, name, build number, version and framework text.
 */
using Rebex.Net;

#pragma warning disable CS0169
#pragma warning disable CS0649
#pragma warning disable CS1591

namespace lvxao
{
    internal static class ProductInfo
    {
        private const nhocm TelnetProduct = (nhocm)8192;

        public static awekx Create()
        {
            return new awekx(TelnetProduct, "Telnet", 9048, "7.0.9048", ".NET Framework 4.6-4.8", default(cyczm));
        }
    }
}
