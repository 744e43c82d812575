/*
 * Each call returns a new oepwk built from fixed FileTransfer values.
 */
namespace jsovu {
	internal static class FileTransferProductInfo {
		public static oepwk GetProductInfo() {
			// The number 9391 repeats the third part of the version string.
			return new oepwk(jwsea.FileTransfer, "FileTransfer", 9391, "7.0.9391", ".NET 5", lraas.b);
		}
	}
}
