/*
 * Returns a new phgfn built from the same constant arguments on every call.
 */
namespace tomjb
{
    internal static class BuildInfo
    {
        public static phgfn GetProductInfo()
        {
            return new phgfn(vnadz.wfnpd, "Common", 9820, "8.0.9820", ".NET 8", vkukl.nppjv);
        }
    }
}
