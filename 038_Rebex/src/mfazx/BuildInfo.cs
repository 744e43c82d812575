using System.Collections.Concurrent;
using Rebex;
using mfazx;

namespace mfazx
{
    internal static class BuildInfo
    {
        public static mmoso GetAssemblyInfo()
        {
            return new mmoso(weknq.ljcdl, "Rebex.Common", 9230, "10.4.2026", "2/19/2026 8:15:59 AM", vqfqd.ymmwd);
        }
    }
}
