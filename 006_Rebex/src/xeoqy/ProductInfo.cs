/*
 * Builds a new version record from fixed constants on each call: build 9209, label "7.0.9209", and
 * the bavql.Release value.
 */
namespace xeoqy
{
    internal static class ProductInfo
    {
        public static triwe GetVersionInfo()
        {
            return new triwe(jqoci.Net7, "FileTransfer", 9209, "7.0.9209", ".NET 7", bavql.Release);
        }
    }
}
