/*
 * Returns a new Telnet product descriptor built from constant values on every call.
 */
using Rebex;

namespace ejjqu
{
    internal static class TelnetProductInfo
    {
        public static Rebex.vhdzp GetInfo()
        {
            // 9797 repeats the version string's final component.
            return new Rebex.vhdzp(
                Rebex.dvrbe._8192,
                "Telnet",
                9797,
                "8.0.9797",
                ".NET Standard 2.1",
                Rebex.gggos._1);
        }
    }
}
