/*
 * Builds a new bjcfu from rhoxj._RcInt32 together with a fixed "Graph" name, a build number and
 * framework strings.
 */
using Rebex;
using Rebex.IO;
using Rebex.Mail;
using Rebex.Net;
using Rebex.Security;
using Rebex.Security.Cryptography;

namespace swhhl
{
    internal static class japfs
    {
        public static bjcfu twcxm()
        {
            return new bjcfu(rhoxj._RcInt32, "Graph", 9820, "8.0.9820", ".NET Framework 2.0-3.5", masor.True);
        }
    }
}
