/*
 * Returns a fixed description of the Telnet component, created anew on each call to GetInfo.
 */
namespace Rebex.Internal
{
  internal static class TelnetProductInfo
  {
    public static ProductInfo GetInfo()
    {
      return new ProductInfo(ProductId.Telnet, "Telnet", 9209, "7.0.9209", ".NET Framework 4.0-4.8", TargetFramework.Net40);
    }
  }
}
