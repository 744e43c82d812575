/*
 * Returns a hard-coded oyblb descriptor, newly constructed on each Create call.
 */
namespace mwgvd
{
    internal static class ProductVersionInfo
    {
        public static oyblb Create()
        {
            return new oyblb(vrblq.FileTransfer, "FileTransfer", 8558, "R6.13", ".NET 4.6-4.8", nrvjt.None);
        }
    }
}
