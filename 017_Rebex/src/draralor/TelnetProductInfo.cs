using Rebex;
using Rebex.Net;

namespace draralor
{
    /// <hide/>
    internal static class TelnetProductInfo
    {
        /// <hide/>
        public static Rebex.tdkyh GetLicenseInfo()
        {
            // Builds the license record for the Telnet feature, reporting build 7733, release R5.1
            // and .NET 4.0-4.8 support.
            return new Rebex.tdkyh(Rebex.kuoxf.REBEX_FEATURE_TELNET, "Telnet", 7733, "R5.1", ".NET 4.0-4.8", Rebex.xcqkq.Licensed);
        }
    }
}
