/*
 * Supplies a fixed product descriptor for the WebSocket library, building a new instance on each
 * call.
 */
using Rebex;
using Rebex.Net;

namespace Rebex.Net.Internal
{
    static class WebSocketBranding
    {
        public static ProductInfo GetProductInfo()
        {
            return new ProductInfo(ProductFamily.WebSocket, "WebSocket", 9797, "8.0.9797", ".NET Compact Framework 3.9", ProductEdition.Professional);
        }
    }
}
