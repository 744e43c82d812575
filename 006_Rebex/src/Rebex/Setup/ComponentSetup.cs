/*
 * Supplies a fixed product description for this component's .NET Framework build.
 */
namespace Rebex.Setup
{
    static class ComponentSetup
    {
        public static ProductInfo GetProductInfo()
        {
            // Each call creates a new object from constants.
            return new ProductInfo(ProductId.FileTransfer, "FileTransfer", 8865, "7.0.8865", ".NET Framework 4.0-4.8",
                TargetPlatform.NetFramework);
        }
	}
}
