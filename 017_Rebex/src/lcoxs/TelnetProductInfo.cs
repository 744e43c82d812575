/*
 * Returns a fresh tkkmo describing Telnet with version "8.0.9797" for ".NET 10".
 */
namespace lcoxs
{
    internal static class TelnetProductInfo
    {
        public static tkkmo Create()
        {
            return new tkkmo((esznv)8192, "Telnet", 9797,
                            "8.0.9797", ".NET 10", (svbsu)1);
        }
    }
}
