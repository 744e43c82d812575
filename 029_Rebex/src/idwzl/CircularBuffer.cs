using Rebex.IO;
using System;
using System.Linq;

namespace idwzl
{
    /// <summary>
    /// Cyclic buffer
    /// </summary>
    internal class CircularBuffer
    {
        /// <summary>
        /// Get whole capacity of the buffer.
        /// </summary>
        public int Capacity
        {
            get { return this.storage.Length; }
        }

        /// <summary>
        /// Get remaining capacity of the buffer.
        /// </summary>
        public int FreeSpace
        {
            get { return this.storage.Length - this.used; }
        }

        /// <summary>
        /// Get amount of used capacity.
        /// </summary>
        public int Count
        {
            get { return this.used; }
        }

        /// <summary>
        /// Write and Read change start and used only under this lock; the Count and FreeSpace
        /// getters read without it.
        /// </summary>
        readonly object syncRoot = new object();

        readonly byte[] storage;
        /// <summary>
        /// Index of the start of the buffer content
        /// </summary>
        int start;

        /// <summary>
        /// Amount of used of the buffer
        /// </summary>
        int used;

        /// <summary>
        /// Initializes a new instance of the <see cref="CircularBuffer"/> class.
        /// </summary>
        /// <param name="size">The buffer size in bytes.</param>
        public CircularBuffer(int size)
        {
            // Size must be positive, because Write takes positions modulo the storage length.
            this.storage = new byte[size];
        }

        /// <summary>
        /// Write the bytes into the buffer.
        /// </summary>
        /// <param name="buffer">
        /// An array of bytes. Data are copied from this buffer to the internal buffer.
        /// </param>
        /// <param name="offset">
        /// The zero-based byte offset in buffer at which to begin copying bytes to the internal buffer.
        /// </param>
        /// <param name="count">The number of bytes to be written to the buffer.</param>
        public void Write(byte[] buffer, int offset, int count)
        {
            lock (syncRoot)
            {
                // Writes are all-or-nothing: one that does not fit throws and leaves contents
                // unchanged.
                if (count > FreeSpace)
                {
                    throw new InvalidOperationException("Not enough space in the buffer.");
                }

                // Writing continues right after the stored data. With capacity 8, start 6 and used
                // 3, writing begins at index 1.
                int writeStart = (this.start + this.used) % this.storage.Length;

                // Updated before copying, but still inside the lock, so a reader never sees the
                // new count before the bytes.
                this.used += count;

                // p is the room left before the end of storage. With capacity 8, writeStart 6 and
                // count 4, two bytes go to 6..7 and two wrap to 0..1.
                int p = this.storage.Length - writeStart;
                if (count <= p)
                {
                    Array.Copy(buffer, offset,                this.storage, writeStart,   count);
                }
                else
                {
                    Array.Copy(buffer, offset,                this.storage, writeStart,   p);
                    Array.Copy(buffer, offset + p,            this.storage, 0,            count - p);
                }
            }
        }

        /// <summary>
        /// Read the bytes from the buffer.
        /// </summary>
        /// <param name="buffer">
        /// An array of bytes. Data are copied from the internal buffer to this buffer.
        /// </param>
        /// <param name="offset">
        /// The zero-based byte offset in buffer at which to begin storing the bytes read.
        /// </param>
        /// <param name="count">The number of bytes to be red from the buffer.</param>
        public int Read(byte[] buffer, int offset, int count)
        {
            lock (syncRoot)
            {
                // Returns fewer bytes than requested when less is stored, and 0 when empty.
                count = Math.Min(count, this.used);
                if (count == 0)
                    return 0;
                
                // Here written holds the bytes from start to the end of storage, not an amount
                // written.
                int written = this.storage.Length - this.start;
                if (count <= written)
                {
                    Array.Copy(this.storage, this.start,  buffer, offset,            count);
                    this.start = (this.start + count) % this.storage.Length;
                }
                else
                {
                    Array.Copy(this.storage, this.start,  buffer, offset, written);
                    // After wrapping, the new start equals the bytes taken from the front. With
                    // capacity 8, start 6 and count 5, indexes 6..7 then 0..2 are read and start
                    // becomes 3.
                    this.start = count - written;
                    Array.Copy(this.storage, 0,           buffer, offset + written, this.start);
                }
                
                this.used -= count;
                return count;
            }
        }
    }
}
