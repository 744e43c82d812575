/*
 * Builds a new hdsso from constant arguments on each call, so nothing is cached or read from
 * outside.
 */
namespace ypdmu
{
    using Rebex;

    internal static class ProductInfoProvider
    {
        public static hdsso GetProductInfo()
        {
            var producInfo = new hdsso(gllso.Tls, "Tls", 8943, "7.0.8943", ".NET Framework 4.6-4.8", hprir.Release);
            return producInfo;
        }
    }
}
