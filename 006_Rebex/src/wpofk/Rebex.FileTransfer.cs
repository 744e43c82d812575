/*
 * Builds a fixed zkgwe describing the FileTransfer product targeting .NET Standard 2.1.
 */
namespace wpofk
{
    internal static class BuildInfo
    {
        public static zkgwe GetProductInfo()
        {
            // Every call constructs a new instance from the same constants.
            return new zkgwe(
                quvvp.FileTransfer,
                "FileTransfer",
                9209,
                "7.0.9209",
                ".NET Standard 2.1",
                tdjbf.NetStandard
            );
        }
    }
}
