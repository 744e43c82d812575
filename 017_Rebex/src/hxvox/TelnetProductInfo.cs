using Rebex.Common;

namespace hxvox
{
    /// <summary>
    /// Class intended for internal purposes, do not use it in your code.
    /// </summary>
    internal static class TelnetProductInfo
    {
        /// <summary>
        /// Returns a fresh info object on each call, carrying the Telnet name, build number and
        /// matching version string.
        /// </summary>
        public static aymgv GetProductInfo()
        {
            return new aymgv((dtpxg)8192, "Telnet", 9119, "7.0.9119", ".NET Framework 4.6-4.8", default(ktgfn));
        }
    }
}
