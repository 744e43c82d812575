using System.Diagnostics.CodeAnalysis;
using Rebex;
using Rebex.Net;
using Rebex.Security.Cryptography;
using Rebex.IO;
#if WITHASYNC
#endif
#if DEMO
using Rebex.Licensing;
#endif

namespace pndmn
{
    internal static class ProductInfo
    {
        public static sxlem GetProductInfo()
        {
            return new sxlem(
                (adibu)4096,
                "SshShell",
                9709,
                "8.0.9709",
                ".NET Framework 3.5 SP1",
                bcaoo.Release
                );
        }
    }
}
