/*
 * Returns a new ibjww describing the Tls component on every call.
 */
namespace jqhbe
{
    internal static class TlsProductInfo
    {
        public static ibjww GetInfo()
        {
            return new ibjww(hpbim.JnkRn, "Tls", 9209, "7.0.9209", ".NET Standard 2.0", ekuqp.iiglh);
        }
    }
}
