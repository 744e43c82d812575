/*
 * Returns a fixed umwbv describing the Telnet product, built anew on each call.
 */
using urvgu;

namespace Rebex.Net
{
    internal static class TelnetProductInfo
    {
        public static umwbv GetInfo()
        {
            return new umwbv((ljsuw)8192, "Telnet", 9448, "7.0.9448", ".NET Framework 4.6-4.8", 0);
        }
    }
}
