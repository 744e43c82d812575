/*
 * Each call creates a new hkqrw from fixed values for "Common".
 */
namespace chlua
{
    static class ProductInfo
    {
      public static hkqrw GetProductInfo()
        {
            return new hkqrw(jqryr.hzzwr, "Common", 9391, "7.0.9391", ".NET 8", inyzo.hntvs);
        }
    }
}
