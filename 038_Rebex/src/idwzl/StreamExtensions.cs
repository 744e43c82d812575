/*
 * Synchronous and asynchronous helpers for copying between streams, reading exact byte counts,
 * wrapping a stream so that disposing the wrapper leaves it open, and turning a readable stream
 * into an asynchronous chunk sequence. The asynchronous copy goes through AsyncStreamExtensions,
 * which uses the stream's own asynchronous read and write only when the stream advertises support,
 * and otherwise runs the synchronous call. The chunk sequence rents a pooled buffer, fills it as
 * far as the stream allows, and hands each filled segment to a callback before reading the next.
 */
using hyohg = System.Threading.CancellationToken;
using uasit = System.Threading.Tasks.Task;
using System;
using System.IO;
using System.Diagnostics.CodeAnalysis;

namespace idwzl
{
    /// <summary>
    /// Provides various extension methods for <see cref="Stream"/>.
    /// </summary>
    internal static class StreamExtensions
    {
        public const string StreamNotReadable = "Stream is not readable.";
        public const string StreamNotWritable = "Stream is not writable.";
        /// <summary>
        /// 64 KiB buffer used by the synchronous copy when no size is given.
        /// </summary>
        public const int DefaultCopyBufferSize = 65536;

        /// <summary>
        /// Copies bytes from the current stream to another, using the default buffer size.
        /// </summary>
        public static void CopyStream(this Stream source, Stream destination)
        {
            CopyStream(source, destination, DefaultCopyBufferSize);
        }

        /// <summary>
        /// Copies bytes from the current stream to another, using the specified buffer size.
        /// </summary>
        public static void CopyStream(this Stream source, Stream destination, int bufferSize)
        {
            if (source == null)
                throw new ArgumentNullException(nameof(source));
            if (destination == null)
                throw new ArgumentNullException(nameof(destination));

            if (!source.CanRead)
                throw new NotSupportedException(StreamNotReadable);
            if (!destination.CanWrite)
                throw new NotSupportedException(StreamNotWritable);

            // do not initialize the buffer in the extension method before ensuring state
            byte[] buffer = new byte[bufferSize];

            int count;
            // Copies until Read returns zero. Each write uses only the count just read, so a
            // partial final block is written without padding.
            while ((count = source.Read(buffer, 0, buffer.Length)) != 0)
            {
                destination.Write(buffer, 0, count);
            }
        }

        public static void WriteBytes(this Stream stream, byte[] buffer)
        {
            stream.Write(buffer, 0, buffer.Length);
        }

        public static void ReadExactly(this Stream stream, byte[] buffer, int offset, int count)
        {
            long tmp = 0;
            // The remaining counter is not needed here, so a throwaway local receives it. A stream
            // that is too short still throws InvalidOperationException.
            BinaryHelper.ReadExactly(stream, buffer, offset, count, ref tmp);
        }

        public static uasit CopyStreamAsync(this Stream source, Stream destination)
        {
            return CopyStreamAsync(source, destination, hyohg.None, false);
        }

        /// <summary>
        /// Asynchronously reads the bytes from the current stream and writes them to another stream.
        /// </summary>
        public static uasit CopyStreamAsync(this Stream source, Stream destination, bool option)
        {
            return CopyStreamAsync(source, destination, hyohg.None, option);
        }

        /// <summary>
        /// Asynchronously reads the bytes from the current stream and writes them to another stream, using the specified cancellation token.
        /// </summary>
        public static uasit CopyStreamAsync(this Stream source, Stream destination, hyohg cancellationToken)
        {
            return CopyStreamAsync(source, destination, cancellationToken, false);
        }

        public static async uasit CopyStreamAsync(this Stream source, Stream destination, hyohg cancellationToken, bool option)
        {
            // The token is checked before allocating, then again after each read and each write.
            // This way cancellation is seen between steps even when a stream takes the synchronous
            // path, which ignores the token once the call has started.
            cancellationToken.ThrowIfCancellationRequested();
            byte[] buffer = new byte[8192];

            while (true)
            {
                int count = await AsyncStreamExtensions.ReadBytesAsync(source, buffer, 0, buffer.Length, cancellationToken).ConfigureAwait(false);
                // A read of zero or less ends the copy.
                if (count <= 0)
                    break;

                cancellationToken.ThrowIfCancellationRequested();
                await AsyncStreamExtensions.WriteBytesAsync(destination, buffer, 0, count, cancellationToken).ConfigureAwait(false);
                cancellationToken.ThrowIfCancellationRequested();
            }
        }

        /// <summary>
        /// Wraps the stream so that disposing the wrapper leaves the stream open.
        /// </summary>
        public static Stream AsNonClosing(this Stream stream)
        {
            return WrapperStream.CreateNonClosing(stream);
        }

        /// <summary>
        /// Exposes a readable stream as an asynchronous sequence of chunks of the specified buffer size.
        /// </summary>
        public static cjugm<byte> ToAsyncEnumerable(this Stream stream, int bufferSize)
        {
            if (stream == null)
                throw new ArgumentNullException(nameof(stream));
            if (!stream.CanRead)
                throw new NotSupportedException(StreamNotReadable);

            // A stream that already implements cjugm<byte> is returned as is, so bufferSize does
            // not apply to it.
            return (stream as cjugm<byte>) ?? new StreamChunkEnumerable(stream, bufferSize);
        }

        /// <summary>
        /// Enumerates the stream by pushing chunks of up to bufferSize bytes to a callback, one
        /// chunk at a time.
        /// </summary>
        private class StreamChunkEnumerable : cjugm<byte>
        {
            readonly Stream stream;
            readonly int bufferSize;

            public StreamChunkEnumerable(Stream stream, int bufferSize)
            {
                this.stream = stream;
                this.bufferSize = bufferSize;
            }

            public async uasit yuhrx(Func<ArraySegment<byte>, object, uasit> callback, object state)
            {
                var memoryStream = stream as MemoryStream;
                // The pool may hand out an array longer than bufferSize; only the first bufferSize
                // bytes are filled and passed on.
                byte[] buffer = System.Buffers.ArrayPool<byte>.Shared.Rent(bufferSize);
                try
                {
                    bool endOfStream = false;
                    do
                    {
                        int offset = 0;
                        int remaining = bufferSize;
                        int total = 0;

                        // Keeps reading until the chunk holds bufferSize bytes or the stream ends,
                        // so every chunk but the last is full. With bufferSize 4 and a 10-byte
                        // stream, the callback gets 4, 4, then 2 bytes. With an 8-byte stream, the
                        // third pass reads nothing and makes no callback.
                        while (remaining > 0)
                        {
                            int read;
                            // A MemoryStream is read directly, since its data is already in
                            // memory.
                            if (memoryStream != null)
                                read = memoryStream.Read(buffer, offset, remaining);
                            else
                                read = await AsyncStreamExtensions.ReadBytesAsync(stream, buffer, offset, remaining).ConfigureAwait(false);

                            if (read == 0)
                            {
                                endOfStream = true;
                                break;
                            }

                            offset += read;
                            remaining -= read;
                            total += read;
                        }

                        if (total > 0)
                        {
                            // The segment points into the pooled buffer, which the next chunk
                            // overwrites and which goes back to the pool at the end. The callback
                            // must therefore finish using the segment before its task completes.
                            await callback(new ArraySegment<byte>(buffer, 0, total), state).ConfigureAwait(false);
                        }
                    }
                    while (!endOfStream);
                }
                finally
                {
                    if (buffer != null)
                    {
                        // Passing true clears the array before it returns to the shared pool, so
                        // stream data is not left behind for the next renter.
                        System.Buffers.ArrayPool<byte>.Shared.Return(buffer, true);
                    }
                }
            }
        }
    }
}
