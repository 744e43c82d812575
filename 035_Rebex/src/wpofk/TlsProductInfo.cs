/*
 * Builds a fixed product descriptor for TLS: its name, a numeric value that matches the last part
 * of the version string, and the target framework.
 */
using Rebex;
using Rebex.Net;
using Rebex.Security;
using Rebex.Security.Certificates;

namespace wpofk
{
    internal static class TlsProductInfo
    {
        public static zkgwe GetProductInfo()
        {
            return new zkgwe(
                quvvp.Tls,
                "Tls",
                9209,
                "7.0.9209",
                ".NET Standard 2.1",
                tdjbf.Standard);
        }
    }
}
