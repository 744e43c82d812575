using System;
using System.IO;

namespace grcdc
{
    /// <summary>
    /// Represents a stream that keeps its content in a pooled byte array.
    /// </summary>
    internal class suomp : global::System.IO.Stream, grcdc.envmu
    {
        /// <summary>
        /// The default capacity is 256 bytes.
        /// </summary>
        private const int DefaultCapacity = 256;

        /// <summary>
        /// The pool the buffers are taken from.
        /// </summary>
        private readonly grcdc.itabe<byte> bufferPool;

        /// <summary>
        /// The minimum size of an allocated buffer.
        /// </summary>
        private readonly int minimumCapacity;

        /// <summary>
        /// The byte array allocated for the stream.
        /// </summary>
        private byte[] data;

        /// <summary>
        /// The stream length.
        /// </summary>
        private long length;

        /// <summary>
        /// The current position.
        /// </summary>
        private int position;

        /// <summary>
        /// Whether the stream was disposed or not.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Initializes a new instance of the <see cref="suomp" /> class.
        /// </summary>
        public suomp() : this(DefaultPool, DefaultCapacity)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="suomp" /> class with a given <see cref="grcdc.itabe{T}" />.
        /// </summary>
        /// <param name="pool">The instance of the <see cref="grcdc.itabe{T}" /> to use as source for temporarily allocated buffers.</param>
        public suomp(grcdc.itabe<byte> pool)
            : this(pool, DefaultCapacity)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="suomp" /> class with a given <see cref="grcdc.itabe{T}" /> and
        /// capacity.
        /// </summary>
        /// <param name="pool">The instance of the <see cref="grcdc.itabe{T}" /> to use as source for temporarily allocated buffers.</param>
        /// <param name="capacity">Capacity of the stream.</param>
        public suomp(grcdc.itabe<byte> pool, int capacity)
        {
            // A null pool falls back to the shared default pool. A capacity of zero or less
            // becomes 256.
            bufferPool = pool ?? DefaultPool;
            length = 0L;
            minimumCapacity = capacity <= 0 ? DefaultCapacity : capacity;
            disposed = false;
        }

        /// <summary>
        /// Returns the number of bytes allocated for the buffer.
        /// </summary>
        public virtual long mrmul
        {
            get
            {
                yqrlu();
                // Zero before the first write, and after rcirr or Dispose has released the buffer.
                return data?.Length ?? 0L;
            }
        }

        /// <inheritdoc />
        public override bool CanRead => !disposed;

        /// <inheritdoc />
        public override bool CanSeek => !disposed;

        /// <inheritdoc />
        public override bool CanWrite => !disposed;

        /// <inheritdoc />
        public override long Length
        {
            get
            {
                yqrlu();
                return length;
            }
        }

        /// <inheritdoc />
        public override long Position
        {
            get
            {
                yqrlu();
                return (long) position;
            }
            set
            {
                yqrlu();
                // Position is stored as an int, which caps it at int.MaxValue. It may pass Length:
                // Read then returns 0, and Write extends the stream.
                if (value < 0L || value > 2147483647L)
                {
                    throw ycxbn.pmgwg(global::k.z(6597), value, global::k.z(6623));
                }

                position = (int) value;
            }
        }

        /// <inheritdoc />
        public override void Flush()
        {
            yqrlu();
        }

        /// <inheritdoc />
        public override long Seek(long offset, global::System.IO.SeekOrigin origin)
        {
            yqrlu();
            // An origin outside the three cases leaves the position unchanged.
            long newPosition = position;
            switch (origin)
            {
                case global::System.IO.SeekOrigin.Begin:
                {
                    newPosition = offset;
                    break;
                }
                case global::System.IO.SeekOrigin.Current:
                {
                    newPosition += offset;
                    break;
                }
                case global::System.IO.SeekOrigin.End:
                {
                    newPosition = length + offset;
                    break;
                }
            }

            // The range check is on the computed position, but the exception reports offset.
            if (newPosition < 0L || newPosition > 2147483647L)
            {
                throw ycxbn.pmgwg(global::k.z(6453), offset, global::k.z(6623));
            }

            position = (int) newPosition;
            return newPosition;
        }

        /// <inheritdoc />
        public override void SetLength(long value)
        {
            yqrlu();
            if (value < 0L || value > 2147483647L)
            {
                throw ycxbn.pmgwg(global::k.z(6597), value, global::k.z(6623));
            }

            // Length is set first. EnsureCapacity only grows the buffer, so shrinking keeps the
            // current buffer.
            length = value;
            EnsureCapacity(value);
        }

        public virtual byte[] timyl()
        {
            // Returns the internal buffer itself. It is null before the first write and may be
            // longer than Length.
            return data;
        }

        /// <inheritdoc />
        public override int Read(byte[] buffer, int offset, int count)
        {
            yqrlu();
            lqvle.yqmdq(buffer, offset, count);
            if (position >= length)
            {
                return 0;
            }

            // Reads at most up to Length. For example Length 10, position 7 and count 5 give 3
            // bytes.
            int read = (int) global::System.Math.Min(length - position, count);
            global::System.Buffer.BlockCopy(data, position, buffer, offset, read);
            position += read;
            return read;
        }

        /// <inheritdoc />
        public override void Write(byte[] buffer, int offset, int count)
        {
            yqrlu();
            lqvle.yqmdq(buffer, offset, count);
            int newPosition = position + count;
            // Capacity has to cover the end of the write before the copy into data.
            EnsureCapacity(newPosition);
            global::System.Buffer.BlockCopy(buffer, offset, data, position, count);
            position = newPosition;
            if (length < (long) newPosition)
            {
                length = (long) newPosition;
            }
        }

        public virtual byte[] tslmd()
        {
            if (data == null)
            {
                return new byte[0];
            }

            // Returns a new array of exactly Length bytes, not the pooled buffer.
            return jcmct.muyoi<byte>(data, 0, (int) length).bsbcc();
        }

        /// <inheritdoc />
        public void kkkjf(global::System.IO.Stream destination)
        {
            yqrlu();
            if (data == null)
            {
                return;
            }

            // Writes the whole content from offset 0, whatever the position, and leaves the
            // position unchanged.
            destination.Write(data, 0, (int) length);
        }

        public virtual byte thiki(long index)
        {
            yqrlu();
            // Valid indexes run from 0 to Length - 1, so on an empty stream every index throws.
            if (index < 0L || index > length - 1L)
            {
                throw ycxbn.pmgwg(global::k.z(6414), index, global::k.z(6623));
            }

            return data[index];
        }

        /// <summary>
        /// Releases the buffer and resets the stream position.
        /// </summary>
        public void rcirr()
        {
            ReleaseBuffer();
            // Length is reset along with the position.
            length = 0L;
            position = 0;
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            while (disposing)
            {
                // The buffer goes back to the pool before the flag is set. Every later member call
                // then throws in yqrlu.
                ReleaseBuffer();
                disposed = true;
                break;
            }

            base.Dispose(disposing);
        }

        protected virtual void yqrlu()
        {
            // Every member calls this guard, so after disposal they throw ObjectDisposedException,
            // while CanRead, CanSeek and CanWrite report false.
            if (!disposed)
            {
                return;
            }

            throw new global::System.ObjectDisposedException(global::k.z(6408));
        }

        private void EnsureCapacity(long required)
        {
            // The buffer only ever grows. It is never reallocated to a smaller size.
            if (data != null && data.Length >= required)
            {
                return;
            }

            int size = GetBufferSize(required);
            byte[] newData = bufferPool.rfmec(size);
            if (data != null)
            {
                // The whole old buffer is copied, not just Length bytes, before it goes back to
                // the pool.
                global::System.Buffer.BlockCopy(data, 0, newData, 0, data.Length);
                ReleaseBuffer();
            }

            data = newData;
        }

        private int GetBufferSize(long required)
        {
            if (required <= (long) minimumCapacity)
            {
                return minimumCapacity;
            }

            // Rounds up to the next power of two. For example 300 gives log2 of about 8.23, which
            // rounds up to 9, so 512; 1024 stays 1024.
            return (int) global::System.Math.Pow(2d, global::System.Math.Ceiling(global::System.Math.Log(required, 2d)));
        }

        /// <summary>
        /// Clears the buffer and returns it to the pool.
        /// </summary>
        private void ReleaseBuffer()
        {
            if (data == null)
            {
                return;
            }

            // Cleared before returning to the pool, so the next user of the array does not see
            // this content.
            global::System.Array.Clear(data, 0, data.Length);
            bufferPool.ahnuv(data, false);
            // Setting data to null makes a repeated release do nothing.
            data = null;
        }

        /// <summary>
        /// Shared by every instance created without a pool.
        /// </summary>
        private static readonly grcdc.itabe<byte> DefaultPool = new grcdc.itabe<byte>();
    }
}
