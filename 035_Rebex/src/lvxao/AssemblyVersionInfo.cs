/*
 * Supplies a fixed version descriptor for the TLS assembly, rebuilt from constant values on each
 * call.
 */
using lvxao;
namespace lvxao
{
    internal static class AssemblyVersionInfo
    {
        public static awekx GetInfo()
        {
            return new awekx((nhocm)33554432, "Tls", 9048, "7.0.9048", ".NET Framework 4.6-4.8", (cyczm)1);
        }
    }
}
