/*
 * Puts either a Stream or an ArraySegment of bytes behind the iiqhi interface through the two
 * factory methods. Callers then read miyge as the length, check phusg and kfonn, and get a
 * yaqgo<byte> from kwlmj without knowing which source they hold. The stream wrapper returns the
 * stream itself when it is a uuupn, and otherwise passes it to pikbn.felko with a size of 16384.
 * The buffer wrapper implements yaqgo<byte> and cxjjt<byte> itself and forwards its segment and
 * the same size to hpmol.
 */
using System;
using System.Buffers;
using System.IO;
using System.Threading.Tasks;

namespace przdo
{
    internal class ContentSource
    {
        public static iiqhi FromStream(Stream stream)
        {
            return new StreamSource(stream);
        }

        public static iiqhi FromBuffer(ArraySegment<byte> buffer)
        {
            return new BufferSource(buffer);
        }

        private class StreamSource : iiqhi
        {
            public bool phusg
            {
                get
                {
                    // True only when the stream is a uuupn, which is the same case in which kwlmj
                    // returns the stream unchanged.
                    return this.stream is uuupn;
                }
            }

            public long miyge
            {
                get
                {
                    // Reads Stream.Length, which a stream that cannot seek may answer with
                    // NotSupportedException.
                    return this.stream.Length;
                }
            }

            public bool kfonn
            {
                get
                {
                    // Compares by reference with the shared Stream.Null instance, so any other
                    // empty stream gives false.
                    return this.stream == Stream.Null;
                }
            }

            public yaqgo<byte> kwlmj()
            {
                yaqgo<byte> result;
                if ((result = (this.stream as uuupn)) == null)
                {
                    result = pikbn.felko(this.stream, 16384);
                }
                return result;
            }

            public StreamSource(Stream stream)
            {
                this.stream = stream;
            }

            private readonly Stream stream;
        }

        private class BufferSource : iiqhi, yaqgo<byte>, cxjjt<byte>
        {
            System.Threading.Tasks.Task yaqgo<byte>.wiflc(Func<ArraySegment<byte>, object, System.Threading.Tasks.Task> func, object state)
            {
                return hpmol.cgamn<byte>(this.buffer, func, state, 16384);
            }

            void cxjjt<byte>.oqzia(Action<ArraySegment<byte>> action)
            {
                hpmol.sxnzl<byte>(this.buffer, action, 16384);
            }

            public bool phusg
            {
                get
                {
                    return true;
                }
            }

            public long miyge
            {
                get
                {
                    // Counts only the bytes in the segment: a segment of 5 bytes at offset 10 in a
                    // 100-byte array gives 5.
                    return this.buffer.Count;
                }
            }

            public bool kfonn
            {
                get
                {
                    return false;
                }
            }

            public yaqgo<byte> kwlmj()
            {
                return this;
            }

            public BufferSource(ArraySegment<byte> buffer)
            {
                this.buffer = buffer;
            }

            private readonly ArraySegment<byte> buffer;
        }

        private const int BufferSize = 16384;
    }
}
