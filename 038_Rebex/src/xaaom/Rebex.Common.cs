/*
 * Returns a new version record for the "Common" component on every call.
 */
namespace xaaom
{
  internal static class ProductInfo
  {
    public static wenrl GetProductVersion()
    {
      return new wenrl(zsjzo.aaxtz, "Common", 9820, "8.0.9820", ".NET 7", nfcgd.uvszx);
    }
  }
}
