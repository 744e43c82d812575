/*
 * Builds a new uraod record of fixed Telnet product details on every call.
 */
namespace psmwo
{
    static class TelnetProductInfo
    {
        public static uraod GetProductInfo()
        {
            return new uraod(gbdyf.Telnet, "Telnet", 9709, "8.0.9709", ".NET Framework 4.0-4.8", nfyyn.Release);
        }
    }
}
