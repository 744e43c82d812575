/*
 * Declares the assembly version and returns the product descriptor for this SSH shell build and
 * its target platform.
 */
using System.Reflection;
using Rebex;

[assembly: AssemblyVersion("5.0.7900.0")]

static class Product
{
    public static ProductInfo GetProductInfo()
    {
        return new ProductInfo(ProductFeatures.SshShell, "SshShell", 7900, "R5.5", ".NET 4.6-4.8", ProductPlatform.NETWindows);
    }
}
