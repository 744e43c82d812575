/*
 * Builds a new product descriptor for the Telnet component, tagged with version string 8.0.9797
 * and a .NET 8 platform label.
 */
using Rebex;

namespace cybas
{
    internal static class TelnetProductInfo
    {

        public static sdnxh Create()
        {
            return new sdnxh(Product.wdseq, "Telnet", 9797, "8.0.9797", ".NET 8", Platform.dnlf);
        }
    }
}
