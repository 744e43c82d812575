/*
 * Supplies a fixed licensing object for the FileTransfer product.
 */
namespace Rebex.Generated
{
    internal static class ProductLicensing
    {
        /// <summary>
        /// Each call builds a new instance from constant arguments.
        /// </summary>
        public static Rebex.Licensing Create() => new Rebex.Licensing(Rebex.RebexProduct.FileTransfer, "FileTransfer", 9448, "7.0.9448", ".NET Framework 4.6-4.8", Rebex.RebexLicense.Trial);
    }
}
