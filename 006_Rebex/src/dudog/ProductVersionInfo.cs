/*
 * Supplies constant product identity values, built as a new object on each call.
 */
namespace dudog
{
  internal static class ProductVersionInfo
  {
    public static xkoyi GetInfo()
    {
      // 9797 repeats the version string's last part.
      return new xkoyi(
        qcdxj.PRODUCT_RXFILETRANSFER,
        "FileTransfer",
        9797,
        "8.0.9797",
        ".NET 5",
        jiikf.RELEASE
      );
    }
  }
}
