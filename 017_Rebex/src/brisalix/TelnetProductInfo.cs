/*
 * Supplies the Telnet product descriptor; every Create call builds a new zsncg from the same
 * constant values.
 */
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Cryptography;
using Rebex.TerminalEmulation;

namespace brisalix
{
    /// <exclude />
    internal static class TelnetProductInfo
    {
        public static zsncg Create()
        {
            return new zsncg((gehqi)8192, "Telnet", 9561, "7.0.9561", ".NET 5", (gkmgr)1);
        }
    }
}
