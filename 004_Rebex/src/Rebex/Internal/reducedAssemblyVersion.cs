/*
 * Declares a module-level attribute holding an integer version, and a helper that returns fixed
 * product details for the Terminal product on the NetCore platform.
 */
namespace Rebex.Internal {
    /// <summary>
    /// At most one per module, and it is not inherited.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    [ReducedAssembly]
    internal sealed class ReducedAssemblyVersionAttribute : System.Attribute {
        public readonly int Version;
        public ReducedAssemblyVersionAttribute(int version) {
            Version = version;
        }
    }
    internal static class ReducedAssemblyInfo {
        public static ProductInfo GetProductInfo() {
            return new ProductInfo(ProductCode.Terminal, "Terminal", 9820, "8.0.9820", ".NET 7", ProductPlatform.NetCore);
        }
    }
}
