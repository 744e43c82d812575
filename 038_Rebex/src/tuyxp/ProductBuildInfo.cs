/*
 * Returns fixed build values, such as build 9673 for .NET 8, as a new dvzki on each call.
 */
namespace tuyxp
{
    static class ProductBuildInfo
    {
        public static dvzki GetInfo()
        {
            return new dvzki(nfwaj.znqmt, "Common", 9673, "8.0.9673", ".NET 8", qxuye.ktcpa);
        }
    }
}
