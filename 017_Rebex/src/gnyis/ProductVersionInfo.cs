/*
 * Returns fixed Telnet product and version details in a new object on each call.
 */
namespace gnyis
{
    internal static class ProductVersionInfo
    {
        public static bhgpp GetProductInfo()
        {
            return new bhgpp(viwpv.Telnet, "Telnet", 9820, "8.0.9820", ".NET 5", tdkmt.NetCore);
        }
    }
}
