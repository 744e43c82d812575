/*
 * Supplies product metadata: each Create call returns a new bodda holding fixed name, version and
 * framework values.
 */
namespace velmetor
{
    internal static class ProductInfoProvider
    {
          public static bodda Create()
          {
             return new bodda((rkoro)1048576, "WebSocket", 9673, "8.0.9673", ".NET Compact Framework 3.9",
             (beith)1);
          }
    }
}
