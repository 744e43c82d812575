/*
 * Returns a fixed requirements record for the Telnet component, built only from constant values.
 */
using System.Security.Cryptography.X509Certificates;
using Rebex;

namespace xoaqd
{
    internal static class BuildInfo
    {
        /// <summary>
        /// Build requirements.
        /// </summary>
        public static urkxc GetRequirements()
        {
            // Each call builds a new record, and the two flags are merged by bitwise OR.
            return new urkxc(
                yglfe.isad, 
                "Telnet", 
                8720, 
                "7.0.8720",
                ".NET 8.0", 
                fgfey.psgte | 
                    fgfey.onqti);
        }
    }
}
