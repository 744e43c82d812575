/*
 * Reads streams into byte arrays. Serialize and SerializeAsync copy whatever remains of the stream
 * into a memory buffer. Read fills an exact number of bytes and fails if the stream ends first.
 */
using System.IO;
using System.Threading.Tasks;


namespace SftpServer.Utilities
{
    public static class StreamExtensions
    {
        public static byte[] Serialize(this Stream stream)
        {
            using var staging = new MemoryStream();

            stream.CopyTo(staging);

            return staging.ToArray();
        }

        public static async Task<byte[]> SerializeAsync(this Stream stream)
        {
            await using var staging = new MemoryStream();

            await stream.CopyToAsync(staging).ConfigureAwait(false);

            return staging.ToArray();
        }

        /// <summary>
        /// Allocates exactly size bytes; a size of 0 returns an empty array without reading.
        /// </summary>
        public static Task<byte[]> Read(this Stream stream, int size)
        {
            var buffer = new byte[size];

            return Read(stream, buffer, 0, size);
        }

        /// <summary>
        /// Loops because ReadAsync may return fewer bytes than asked. For example, size 10
        /// delivered as 4 then 6 stops when done reaches 10. Bytes land in buffer starting at
        /// offset, and that same buffer is returned.
        /// </summary>
        public static async Task<byte[]> Read(this Stream stream, byte[] buffer, int offset, int size)
        {
            int done = 0;

            while (done < size)
            {
                int read = await stream.ReadAsync(buffer, done + offset, size - done).ConfigureAwait(false);

                if (read == 0)
                {
                    // A read of zero means the stream ended early, so a partially filled buffer is
                    // never returned.
                    throw new EndOfStreamException();
                }

                done += read;
            }

            return buffer;
        }
    }
}
