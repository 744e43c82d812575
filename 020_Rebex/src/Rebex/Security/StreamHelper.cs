/*
 * Fills a buffer range by calling Read repeatedly, because a single call may return fewer bytes
 * than requested.
 */
namespace Rebex.Security
{
    using System.IO;

	internal class StreamHelper
    {
        internal static int ReadFromStream(Stream stream, byte[] buffer, int offset, int count)
        {
            int totalBytesCopied = 0;
            int bytesPreviouslyCopied = 0;

            do
            {
                bytesPreviouslyCopied = stream.Read(buffer, offset + totalBytesCopied, count - totalBytesCopied);

                totalBytesCopied += bytesPreviouslyCopied;
            }

            // A zero-byte read means end of stream, so the result may fall short of count.
            while ((bytesPreviouslyCopied > 0) &&
                (totalBytesCopied != count));

            return totalBytesCopied;
        }
    }
}
