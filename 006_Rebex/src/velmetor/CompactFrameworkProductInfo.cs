/*
 * Creates a new object, built from the same constant arguments on every call, that describes
 * FileTransfer on .NET Compact Framework 3.9.
 */
using Rebex;
using Rebex.Net;

namespace velmetor
{
    internal static class CompactFrameworkProductInfo
    {
        public static bodda Create()
        {
            // The number 9673 is passed on its own and again as the last part of "8.0.9673", so
            // the two must be changed together.
            bodda result = new bodda(
                rkoro.HelpFileTransfer, "FileTransfer",
                9673, "8.0.9673",
                ".NET Compact Framework 3.9",
                beith.PlatformCompact
                );

            return result;
        }
    }
}
