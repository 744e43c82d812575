namespace ProductLicensing {
    /// <summary>
    /// The marker is applied to its own class as well.
    /// </summary>
    [InternalMarker]
    internal sealed class InternalMarkerAttribute : System.Attribute {
        public InternalMarkerAttribute() {
        }
    }

    /// <summary>
    /// Attempts to specify ProductContext value for the current module. Can be used instead of Rebex.Product.SetContext() for more thorough license checking.
    /// 
    /// Usage: place this code somewhere in any main source file. It will be found automatically using reflection.
    /// <![CDATA[
    /// [module: ProductContext(contextId)]
    /// ]]>
    /// </summary>
    [InternalMarker]
    [System.AttributeUsage(System.AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    internal sealed class ProductContextAttribute : System.Attribute {
        public readonly int ContextId;

        /// <summary>
        /// AllowMultiple is false, so a module can declare only one context id for reflection to
        /// find.
        /// </summary>
        public ProductContextAttribute(int contextId) {
            ContextId = contextId;
        }
    }

    internal static class ProductInfo {
        public static ProductVersionInfo GetVersionInfo() {
            // The build number 9391 must stay equal to the last part of the version text
            // "7.0.9391", and ".NET 7" with TargetPlatform.SO_7 must name the same runtime.
            return new ProductVersionInfo(ProductId.File_Transfer, "FileTransfer", 9391, "7.0.9391", ".NET 7", TargetPlatform.SO_7);
        }
    }
}
