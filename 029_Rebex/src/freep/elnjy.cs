/*
 * Puts either a Stream or an ArraySegment<byte> behind izhil, so callers get a length, two flags
 * and a bmzev<byte> view from either source. A stream that already is a ptxgy serves as its own
 * view, other streams go through htvrj.tlbue, and a segment is its own view.
 */
using System;
using System.IO;

namespace freep
{
    class elnjy
    {
        /// <summary>
        /// 16,384 bytes, passed to both htvrj.tlbue and ooctb.gpnhd.
        /// </summary>
        private const int ChunkSize = 1024 * 16;

        public static izhil iexaf(Stream sourceStream)
        {
            return new StreamSource(sourceStream);
        }

        public static izhil bhbjh(ArraySegment<byte> segment)
        {
            return new SegmentSource(segment);
        }

        private class StreamSource : izhil
        {
            private readonly Stream stream;

            public StreamSource(Stream source)
            {
                this.stream = source;
            }

            public bool omtyj { get { return stream is ptxgy; } }
            public long xfwnc { get { return stream.Length; } }
            /// <summary>
            /// Compares by reference, so only the shared Stream.Null instance counts, not other
            /// empty streams.
            /// </summary>
            public bool flftp { get { return ReferenceEquals(stream, Stream.Null); } }

            public bmzev<byte> rffzm()
            {
                bmzev<byte> view = stream as ptxgy;
                // A stream implementing ptxgy is returned as is, without wrapping.
                return view ?? htvrj.tlbue(stream, ChunkSize);
            }
        }

        private class SegmentSource : izhil, bmzev<byte>
        {
            private readonly ArraySegment<byte> segment;

            public SegmentSource(ArraySegment<byte> segment)
            {
                this.segment = segment;
            }

            public bool omtyj { get { return true; } }
            public long xfwnc { get { return segment.Count; } }
            public bool flftp { get { return false; } }

            public bmzev<byte> rffzm()
            {
                // The segment already holds its data, so no new object is made per call.
                return this;
            }

            kvlfj bmzev<byte>.ckoym(Func<ArraySegment<byte>, object, kvlfj> function, object state)
            {
                return ooctb.gpnhd<byte>(segment, function, state, ChunkSize);
            }
        }

    }
}
