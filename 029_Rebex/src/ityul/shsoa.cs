/*
 * Wraps either a Stream or a byte ArraySegment behind wqvia through two factory methods. Each
 * wrapper reports a length and an empty flag, says whether it is already oxtrb-like, and hands out
 * a putzt<byte> reader; both pass a 16384-byte chunk size to helper calls.
 */
using System;
using System.IO;

namespace ityul
{
    internal class shsoa
    {
        const int BufferSize = 16384;
        public static wqvia emfhi(Stream stream)
        {
            return new StreamSource( stream );
        }
        public static wqvia rawls(ArraySegment<byte> segment)
        {
            return new SegmentSource( segment );
        }
        private class StreamSource : wqvia
        {
            private readonly Stream stream;
            public bool akgst
            {
                get
                {
                    // True only when the stream itself implements oxtrb, so ycxio can return it
                    // unwrapped.
                    return stream is oxtrb;
                }
            }
            public long rigtu
            {
                get
                {
                    return stream.Length;
                }
            }
            public bool bxloe
            {
                get
                {
                    // Reference check: only the Stream.Null singleton counts as empty, not a
                    // zero-length stream.
                    return stream == Stream.Null;
                }
            }
            public putzt<byte> ycxio()
            {
                var bytes = stream as oxtrb;
                // Otherwise the stream is wrapped with the 16384 chunk size.
                return bytes ?? qsdhl.wsffo( stream, shsoa.BufferSize );
            }
            public StreamSource(Stream stream)
            {
                this.stream = stream;
            }
        }
        private class SegmentSource : wqvia, putzt<byte>
        {
            private readonly ArraySegment<byte> segment;
            public bool akgst
            {
                get
                {
                    // The segment wrapper itself implements putzt<byte>.
                    return true;
                }
            }
            public long rigtu
            {
                get
                {
                    return segment.Count;
                }
            }
            public bool bxloe
            {
                get
                {
                    // False even when segment.Count is zero.
                    return false;
                }
            }
            public putzt<byte> ycxio()
            {
                return this;
            }
            yrpio putzt<byte>.ljuda(Func<ArraySegment<byte>, object, yrpio> callback, object state)
            {
                // Passes the segment, the caller's callback and state, and the chunk size to
                // kdbju.mydyr.
                return kdbju.mydyr<byte>( this.segment, callback, state, shsoa.BufferSize );
            }
            public SegmentSource(ArraySegment<byte> segment)
            {
                this.segment = segment;
            }
        }
    }
}
