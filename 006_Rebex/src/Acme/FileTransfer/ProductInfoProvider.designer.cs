namespace Acme.FileTransfer {
    internal static class ProductInfoProvider {
        public static ProductInfo GetProductInfo() {
            return new ProductInfo(ProductKind.FileTransfer, "FileTransfer", 9313, "7.0.9313", "." + "NET" + " " + "Standard" + " " + "2.1", PlatformKind.Standard);
        }
    }
}
