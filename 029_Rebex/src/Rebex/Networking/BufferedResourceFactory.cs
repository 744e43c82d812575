/*
 * Wraps either a stream or a byte segment behind IBufferedResource, so callers can query length
 * and emptiness and then obtain an IBufferedResource<byte> to read from. A stream that is already
 * a BufferedResourceStream is returned as is; any other stream is wrapped by StreamResourceHelper.
 * A byte segment acts as its own raw resource.
 */
using System;
using System.IO;
using System.Threading.Tasks;

namespace Rebex.Networking
{
    internal class BufferedResourceFactory
    {
        /// <summary>
        /// Buffer size used both to wrap plain streams and to read byte segments.
        /// </summary>
        private const int openBufferSize = 16 * 1024;

        public static IBufferedResource FromStream(Stream stream)
        {
            return new StreamResource(stream);
        }

        public static IBufferedResource FromBuffer(ArraySegment<byte> buffer)
        {
            return new BufferResource(buffer);
        }

        private sealed class StreamResource : IBufferedResource
        {
            private readonly Stream stream;

            public bool HasLengthInfo
            {
                // Only a BufferedResourceStream is reported as knowing its length, yet Length
                // still queries every stream directly.
                get { return stream is BufferedResourceStream; }
            }

            public long Length
            {
                get { return stream.Length; }
            }

            public bool IsEmpty
            {
                // This is a reference check, so only the Stream.Null instance counts as empty; an
                // ordinary stream holding zero bytes does not.
                get { return stream == Stream.Null; }
            }

            public IBufferedResource<byte> GetRawBufferedResource()
            {
                IBufferedResource<byte> bufferedStreamResource = stream as BufferedResourceStream;
                return bufferedStreamResource ?? StreamResourceHelper.CreateBufferedResource(stream, openBufferSize);
            }

            public StreamResource(Stream stream)
            {
                this.stream = stream;
            }
        }

        private sealed class BufferResource : IBufferedResource, IBufferedResource<byte>
        {
            private readonly ArraySegment<byte> buffer;

            public bool HasLengthInfo
            {
                get { return true; }
            }

            public long Length
            {
                get { return buffer.Count; }
            }

            public bool IsEmpty
            {
                // A segment whose Count is zero is still reported as non-empty.
                get { return false; }
            }

            public IBufferedResource<byte> GetRawBufferedResource()
            {
                return this;
            }

            /// <summary>
            /// Declared explicitly, so this method is reached only through the
            /// IBufferedResource&lt;byte&gt; returned by GetRawBufferedResource.
            /// </summary>
            Task IBufferedResource<byte>.ReadIntoAsync(Func<ArraySegment<byte>, object, Task> callback, object state)
            {
                return BufferedResourceHelper.ReadSegmentAsync<byte>(buffer, callback, state, openBufferSize);
            }

            public BufferResource(ArraySegment<byte> buffer)
            {
                this.buffer = buffer;
            }
        }
    }
}
