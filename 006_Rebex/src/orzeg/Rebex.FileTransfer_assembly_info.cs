/*
 * Returns a new product descriptor for FileTransfer on each call, with fixed values.
 */
namespace orzeg
{
    static class ProductInfo
    {
        public static wxmjc GetProductInfo()
        {
            return new wxmjc(gftkx.Rebex, "FileTransfer", 9050, "R5.17", ".NET Compact Framework 3.5", snbup.Agpl);
        }
    }
}
