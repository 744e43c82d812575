/*
 * Adds byte access by index, trimming from the front and copying a range, all working on the
 * internal array from GetBuffer instead of going through Read and Position.
 */
using System;
using System.IO;

namespace digll
{
    internal class EnhancedMemoryStream : MemoryStream
    {
        public byte this[int n]
        {
            get
            {
                // Indexes the internal array directly, so Position is neither used nor changed.
                return this.GetBuffer()[n];
            }
        }

        public EnhancedMemoryStream()
        {
        }

        public EnhancedMemoryStream(int capacity) : base(capacity)
        {
        }

        public void RemoveFirst(int count)
        {
            if (count < 0)
            {
                throw new ArgumentException();
            }

            if (count > this.Length)
            {
                throw new ArgumentException();
            }

            // Example: Length 10 and count 4 leave 6 bytes, which are copied from offset 4 down to
            // offset 0. Array.Copy handles the overlapping source and target.
            int remaining = (int)this.Length - count;
            if (remaining == 0)
            {
                // When every byte is removed, the copy is skipped and only the length is reset.
                this.SetLength(0L);
                return;
            }

            byte[] buffer = this.GetBuffer();
            Array.Copy(buffer, count, buffer, 0, remaining);
            this.SetLength(remaining);
        }

        public byte[] GetBytes(int offset, int count)
        {
            if (offset + count > this.Length)
            {
                throw new ArgumentException();
            }

            byte[] buffer = this.GetBuffer();
            byte[] array = new byte[count];
            // Returns a new array, so later writes to the stream do not change it.
            Array.Copy(buffer, offset, array, 0, count);
            return array;
        }

        public void Clear()
        {
            this.SetLength(0L);
        }
    }
}
