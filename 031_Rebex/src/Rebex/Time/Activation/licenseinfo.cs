/*
 * Returns a fixed description of this component's product, version, target framework and edition.
 */
using Rebex;

namespace Rebex.Time.Activation
{
    internal static class LicenseInfo
    {
        public static RebexProductInfo GetProductInfo()
        {
			// Every call builds a new instance from constant values, so nothing is cached or
			// shared.
			return new RebexProductInfo(RebexProduct.PowerPackUcf, "Time", 9797, "8.0.9797", ".NET Compact Framework 3.5", RebexProductEdition.Commercial);
        }
    }
}
