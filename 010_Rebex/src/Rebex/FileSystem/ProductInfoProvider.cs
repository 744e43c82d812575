namespace Rebex.FileSystem
{
	/// <summary>
	/// Provides the product information of this assembly.
	/// </summary>
    internal static class ProductInfoProvider
    {
        public static ProductInfo GetProductInfo()
        {
            // Returns fixed identity values for this assembly, built fresh on every call.
            return new ProductInfo(ProductFeatures.FileSystem, "FileSystem", 9820, "8.0.9820", ".NET Framework 2.0-3.5", ProductTarget.NetFramework20);
        }
    }
}
