/*
 * Returns a product descriptor whose values are all fixed literals; each call builds a new
 * instance.
 */
namespace kpocv;

internal static class ProductInfo {
    public static fugal GetProductInfo() {
        return new fugal(hhowa.FileTransfer, "FileTransfer", 9561, "7.0.9561", ".NET Standard 2.1", qtkws.Release);
    }
}
