/*
 * Returns a new ybafj on every call, built only from constant WebSocket values, so callers never
 * share one instance.
 */
using System.Security.Authentication;

namespace qtyrc
{
	internal static class ProductInfo
	{
        public static ybafj GetProductInfo()
        {
            return new ybafj(
                lohkm.WebSocket,
                "WebSocket",
                8930,
                "R5.16",
                ".NET Compact Framework 3.9",
                qiyxh.Release
                );
        }
    }
}
