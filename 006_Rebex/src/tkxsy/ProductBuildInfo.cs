/*
 * Each call returns a new fzyax built only from constant arguments, so the returned values never
 * vary.
 */
using Rebex;

namespace tkxsy
{
    internal static class ProductBuildInfo
    {
        public static fzyax GetProductInfo()
        {
            return new fzyax(fgzta.FileTransfer, "FileTransfer", 9048, "7.0.9048", ".NET Standard 2.1", ljkap.NetStandard);
        }
    }
}
