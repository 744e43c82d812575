/*
 * Returns a fixed amjmn describing the Telnet component: name, build number, version string,
 * target framework and release kind.
 */
namespace ivcvg
{
    internal static class TelnetProductInfo
    {
        public static amjmn GetProductInfo()
        {
            return new amjmn(
                uehld.TELNET,
                "Telnet",
                9313,
                "7.0.9313",
                ".NET Core 3.1",
                xknrz.Release);
        }
    }
}
