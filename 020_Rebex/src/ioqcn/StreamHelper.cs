/*
 * Loops over Read until count bytes arrive or the stream returns 0 at its end, because a single
 * Read may return fewer bytes.
 */
namespace ioqcn {
    using System.Diagnostics.CodeAnalysis;
    using System.IO;

    internal class StreamHelper {
        [ExcludeFromCodeCoverage]
        internal static int ReadBlock(Stream stream, byte[] buffer, int offset, int count) {
            int bytes = 0, result = 0;
            do {
                result = stream.Read(buffer, offset + bytes, count - bytes);
                bytes += result;
            }
            while (result != 0 && bytes != count);

            return bytes;
        }
    }
}
