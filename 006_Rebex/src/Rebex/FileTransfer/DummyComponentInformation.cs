/*
 * Builds one fixed component information record for the file transfer product, with free-version
 * capabilities.
 */
namespace Rebex.FileTransfer
{
    /// <summary>
    /// Provides access to the component license information.
    /// </summary>
    internal static class DummyComponentInformation
    {
        public static ComponentInformation GetComponentInformation()
        {
            int productInfo = 9391;
            // The version string reuses the same number, giving "7.0.9391".
            return new ComponentInformation(ProductType.DotNetCore, "FileTransfer", productInfo, "7.0." + productInfo, ".NET Core 3.1",
                ProductCapabilities.FreeVersion);
        }
    }
}
