/*
 * Reads stream contents into byte arrays, in synchronous and asynchronous forms. It can read
 * everything until the stream ends, or read exactly a requested number of bytes.
 */
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace uvvnq;

/// <summary>
/// Helper methods for stream operations 
/// </summary>
public static class StreamExtensions
{
    public static byte[] ReadAllBytes(this Stream stream)
    {
        using var buffer = new MemoryStream();
        stream.CopyTo(buffer);
        return buffer.ToArray();
    }

    public static async Task<byte[]> ReadAllBytesAsync(this Stream stream, CancellationToken cancellationToken = default)
    {
        await using var buffer = new MemoryStream();
        await stream.CopyToAsync(buffer, cancellationToken).ConfigureAwait(false);
        return buffer.ToArray();
    }

    /// <summary>
    /// Allocates a new array of count bytes and fills all of it.
    /// </summary>
    public static Task<byte[]> ReadBytesAsync(this Stream stream, int count) => ReadFullAsync(stream, new byte[count], 0, count);

    public static async Task<byte[]> ReadFullAsync(this Stream stream, byte[] buffer, int offset, int count)
    {
        // ReadAsync may return fewer bytes than asked, so the loop keeps reading until count bytes
        // are filled. For example, a count of 10 might arrive as 4 and then 6.
        for (var total = 0; total < count;)
        {
            var read = await stream.ReadAsync(buffer, total + offset, count - total).ConfigureAwait(false);

            // A zero-byte read means the stream ended before count bytes arrived.
            if (read == 0) throw new EndOfStreamException();

            total += read;
        }

        return buffer;
    }
}
