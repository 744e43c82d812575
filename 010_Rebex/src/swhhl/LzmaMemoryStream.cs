namespace swhhl
{
    using System.Diagnostics.CodeAnalysis;
    using System.IO;

    /// <summary>
    /// Represents a growable memory stream whose internal byte arrays are obtained from and returned to an allocator.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "May be simplified in future.")]
    internal class LzmaMemoryStream : Stream, yujmi
    {
        /// <summary>
        /// Default initialization buffer size.
        /// </summary>
        private const int DefaultBufferSize = 256;

        /// <summary>
        /// Allocator used by this instance.
        /// </summary>
        private readonly pnotw<byte> bufferAllocator;

        /// <summary>
        /// Defines initial buffer size.
        /// </summary>
        private readonly int initialSize;

        /// <summary>
        /// Internal data buffer.
        /// </summary>
        private byte[] data;

        /// <summary>
        /// Length of stream data.
        /// </summary>
        private long dataLength;

        /// <summary>
        /// Internal file pointer.
        /// </summary>
        private int currentPosition;

        /// <summary>
        /// Indicates if <see cref="LzmaMemoryStream"/> was disposed.
        /// </summary>
        private bool isDisposed;

        /// <summary>
        /// Initializes a new instance of the <see cref="LzmaMemoryStream"/> class.
        /// </summary>
        public LzmaMemoryStream()
            : this(DefaultAllocator, DefaultBufferSize) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LzmaMemoryStream"/> class.
        /// </summary>
        /// <param name="allocator">Allocator to use.</param>
        public LzmaMemoryStream(pnotw<byte> allocator)
            : this(allocator, DefaultBufferSize) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LzmaMemoryStream"/> class.
        /// </summary>
        /// <param name="allocator">Allocator to use.</param>
        /// <param name="initialBufferSize">Initial buffer size in bytes.</param>
        public LzmaMemoryStream(pnotw<byte> allocator, int initialBufferSize) {
            // A null allocator falls back to the shared default pool, so the buffer calls later on
            // never see a null allocator.
            bufferAllocator = allocator ?? DefaultAllocator;
            dataLength = 0;
            // Zero or negative sizes fall back to 256, which keeps GetBufferSize from ever
            // returning a non-positive size.
            initialSize = (initialBufferSize <= 0) ? DefaultBufferSize : initialBufferSize;
            isDisposed = false;
        }

        /// <summary>
        /// Gets allocated capacity in bytes.
        /// </summary>
        /// <value>The capacity.</value>
        public virtual long novfp
        {
            get {
                ThrowIfDisposed();
                return data.Length;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the current stream supports reading.
        /// </summary>
        public override bool CanRead => !isDisposed;

        /// <summary>
        /// Gets a value indicating whether the current stream supports seeking.
        /// </summary>
        public override bool CanSeek => !isDisposed;

        /// <summary>
        /// Gets a value indicating whether the current stream supports writing.
        /// </summary>
        public override bool CanWrite => !isDisposed;

        /// <summary>
        /// Gets stream length in bytes.
        /// </summary>
        public override long Length
        {
            get {
                ThrowIfDisposed();
                return dataLength;
            }
        }

        /// <summary>
        /// Gets or sets the position within the current stream.
        /// </summary>
        public override long Position
        {
            get {
                ThrowIfDisposed();
                return currentPosition;
            }
            set {
                ThrowIfDisposed();
                // The position is held as an int because the backing store is a single array.
                // Values past int.MaxValue are rejected here rather than being truncated by the
                // cast below.
                if (value < 0 || value > int.MaxValue) {
                    throw zpowm.qaeiq("value", value, "Argument is out of range of valid values.");
                }

                currentPosition = (int)value;
            }
        }

        /// <summary>
        /// Clears all buffers for this stream and causes any buffered data to be written to the underlying device.
        /// </summary>
        public override void Flush() {
            ThrowIfDisposed();
        }

        /// <summary>
        /// Sets the position within the current stream.
        /// </summary>
        /// <param name="offset">Byte offset relative to the origin parameter.</param>
        /// <param name="origin">Starting point.</param>
        /// <returns>New file position.</returns>
        public override long Seek(long offset, SeekOrigin origin) {
            ThrowIfDisposed();
            long position = currentPosition;

            switch (origin) {
                case SeekOrigin.Begin:
                    position = offset;
                    break;
                case SeekOrigin.Current:
                    position += offset;
                    break;
                case SeekOrigin.End:
                    position = dataLength + offset;
                    break;
            }

            // Seeking past the current length is allowed (for example, length 10 and Seek(20,
            // Begin) gives position 20). Only negative positions or positions beyond int range are
            // rejected.
            if (position < 0 || position > int.MaxValue) {
                throw zpowm.qaeiq("offset", offset, "Argument is out of range of valid values.");
            }

            currentPosition = (int)position;
            return position;
        }

        /// <summary>
        /// Sets the length of the current stream.
        /// </summary>
        /// <param name="value">Desired length of the current stream in bytes.</param>
        public override void SetLength(long value) {
            ThrowIfDisposed();
            if (value < 0 || value > int.MaxValue) {
                throw zpowm.qaeiq("value", value, "Argument is out of range of valid values.");
            }

            // Shrinking only lowers the logical length and keeps the allocated buffer. Growing
            // allocates through EnsureCapacity so the new bytes are addressable.
            dataLength = value;
            EnsureCapacity(value);
        }

        /// <summary>
        /// Gets underlying byte array (may be larger than stream content).
        /// </summary>
        /// <returns>Underlying byte array.</returns>
        public virtual byte[] GetBuffer() {
            return data;
        }

        /// <summary>
        /// Reads a block of bytes from the stream and writes the data in a given buffer.
        /// </summary>
        /// <param name="buffer">Buffer to write to.</param>
        /// <param name="offset">Byte offset to start writing at.</param>
        /// <param name="count">Maximum number of bytes to read.</param>
        /// <returns>Total number of bytes actually read.</returns>
        public override int Read(byte[] buffer, int offset, int count) {
            ThrowIfDisposed();
            jxcpi.mlhll(buffer, offset, count);

            // The position can lie beyond the data after a Seek. Reading there returns 0 bytes,
            // which signals end of stream.
            if (currentPosition >= dataLength) {
                return 0;
            }

            // The read is clamped to the remaining data. For example, length 100, position 90 and
            // count 50 copy 10 bytes.
            int length = (int)System.Math.Min(dataLength - currentPosition, count);
            System.Buffer.BlockCopy(data, currentPosition, buffer, offset, length);
            currentPosition += length;
            return length;
        }

        /// <summary>
        /// Writes a specified number of bytes to the current stream.
        /// </summary>
        /// <param name="buffer">Buffer to read from.</param>
        /// <param name="offset">Byte offset to begin reading from.</param>
        /// <param name="count">Number of bytes to write.</param>
        public override void Write(byte[] buffer, int offset, int count) {
            ThrowIfDisposed();
            jxcpi.mlhll(buffer, offset, count);

            // The capacity is grown to cover the end of the write, not the current length. This
            // also covers writes that start past the end after a Seek.
            int newPosition = currentPosition + count;
            EnsureCapacity(newPosition);

            // finally write memory
            System.Buffer.BlockCopy(buffer, offset, data, currentPosition, count);
            currentPosition = newPosition;

            // An overwrite inside existing data never shrinks the length; only writes that end
            // beyond it extend it.
            if (dataLength < newPosition) {
                dataLength = newPosition;
            }
        }

        /// <summary>
        /// Copies stream content to byte array.
        /// </summary>
        /// <returns>Byte array.</returns>
        public virtual byte[] spxbl() {
            if (data != null) {
                // Only the first dataLength bytes are copied, because the pooled buffer is usually
                // larger than the content.
                return vschb.uenjf(data, 0, (int)dataLength).tkhxl();
            }

            return new byte[0];
        }

        /// <summary>
        /// Copies stream to another stream.
        /// </summary>
        /// <param name="targetStream">Target stream.</param>
        public void ywunt(Stream targetStream) {
            ThrowIfDisposed();
            // The buffer may be larger than the content, so the write is limited to the logical
            // length.
            targetStream.Write(data, 0, (int)dataLength);
        }

        /// <summary>
        /// Gets byte value on specified index.
        /// </summary>
        /// <param name="index">Zero-based index.</param>
        /// <returns>Byte at specified index.</returns>
        public virtual byte piyhb(long index) {
            ThrowIfDisposed();
            // The bound is the logical length, not the buffer size, so the slack bytes of a pooled
            // buffer cannot be read.
            if (index < 0 || index > dataLength - 1) {
                throw zpowm.qaeiq("index", index, "Argument is out of range of valid values.");
            }

            return data[index];
        }

        /// <summary>
        /// Releases internal buffer and resets position to zero.
        /// </summary>
        public void Reset() {
            ReleaseBuffer();
            currentPosition = 0;
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="Stream"/> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing"><see langword="true"/> to release both managed and unmanaged resources; <see langword="false"/> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                // The buffer goes back to the pool before the flag is set. After this, every
                // member that calls ThrowIfDisposed fails.
                ReleaseBuffer();
                isDisposed = true;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Throws <see cref="System.ObjectDisposedException"/> if stream was disposed.
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">Stream was disposed.</exception>
        protected virtual void ThrowIfDisposed() {
            if (isDisposed) {
                throw new System.ObjectDisposedException("PooledBufferMemoryStream");
            }
        }

        /// <summary>
        /// Expands internal array to be at least minCapacity long.
        /// </summary>
        /// <param name="minCapacity">Minimum required capacity.</param>
        private void EnsureCapacity(long minCapacity) {
            // No reallocation happens while the current buffer already fits, so repeated small
            // writes reuse one array.
            if (data != null && data.Length >= minCapacity) {
                return;
            }

            // Sizes at or below the initial size use the initial size; larger sizes round up to a
            // power of two. For example, with an initial size of 256, a request for 300 gets 512
            // and a request for 1024 gets 1024.
            int requiredBufferSize = GetBufferSize(minCapacity);
            byte[] newBuffer = bufferAllocator.gbnjk(requiredBufferSize);

            // The old content must be copied before ReleaseBuffer, because ReleaseBuffer zeroes
            // the array and drops the reference.
            if (data != null) {
                // buffer was enlarged -> copy previous content
                System.Buffer.BlockCopy(data, 0, newBuffer, 0, data.Length);

                // release buffer to pool
                ReleaseBuffer();
            }

            data = newBuffer;
        }

        private int GetBufferSize(long capacity) {
            if (capacity <= initialSize) {
                return initialSize;
            }

            return (int)System.Math.Pow(2, System.Math.Ceiling(System.Math.Log(capacity, 2)));
        }

        private void ReleaseBuffer() {
            if (data != null) {
                // The array is wiped before it returns to the pool, so the next borrower never
                // sees this stream's bytes.
                System.Array.Clear(data, 0, data.Length);

                bufferAllocator.yisxw(data, false);

                // A null buffer marks "nothing allocated". Both ReleaseBuffer and EnsureCapacity
                // check for it, so releasing twice is harmless.
                data = null;
            }
        }

        private static readonly pnotw<byte> DefaultAllocator = new pnotw<byte>();
    }
}
