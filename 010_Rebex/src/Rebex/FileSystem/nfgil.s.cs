using aymjo;
using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace Rebex.FileSystem
{
    /// <summary>
    /// A stream whose storage is one array rented from a pool. Positions and lengths are limited to
    /// Int32.MaxValue.
    /// </summary>
    internal class PooledBufferMemoryStream : Stream, apeuk
    {
        #region Constants

        private const int DefaultBufferSize = 256;

        #endregion Constants

        #region  Declarations

        private static readonly brkkp<byte> DefaultMemoryPool = new brkkp<byte>();

        private readonly brkkp<byte> memoryPool;       // memory pool
        private readonly int minBufferSize;               // size of a minimal buffer

        private byte[] storage;                   // actual storage
        private long length;                       // length
        private int position;                           // position
        private bool disposed;            // flag if this instance was disposed

        #endregion Declarations

        #region Constructor

        /// <summary>Initializes a new instance of the class using a default memory pool.</summary>
        public PooledBufferMemoryStream()
            : this(DefaultMemoryPool, PooledBufferMemoryStream.DefaultBufferSize)
        {
        }

        /// <summary>Initializes a new instance of the class using a provided memory pool.</summary>
        /// <param name="memoryPool">A memory pool.</param>
        public PooledBufferMemoryStream(brkkp<byte> memoryPool)
            : this(memoryPool, PooledBufferMemoryStream.DefaultBufferSize)
        {
        }

        /// <summary>Initializes a new instance of the class.</summary>
        /// <param name="memoryPool">A memory pool.</param>
        /// <param name="defaultBufferSize">A minimal buffer size.</param>
        public PooledBufferMemoryStream(brkkp<byte> memoryPool, int defaultBufferSize)
        {
            // A null pool falls back to the shared default pool, and a size of zero or less falls
            // back to 256 bytes.
            this.memoryPool = (memoryPool != null) ? memoryPool : DefaultMemoryPool;
            length = 0;
            minBufferSize = (defaultBufferSize <= 0) ? PooledBufferMemoryStream.DefaultBufferSize : defaultBufferSize;
            storage = null;
            disposed = false;
        }

        #endregion Constructor

        #region Properties

        /// <summary>Gets the size of currently allocated byte array.</summary>
        /// <returns>A stream's capacity.</returns>
        public virtual long ldtrx { [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get
            {
                ThrowIfDisposed();
                // Capacity is 0 until the first write or SetLength allocates a buffer.
                return storage != null ? storage.Length : 0;
            }
        }

        /// <summary>Gets a value indicating whether a stream supports reading.</summary>
        /// <returns>true if the stream supports reading; otherwise, false.</returns>
        public override bool CanRead { [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get
            {
                // The stream can read, seek and write exactly as long as it is not disposed.
                return !disposed;
            }
        }

        /// <summary>Gets a value indicating whether a stream supports seeking.</summary>
        /// <returns>true if the stream supports seeking; otherwise, false.</returns>
        public override bool CanSeek { [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get
            {
                return !disposed;
            }
        }

        /// <summary>Gets a value indicating whether a stream supports writing.</summary>
        /// <returns>true if the stream supports writing; otherwise, false.</returns>
        public override bool CanWrite { [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get
            {
                return !disposed;
            }
        }

        /// <summary>Gets a length of a stream.</summary>
        /// <returns>A current length in bytes.</returns>
        public override long Length { [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get
            {
                ThrowIfDisposed();
                return length;
            }
        }

        /// <summary>Gets or sets a current position in a stream.</summary>
        /// <returns>A current position.</returns>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="value" /> is lower than 0 or greater than <see cref="Int32.MaxValue"/>.</exception>
        public override long Position
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                ThrowIfDisposed();
                return position;
            }
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                ThrowIfDisposed();

                if (value < 0 || value > Int32.MaxValue)
                {
                    throw cxpeb.lpyeq("value", value, "Argument is out of range of valid values.");
                }

                position = (int)value;
            }
        }

        #endregion Properties

        #region Methods

        /// <inheritdoc cref="Stream.Flush"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override void Flush()
        {
            ThrowIfDisposed();
        }

        /// <inheritdoc cref="Stream.Seek(long, SeekOrigin)"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override long Seek(long offset, SeekOrigin origin)
        {
            ThrowIfDisposed();

            long resultPostition = position;

        switch (origin)
            {
                case SeekOrigin.Begin:
                    resultPostition = offset;
                    break;

                case SeekOrigin.Current:
                    resultPostition = resultPostition + offset;
                    break;

                case SeekOrigin.End:
                    resultPostition = length + offset;
                    break;
            }

            // The range check uses the combined position, not the offset, but the exception
            // reports the offset, e.g. position 5 with offset -10 reports -10.
            if (resultPostition < 0 || resultPostition > Int32.MaxValue)
            {
                throw cxpeb.lpyeq("offset", offset, "Argument is out of range of valid values.");
            }

            position = (int)resultPostition;

            return resultPostition;
        }

        /// <inheritdoc cref="Stream.SetLength(long)"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override void SetLength(long value)
        {
            ThrowIfDisposed();

            if (value < 0 || value > Int32.MaxValue)
            {
                throw cxpeb.lpyeq("value", value, "Argument is out of range of valid values.");
            }

            // Length is set before capacity is ensured, so if the pool allocation throws, Length
            // already reports the new value.
            length = value;

            EnsureCapacity(value);
        }

        /// <summary>Gets a array of bytes used to store stream.</summary>
        /// <returns>A array of bytes.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public virtual byte[] GetOriginBuffer()
        {
            return storage;
        }

        /// <inheritdoc cref="Stream.Read(byte[], int, int)"/>
        public override int Read(byte[] buffer, int offset, int count)
        {
            ThrowIfDisposed();
            mcfml.omnqz(buffer, offset, count);

            // Position may be set beyond length by Seek or Position, in which case reading returns
            // 0 rather than failing.
            if (position >= length)
            {
                return 0;
            }

            // Reads at most the bytes left between position and length, e.g. length 10, position 7
            // and count 5 gives 3.
            int num = (int)System.Math.Min(length - position, (long)count);
            System.Buffer.BlockCopy(storage, position, buffer, offset, num);
            position = position + num;
            return num;
        }

        /// <inheritdoc cref="Stream.Write(byte[], int, int)"/>
        public override void Write(byte[] buffer, int offset, int count)
        {
            ThrowIfDisposed();
            mcfml.omnqz(buffer, offset, count);

            // Position plus count is done in int, so a write that ends past Int32.MaxValue
            // overflows here.
            int newPosition = position + count;
            EnsureCapacity(newPosition);
            System.Buffer.BlockCopy(buffer, offset, storage, position, count);
            position = newPosition;
            // Writing inside existing data leaves length unchanged; only a write that ends past
            // the end extends it.
            if (length < newPosition)
            {
                length = newPosition;
            }
        }

        /// <summary>Gets a array of bytes with the stream copy.</summary>
        /// <returns>A array of bytes.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public virtual byte[] mfjnq()
        {
            // An empty array is returned when nothing has been allocated yet, so callers never get
            // null here.
            if (storage == null)
            {
                return new byte[0];
            }

            var segment = ayaqn.icumi<byte>(storage, 0, (int)length);
            return segment.caaet();
        }

        /// <summary>Writes the content of the stream to another stream.</summary>
        /// <param name="stream">A target stream.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void ifecq(Stream stream)
        {
            ThrowIfDisposed();
            if (storage == null)
                return;
            stream.Write(storage, 0, (int)length);
        }

        /// <summary>Reads a byte at a specified index in a stream without modifying a stream position.</summary>
        /// <param name="index">A zero-based index (offset), after the start of a stream, from where a byte is read.</param>
        /// <returns>An unsigned byte.</returns>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="index" /> is not in the allowed range.</exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public virtual byte gakxq(long index)
        {
            ThrowIfDisposed();

            // Valid indexes run from 0 to length minus 1, so on an empty stream every index is
            // rejected.
            if (index < 0 || index > length - 1)
            {
                throw cxpeb.lpyeq("index", index, "Argument is out of range of valid values.");
            }

            return storage[index];
        }

        /// <summary>Releases the buffer and sets position to 0.</summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Clear()
        {
            ReleaseBuffer();
            position = 0;
            length = 0;
        }

        /// <inheritdoc cref="Stream.Dispose(bool)"/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The buffer is released before the disposed flag is set, because ReleaseBuffer
                // does not check that flag.
                ReleaseBuffer();
                disposed = true;
            }

            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        protected virtual void ThrowIfDisposed()
        {
            if (disposed)
            {
                throw new ObjectDisposedException("PooledBufferMemoryStream");
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void EnsureCapacity(long newLength)
        {
            if (storage != null && storage.Length >= newLength)
            {
                return;
            }

            var newCapacity = GetCapacity(newLength);
            var newBuffer = memoryPool.imfrr(newCapacity);
            if (storage != null)
            {
                // Copies the whole old buffer rather than only the used length, so bytes past
                // length but within the old capacity carry over into the new buffer.
                Buffer.BlockCopy(storage, 0, newBuffer, 0, storage.Length);
                // The old buffer goes back to the pool only after its bytes are copied out;
                // releasing first would lose the content.
                ReleaseBuffer();
            }

            storage = newBuffer;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private int GetCapacity(long requiredLength)
        {
            if (requiredLength <= (long)minBufferSize)
            {
                return minBufferSize;
            }
            else
            {
                // Rounds up to the next power of two so repeated small writes grow the buffer
                // geometrically, e.g. 300 bytes gives 512 and 1025 gives 2048. Results above 2^30
                // do not fit an int once rounded, so requests near Int32.MaxValue do not yield a
                // usable capacity.
                return (int)Math.Pow(2, Math.Ceiling(Math.Log(requiredLength, 2)));
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void ReleaseBuffer()
        {
            if (storage != null)
            {
                // The buffer is zeroed before it returns to the pool, so the next user of that
                // array never sees this stream's bytes.
                System.Array.Clear(storage, 0, storage.Length);
                memoryPool.unzky(storage, false);
                storage = null;
            }
        }

        #endregion Methods
    }
}
