/*
 * Supplies the descriptor that identifies the Telnet product, built from constant values only.
 */
using Rebex;
using Rebex.TerminalEmulation;
using Rebex.TerminalEmulation.Activities;

namespace TelnetInternals
{
    internal static class ProductInfo
    {
        public static ProductDescriptor GetProductInfo()
        {
            // A new descriptor is created on every call; nothing is cached.
            return new ProductDescriptor(
                ProductId.TELNET,
                "Telnet",
                9147,
                "7.0.9147",
                ".NET 9.0",
                ProductVisibility.Visible
                );
        }
    }
}
