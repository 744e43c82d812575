/*
 * Creates a new udtsi on each call, filled with fixed Telnet product values and witfk.None.
 */
using Rebex;
using System.Runtime.CompilerServices;

namespace pbjvx
{
    internal static class TelnetProductInfo
    {
        public static udtsi Create()
        {
            return new udtsi(vtsnq.Telnet, "Telnet", 9797, "8.0.9797", ".NET Framework 4.6-4.8", witfk.None);
        }
    }
}
