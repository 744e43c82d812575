/*
 * Returns a new zlvuk built from the same fixed constant arguments on every call.
 */
using Rebex.Net;

namespace kpnfc
{
    internal static class BuildInfoProvider {
        public static zlvuk GetBuildInfo() {
            return new zlvuk(hrzgw.Release, "Tls", 9649, "7.0.9649", ".NET 9", yvkdu.Default);
        }
    }
}
