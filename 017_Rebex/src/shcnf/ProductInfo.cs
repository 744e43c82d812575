/*
 * Builds a new, fixed about-info value for the Telnet product on each call.
 */
namespace shcnf
{
    static class ProductInfo
    {
        public static eigwy GetAboutInfo()
        {
            return new eigwy(isbtf.Telnet, "Telnet", 7620, "2020 R5", ".NET 4.6-4.8", klxpv.Trial);
        }
    }
}
