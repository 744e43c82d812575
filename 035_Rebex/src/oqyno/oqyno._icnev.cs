/*
 * Builds a fixed component descriptor naming the Tls component, its version string and .NET
 * Standard 2.0.
 */
namespace oqyno
{
    internal static class ComponentInfo
    {
        public static kbmps GetInfo()
        {
            return new kbmps((sycfs)33554432, "Tls", (int)9083, "7.0.9083", ".NET Standard 2.0", (pmlit)1);
        }
    }
}
