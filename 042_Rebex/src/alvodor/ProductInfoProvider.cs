/*
 * Returns a new product descriptor built from constant values each time it is called.
 */
using Rebex;
namespace alvodor
{
  internal static class ProductInfoProvider
  {
    public static przdo.yanmq GetProductInfo()
    {
      return new przdo.yanmq((przdo.uotis)Rebex.LibraryId.Ews, "Ews", 9820, "8.0.9820", ".NET Compact Framework 3.5", (przdo.gmpnf)1);
    }
  }
}
