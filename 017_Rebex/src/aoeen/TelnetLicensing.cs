/*
 * Returns a fresh licensing record of constant Telnet values on each call.
 */
using Rebex;
using Rebex.Net;

namespace aoeen
{
    internal static class TelnetLicensing
    {
        public static kkkrt GetLicensingInfo()
        {
            return new kkkrt(dkded.Telnet, "Telnet", 8865, "7.0.8865", ".NET 6.0", rrcaz.Standard);
        }
    }
}
