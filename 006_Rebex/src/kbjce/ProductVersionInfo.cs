/*
 * Creates a fresh descriptor of constant product name, build number and version each call.
 */
namespace kbjce
{
    internal static class ProductVersionInfo
    {
        public static vccpx Create()
        {
            return new vccpx((jlqsb)8, "FileTransfer", 9673, "8.0.9673", ".NET Standard 2.0", (dyffy)1);
        }
    }
}
