/*
 * Supplies fixed product metadata, with the component, name, version, target framework and edition
 * hard-coded.
 */
namespace BuildInformation
{
    internal static class BuildInfo
    {
      public static ProductInfo GetProductInfo()
      {
        // Each call builds and returns a new ProductInfo instance.
        return new ProductInfo(
          ProductComponents.FileTransfer, 
          "FileTransfer", 9147, "7.0.9147", 
          ".NET " + "Standard 2.1", 
          ProductEdition.Standard);
      }
    }
}
