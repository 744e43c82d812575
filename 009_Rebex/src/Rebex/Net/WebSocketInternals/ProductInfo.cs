/*
 * Builds the WebSocket component's product descriptor: each GetInfo call constructs a new
 * AssemblyProductInfo from fixed component, name, build, version, framework and platform values.
 */
using AssemblyProductInfo = przdo.yanmq;
using ProductComponent = przdo.uotis;
using ProductPlatform = przdo.gmpnf;

namespace Rebex.Net.WebSocketInternals
{
    internal static class ProductInfo
    {
        public static AssemblyProductInfo GetInfo()
        {
            return new AssemblyProductInfo(
                (ProductComponent)1048576,
                "WebSocket",
                9797,
                "8.0.9797",
                ".NET Compact Framework 3.5",
                (ProductPlatform)1);
        }
    }
}
