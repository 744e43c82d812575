/*
 * Calls Read repeatedly until count bytes have arrived or a zero-length read signals end of
 * stream. It returns the number of bytes actually stored, so a count of 0 returns 0.
 */
using System.IO;

#nullable restore
#nullable disable
namespace kjkwg
{
    /// <summary>
    /// Provides stream utility methods (static)
    /// </summary>
    internal class StreamUtilities
    {
        internal static int ReadFully(Stream input, byte[] buffer, int offset, int count)
        {
            int read = 0;
            int total = 0;
            do
            {
                read = input.Read(buffer, offset + total, count - total);
                total += read;
            } while (read != 0 && total != count);
            return total;
        }
    }
}
