/*
 * Returns a constant hjbgk for Telnet, whose build number 9673 matches the version string.
 */
namespace privaria
{
    internal static class TelnetProductInfo
    {
        public static hjbgk Create()
        {
            return new hjbgk(btpaj.ithut, "Telnet", 9673, "8.0.9673", ".NET Core 3.1", ijoct.qkjzw);
        }
    }
}
