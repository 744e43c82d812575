/*
 * A growable byte buffer built on MemoryStream that lets callers peek at bytes by index, copy
 * ranges out and drop a consumed prefix in place, all working directly on the backing array.
 */
using System;
using System.IO;

namespace vcglw
{
    internal class EnhancedMemoryStream : MemoryStream
    {
        public EnhancedMemoryStream() { }
        public EnhancedMemoryStream(int capacity) : base(capacity) { }

        /// <summary>
        /// Reads GetBuffer directly, so the index is bounded by the backing array's capacity rather
        /// than by Length.
        /// </summary>
        public byte this[int n]
        {
            get
            {
                return this.GetBuffer()[n];
            }
        }

        /// <summary>
        /// Shifts the unconsumed tail down to the start; e.g. Length 10 with count 3 moves bytes
        /// 3..9 to 0..6 and leaves Length 7. Position is not changed here.
        /// </summary>
        public void RemoveFirst(int count)
        {
            if (count < 0)
                throw new ArgumentException();
            if (count > this.Length)
                throw new ArgumentException();

            int remaining = (int)this.Length - count;
            if (remaining == 0)
            {
                this.SetLength(0L);
                return;
            }

            byte[] buf = this.GetBuffer();
            Array.Copy(buf, count, buf, 0, remaining);
            this.SetLength((long)remaining);
        }

        public byte[] GetBytes(int offset, int count)
        {
            if (offset + count > this.Length)
                throw new ArgumentException();
            var buffer = this.GetBuffer();
            var res = new byte[count];
            Array.Copy(buffer, offset, res, 0, count);
            return res;
        }

        public void Clear()
        {
            this.SetLength(0L);
        }
    }
}
