/*
 * Builds a new ueqgv from fixed arguments, three of them fetched through bc.cg.
 */
namespace crric
{
    internal static class ProductBuildInfo
    {
        public static ueqgv Create()
        {
            // Nothing is cached, so each call constructs a separate instance.
            return new ueqgv(
                yapeb.ofmor,
                bc.cg(5799),
                9230,
                bc.cg(5854),
                bc.cg(5847),
                kposs.wnryi);
        }
    }
}
