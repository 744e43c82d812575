/*
 * Puts either a Stream or an ArraySegment<byte> behind the drkcl interface, which reports a length
 * and two flags and hands out a jdyck<byte> reader through hypjm. The stream-backed source returns
 * the stream itself as the reader when it implements fxyec, and otherwise wraps it through
 * rylgq.eikyw. The segment-backed source is its own reader and passes its bytes to fjuqt.busrw.
 * Both paths pass the same 16384 buffer size.
 */
using System;
using System.IO;
using System.Threading.Tasks;

namespace qbmws
{
    internal class qcdca
    {
        private const int BufferSize = 16384;

        public static drkcl daect(Stream stream)
        {
            return new StreamSource(stream);
        }

        public static drkcl ngbwh(ArraySegment<byte> segment)
        {
            return new SegmentSource(segment);
        }

        private class StreamSource : drkcl
        {
            private readonly Stream stream;

            public bool qgbnw
            {
                get
                {
                    // True only when the wrapped stream itself implements fxyec, which matches the
                    // case where hypjm returns the stream unwrapped.
                    return (object)stream is fxyec;
                }
            }

            public long igqnm
            {
                get
                {
                    // A non-seekable stream throws NotSupportedException from Length, and that
                    // exception reaches the caller here.
                    return stream.Length;
                }
            }

            public bool vutjm
            {
                get
                {
                    // This is a reference comparison, so only the shared Stream.Null instance
                    // counts; an empty MemoryStream gives false.
                    return stream == Stream.Null;
                }
            }

            public jdyck<byte> hypjm()
            {
                return (jdyck<byte>)((object)stream as fxyec) ?? rylgq.eikyw(stream, BufferSize);
            }

            public StreamSource(Stream stream)
            {
                this.stream = stream;
            }
        }

        private class SegmentSource : drkcl, jdyck<byte>
        {
            private readonly ArraySegment<byte> segment;

            public bool qgbnw
            {
                get
                {
                    return true;
                }
            }

            public long igqnm
            {
                get
                {
                    // This is the segment's Count, not the array length: a 5-byte segment at
                    // offset 10 of a 100-byte array reports 5.
                    return segment.Count;
                }
            }

            public bool vutjm
            {
                get
                {
                    // Stays false even for a zero-count segment, unlike the stream case, which
                    // tests only for Stream.Null.
                    return false;
                }
            }

            public jdyck<byte> hypjm()
            {
                // Each call returns this same object, not a new reader.
                return this;
            }

            Task jdyck<byte>.ijyfe(Func<ArraySegment<byte>, object, Task> callback, object state)
            {
                return fjuqt.busrw<byte>(segment, callback, state, BufferSize);
            }

            public SegmentSource(ArraySegment<byte> segment)
            {
                this.segment = segment;
            }
        }
    }

}
