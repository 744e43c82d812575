/*
 * Each Create call builds a new hsrjx holding fixed Telnet product values.
 */
namespace oxiyh
{
    using Rebex.Net;

    internal static class TelnetProductInfo
    {
        public static hsrjx Create()
        {
            return new hsrjx(bnzgx.Telnet, "Telnet", 9313, "7.0.9313", ".NET 6", icygt.Professional);
        }
    }
}
