/*
 * Copies byte spans into a lyjug buffer. WritePartial requests a region of up to the span's length
 * with qkver, copies what fits, and hands the region back through xgaqq in a finally block, even
 * when it is empty. WriteAll compares huxac with the span length, then makes at most two partial
 * writes.
 */
using System;

namespace doydn
{
    public static class BufferExtensions
    {
        public static int WritePartial(this lyjug buffer, Span<byte> span)
        {
            var target = buffer.qkver(span.Length);
            try
            {
                if (target.Length == 0)
                    return 0;

                if (target.Length < span.Length)
                    span = span.Slice(0, target.Length);

                span.CopyTo(target);
                return target.Length;
            }
            finally
            {
                buffer.xgaqq(target);
            }
        }

        public static void WriteAll(this lyjug buffer, Span<byte> span)
        {
            if (buffer.huxac < span.Length)
                throw new ArgumentOutOfRangeException();

            // E.g. for 10 bytes, if the first call writes 6, the remaining 4 must all fit in the
            // second call or InvalidOperationException is thrown.
            int written = WritePartial(buffer, span);
            if (written >= span.Length)
                return;

            Span<byte> rest = span.Slice(written);
            written = WritePartial(buffer, rest);
            if (written != rest.Length)
                throw new InvalidOperationException();
        }
    }

    /// <summary>
    /// Owns a lyjug of the given capacity and sends every Write through WriteAll.
    /// </summary>
    public class BufferWriter
    {
        private readonly lyjug buffer;

        public BufferWriter(int capacity) => buffer = new lyjug(capacity);

        public void Write(Span<byte> span)
        {
            BufferExtensions.WriteAll(buffer, span);
        }
    }
}
