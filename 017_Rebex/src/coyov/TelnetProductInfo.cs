/*
 * Builds a new product description for the Telnet component from fixed values on every call.
 */
namespace coyov
{
    using Rebex;
    using Rebex.Net;
    using Rebex.Terminal;

    internal static class TelnetProductInfo
    {
        public static pmquu Create()
        {
            return new pmquu((cnhfw) 0x2000, "Telnet", 8708, "R5.14", ".NET Compact Framework 3.9", (rzlxm) 1);
        }
    }
}
