// Written from its callers (gzyvs, the inflater): the sliding window of already inflated bytes.
using System;

namespace przdo
{
    /// <summary>
    /// Cyclic history of the last inflated bytes (32K, or 64K for Deflate64), which matches copy
    /// from. The position can stand at the capacity; the next write wraps it to 0.
    /// </summary>
    internal class icqrv
    {
        /// <summary>
        /// Window size in bytes.
        /// </summary>
        public readonly int treif;

        /// <summary>
        /// Cyclic buffer space.
        /// </summary>
        public readonly byte[] jmrjn;

        /// <summary>
        /// Next write position in the cyclic buffer.
        /// </summary>
        public int abxbx;

        /// <summary>
        /// Creates a window of 2 to the power of <paramref name="bits"/> bytes; 15 gives 32768.
        /// </summary>
        public icqrv(int bits)
        {
            treif = 1 << bits;
            jmrjn = new byte[treif];
        }

        /// <summary>
        /// Appends one byte.
        /// </summary>
        public void vnpvp(byte value)
        {
            if (abxbx == treif)
            {
                abxbx = 0;
            }

            jmrjn[abxbx++] = value;
        }

        /// <summary>
        /// Appends a range of bytes; only the last window's worth of them is kept.
        /// </summary>
        public void zsdak(byte[] buffer, int offset, int count)
        {
            if (count >= treif)
            {
                Array.Copy(buffer, offset + count - treif, jmrjn, 0, treif);
                abxbx = treif;
                return;
            }

            if (abxbx == treif)
            {
                abxbx = 0;
            }

            int first = Math.Min(count, treif - abxbx);
            Array.Copy(buffer, offset, jmrjn, abxbx, first);
            abxbx += first;
            if (first < count)
            {
                Array.Copy(buffer, offset + first, jmrjn, 0, count - first);
                abxbx = count - first;
            }
        }

        /// <summary>
        /// Appends a match: <paramref name="length"/> bytes starting <paramref name="distance"/>
        /// bytes back. A distance shorter than the length repeats the bytes just written.
        /// </summary>
        public void yhaic(int distance, int length)
        {
            int source = abxbx - distance;
            if (source < 0)
            {
                source += treif;
            }

            while (length-- > 0)
            {
                if (abxbx == treif)
                {
                    abxbx = 0;
                }

                if (source == treif)
                {
                    source = 0;
                }

                jmrjn[abxbx++] = jmrjn[source++];
            }
        }

        /// <summary>
        /// Appends a match as <see cref="yhaic"/> does and also writes its bytes to the output.
        /// </summary>
        public void tujkz(int distance, int length, byte[] buffer, int offset)
        {
            // A Deflate64 match can be longer than the window, so it goes in window-sized parts.
            while (length > 0)
            {
                if (abxbx == treif)
                {
                    abxbx = 0;
                }

                int start = abxbx;
                int part = Math.Min(length, treif);
                yhaic(distance, part);
                bqzeu(buffer, offset, part, start);
                offset += part;
                length -= part;
            }
        }

        /// <summary>
        /// Copies the last <paramref name="count"/> bytes written to the window to the output.
        /// </summary>
        public void bqzeu(byte[] buffer, int offset, int count)
        {
            int start = abxbx - count;
            if (start < 0)
            {
                start += treif;
            }

            bqzeu(buffer, offset, count, start);
        }

        private void bqzeu(byte[] buffer, int offset, int count, int start)
        {
            int first = Math.Min(count, treif - start);
            Array.Copy(jmrjn, start, buffer, offset, first);
            if (first < count)
            {
                Array.Copy(jmrjn, 0, buffer, offset + first, count - first);
            }
        }
    }
}
