/*
 * Builds a new rwlpa from fixed literal values on each GetProductInfo call.
 */
namespace zhvsz
{
  internal static class BuildInfo
  {
    public static rwlpa GetProductInfo()
    {
      var productInfo = new rwlpa(lcnzq.FileTransfer, "FileTransfer", 9147, "7.0.9147", ".NET 5.0", pskiw.DotNetCore5);
      return productInfo;
    }

  }
}
