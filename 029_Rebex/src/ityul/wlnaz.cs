/*
 * Two static switches, zbbjq and jrcvr, both initially true and writable by any code.
 */
namespace ityul
{
    internal static class wlnaz
    {
        public static bool zbbjq = true;
        public static bool jrcvr = true;
    }
}
