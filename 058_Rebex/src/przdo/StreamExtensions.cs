/*
 * Reads a stream into a byte array by copying it into an in-memory buffer, synchronously or
 * asynchronously.
 */
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace przdo;

public static class StreamExtensions
{
    public static byte[] ReadAllBytes(this Stream stream)
    {
        using MemoryStream buffer = new();

        // Copying starts at the stream's current position, not necessarily its beginning.
        stream.CopyTo(buffer);

        return buffer.ToArray();
    }

    public static async Task<byte[]> ReadAllBytesAsync(this Stream stream, CancellationToken cancellationToken = default)
    {
        await using MemoryStream buffer = new();

        await stream.CopyToAsync(buffer, cancellationToken).ConfigureAwait(false);

        return buffer.ToArray();
    }
}
