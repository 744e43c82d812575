/*
 * Exposes a stream or a byte segment as kuzhl through two factory methods. Stream sources reuse
 * the stream as reader when it implements igjcd, otherwise wrapping it via guzpj.xhgxq. Segment
 * sources are their own reader and pass the segment to piipq.rjkdg.
 */
using System;
using System.IO;
using System.Threading.Tasks;

namespace lagni
{
    /// <summary>
    ///     Creates content sources from a <see cref="T:System.IO.Stream" /> or from an
    ///     <see cref="T:System.ArraySegment`1" /> of bytes.
    /// </summary>
    internal class bfnci
    {
        /// <summary>
        /// Both wrappers use this buffer size when building a reader or passing the segment on.
        /// </summary>
        private const int DefaultBufferSize = 16384;

        public static kuzhl dnfkc(Stream stream) =>
            new StreamSource(stream);

        public static kuzhl qgebj(ArraySegment<byte> segment) =>
            new SegmentSource(segment);

        private class StreamSource : kuzhl
        {
            private readonly Stream stream;

            public StreamSource(Stream stream)
            {
                this.stream = stream;
            }

            public bool mwycn =>
                stream is igjcd;

            public long csoup =>
                stream.Length;

            /// <summary>
            /// The check is by reference, so only Stream.Null is empty and a zero-length stream is
            /// not.
            /// </summary>
            public bool ullcj =>
                stream == Stream.Null;

            public ahpbs<byte> mrfhh()
            {
                // The cast gives null when the stream isn't igjcd, which makes the next line wrap
                // it.
                ahpbs<byte> reader = stream as igjcd;
                return reader ?? guzpj.xhgxq(stream, DefaultBufferSize);
            }
        }

        private class SegmentSource : kuzhl, ahpbs<byte>
        {
            private readonly ArraySegment<byte> segment;

            public SegmentSource(ArraySegment<byte> segment)
            {
                this.segment = segment;
            }

            public bool mwycn =>
                true;

            public long csoup =>
                segment.Count;

            /// <summary>
            /// Reports non-empty even when the segment's Count is zero.
            /// </summary>
            public bool ullcj =>
                false;

            public ahpbs<byte> mrfhh() =>
                this;

            Task ahpbs<byte>.ixljv(Func<ArraySegment<byte>, object, Task> callback, object state) =>
                piipq.rjkdg<byte>(segment, callback, state, DefaultBufferSize);
        }
    }
}
