/*
 * Supplies the product's version record, built on each call from constant values.
 */
using System.Net.Sockets;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace FileTransferCore {
    internal static class ProductInformation {
        public static ProductVersionInfo GetProductInfo() {
            // The version string "7.0.9209" ends in the same 9209 passed as the separate numeric
            // argument.
            return new ProductVersionInfo(ProductKind.FileTransfer, "FileTransfer", 9209, "7.0.9209", ".NET Standard 2.0", EditionKind.Full);
        }
    }
}
