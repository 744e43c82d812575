/*
 * A MemoryStream extension that adds direct byte reads, dropping bytes from the front, copying a
 * range out and clearing, all working on the internal buffer.
 */
using System;
using System.IO;

namespace kkyzm
{

    internal class EnhancedMemoryStream : MemoryStream
    {
        public EnhancedMemoryStream()
        {
        }
        public EnhancedMemoryStream(int capacity) : base(capacity)
        {
        }
        /// <summary>
        /// Reads straight from GetBuffer, so the index is bounded by the buffer's capacity rather
        /// than by Length.
        /// </summary>
        public byte this[int index]
        {
            get
            {
                return this.GetBuffer()[index];
            }
        }
        /// <summary>
        /// Moves the remaining bytes to the front. For example, with Length 10 and count 4, bytes 4
        /// through 9 move to 0 through 5 and Length becomes 6. SetLength pulls Position back to the
        /// new end if it was past it.
        /// </summary>
        public void RemoveFirst(int count)
        {
            if (count < 0) throw new ArgumentException();
            if (count > this.Length) throw new ArgumentException();
            int remaining = checked((int)this.Length - count);
            if (remaining > 0)
            {
                byte[] buffer = this.GetBuffer();
                Array.Copy(buffer, count, buffer, 0, remaining);
                this.SetLength(checked(remaining));
                return;
            }
            this.SetLength(0L);
        }
        /// <summary>
        /// Copies count bytes starting at offset into a new array. The checked sum throws on
        /// overflow, and a range past Length throws ArgumentException.
        /// </summary>
        public byte[] GetBytes(int offset, int count)
        {
            checked
            {
                if (offset + count > this.Length)
                {
                    throw new ArgumentException();
                }
                byte[] buffer = this.GetBuffer();
                byte[] result = new byte[count];
                Array.Copy(buffer, offset, result, 0, count);
                return result;
            }
        }
        /// <summary>
        /// Only Length drops to 0; the buffer's capacity is kept.
        /// </summary>
        public void Clear()
        {
            this.SetLength(0L);
        }
    }
}
