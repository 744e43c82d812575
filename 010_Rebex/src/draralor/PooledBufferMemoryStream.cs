using System;
using System.IO;

namespace draralor
{
    /// <summary>
    ///     Represents a <see cref="MemoryStream" /> with a byte buffer leased from a byte array pool.
    /// </summary>
    internal class PooledBufferMemoryStream : Stream, igjwc
    {
        /// <summary>
        ///     The default minumal capacity/size of the buffer: 256 bytes.
        /// </summary>
        private const int DefaultMinBufferSize = 256;

        /// <summary>
        ///     Pool that was used to create the buffer.
        /// </summary>
        private readonly asurg<byte> pool;

        /// <summary>
        ///     Minimal buffer capacity/size.
        /// </summary>
        private readonly int minBufferSize;

        /// <summary>
        ///     The internal data buffer holding values of this stream.
        /// </summary>
        private byte[] dataBuffer;

        /// <summary>
        ///     The current length of the stream in bytes. 
        /// </summary>
        private long length;

        /// <summary>
        ///     Current position of the stream's pointer/cursor in bytes.
        /// </summary>
        private int position;

        /// <summary>
        ///     Whether this stream has been disposed of.
        /// </summary>
        private bool disposed;

        /// <summary>
        ///      Original pool of byte arrays.
        /// </summary>
        private readonly static asurg<byte> DefaultPool = new asurg<byte>();

        /// <summary>
        ///     Initializes a new instance of the <see cref="PooledBufferMemoryStream"/> class.  
        /// </summary>
        public PooledBufferMemoryStream()
            : this(DefaultPool, DefaultMinBufferSize)
        { }

        /// <summary>
        ///     Initializes a new instance of the <see cref="PooledBufferMemoryStream"/> class. 
        /// </summary>
        /// <param name="arrayPool">Pool of byte arrays. If  <code>null</code>, the pool <see cref="DefaultPool"/> will be used.</param>
        public PooledBufferMemoryStream(asurg<byte> arrayPool)
            : this(arrayPool, DefaultMinBufferSize)
        { }

        /// <summary>
        ///      Initializes a new instance of the <see cref="PooledBufferMemoryStream"/> class. 
        /// </summary>
        /// <param name="arrayPool">Pool of byte arrays. If  <code>null</code>, the pool <see cref="DefaultPool"/> will be used.</param>
        /// <param name="minBufferSize">Minmal buffer size. If  <code>&lt;= 0</code>, value <see cref="DefaultMinBufferSize"/> will be used.</param>
        public PooledBufferMemoryStream(asurg<byte> arrayPool, int minBufferSize)
        {
            // A null pool falls back to the shared static pool, so the stream always has somewhere
            // to lease buffers from and return them to.
            pool = arrayPool == null ? DefaultPool : arrayPool;
            length = 0;
            // Zero or negative sizes fall back to 256, which keeps GetMinCapacity from returning a
            // non-positive capacity.
            this.minBufferSize = minBufferSize <= 0 ? DefaultMinBufferSize : minBufferSize;
            disposed = false;
        }

        /// <summary>
        ///     Gets the current length of the stream's buffer.
        /// </summary>
        public virtual long wjxoj
        {
            // The buffer is leased lazily on the first write or SetLength, so before that this
            // getter dereferences a null buffer.
            get
            {
                ThrowIfDisposed();
                return dataBuffer.Length;
            }
        }

        /// <summary>
        ///     Gets a value indicating whether the current stream supports reading.
        /// </summary>
        /// <returns>  
        ///     <code>True</code> if the stream supports reading; 
        ///     otherwise, <code>false</code>.
        /// </returns>
        public override bool CanRead
        {
            get { return !disposed; }
        }

        /// <summary>
        ///     Gets a value indicating whether the current stream supports seeking.
        /// </summary>
        /// <returns>  
        ///      <code>True</code> if the stream supports seeking; 
        ///      otherwise, <code>false</code>.
        /// </returns>
        public override bool CanSeek
        {
            get { return !disposed; }
        }

        /// <summary>
        ///     Gets a value indicating whether the current stream supports writing.
        /// </summary>
        /// <returns>  
        ///     <code>True</code> if the stream supports writing;
        ///     otherwise, <code>false</code>.
        /// </returns>
        public override bool CanWrite
        {
            get { return !disposed; }
        }

        /// <summary>
        ///     Gets the length in bytes of the stream.
        /// </summary>
        /// <returns>
        ///     The length of the stream in bytes.
        /// </returns>
        public override long Length
        {
            get
            {
                ThrowIfDisposed();
                return length;
            }
        }

        /// <summary>
        ///     Gets or sets the position within the stream.
        /// </summary>
        /// <returns>  
        ///     The current position within the stream, in bytes.
        /// </returns>
        public override long Position
        {
            get
            {
                ThrowIfDisposed();
                return position;
            }
            set
            {
                ThrowIfDisposed();
                // Position is kept as an int because the buffer is a single array, so any value
                // above int.MaxValue is refused.
                if (value < 0 || value > int.MaxValue)
                {
                    // Setting a position past Length is allowed; a later Write grows the buffer to
                    // fit, and Read returns 0 until then.
                    throw zjdis.cpbwk("value", value, "Argument is out of range of valid values.");
                }
                position = (int)value;
            }
        }

        /// <summary>
        ///     Flushes is a no-op for this stream.
        /// </summary>
        public override void Flush()
        {
            ThrowIfDisposed();
        }

        /// <summary>
        ///     Sets the position within the current stream.
        /// </summary>
        /// <returns>  
        ///     The new position within the current stream.
        /// </returns>
        public override long Seek(long offset, SeekOrigin origin)
        {
            ThrowIfDisposed();
            // Unknown origin values fall through with the current position, so they behave like a
            // zero-offset seek.
            long effectiveOffset = position;
            switch (origin)
            {
                case SeekOrigin.Begin:
                    effectiveOffset = offset;
                    break;

                case SeekOrigin.Current:
                    effectiveOffset += offset;
                    break;

                case SeekOrigin.End:
                    effectiveOffset = length + offset;
                    break;
            }

            // The same int range rule as the Position setter applies to the computed target, not
            // to the raw offset.
            if (effectiveOffset < 0 || effectiveOffset > int.MaxValue)
            {
                throw zjdis.cpbwk("offset", offset, "Argument is out of range of valid values.");
            }

            position = (int)effectiveOffset;
            return effectiveOffset;
        }

        /// <summary>
        ///     Sets the current length of the stream.
        /// </summary>
        /// <param name="value">
        ///     The new stream length.
        /// </param>
        public override void SetLength(long value)
        {
            ThrowIfDisposed();
            if (value < 0 || value > int.MaxValue)
            {
                throw zjdis.cpbwk("value", value, "Argument is out of range of valid values.");
            }
            // Length is set before the buffer grows, so shrinking never releases the buffer; bytes
            // past the new length stay in the buffer until overwritten.
            length = value;
            ensureCapacity(value);
        }

        /// <summary>
        ///     Gets the underlying byte buffer.
        /// </summary>
        /// <returns>  
        ///     The underlying byte buffer.
        /// </returns>
        public virtual byte[] GetBuffer()
        {
            // Returns the live pooled array, which may be longer than Length and may be null
            // before the first write; it is replaced whenever capacity grows, so a caller must not
            // keep it.
            return dataBuffer;
        }

        /// <summary>
        ///     Reads a block of bytes from the stream, and writes the data to a given buffer.
        /// </summary>
        /// <param name="buffer">
        ///     When this method returns, contains the specified byte array with the values between offset and (offset + count - 1) replaced 
        ///     by the bytes read from the  stream.
        /// </param>
        /// <param name="offset">
        ///     The byte offset in buffer at which to begin reading.
        /// </param>
        /// <param name="count">
        ///     The maximum number of bytes to read. 
        /// </param>
        /// <returns>  
        ///     The total number of bytes read into the buffer.
        /// </returns>
        public override int Read(byte[] buffer, int offset, int count)
        {
            ThrowIfDisposed();
            vcxwq.tsqes(buffer, offset, count);
            // Reading at or past the end returns 0, which is the normal end-of-stream signal for
            // callers.
            if (position >= length)
            {
                return 0;
            }

            var streamLength = length - position;
            // The result fits in an int because count is an int and the copy is capped by it. For
            // example, with length 10, position 7 and count 5, 3 bytes are read.
            var bytesRead = (int)Math.Min(streamLength, count);
            Buffer.BlockCopy(dataBuffer, position, buffer, offset, bytesRead);
            position += bytesRead;
            return bytesRead;
        }

        /// <summary>
        ///     Writes a block of bytes to this stream using data from a buffer.
        /// </summary>
        /// <param name="buffer">
        ///     The buffer to write data from.
        /// </param>
        /// <param name="offset">
        ///     The byte offset in buffer at which to begin reading.
        /// </param>
        /// <param name="count">    
        ///     The maximum number of bytes to write. 
        /// </param>
        public override void Write(byte[] buffer, int offset, int count)
        {
            ThrowIfDisposed();
            vcxwq.tsqes(buffer, offset, count);
            // The new position is the end of this write and sets the capacity that is needed. For
            // example, position 250 plus count 20 needs 270 bytes, which grows the buffer to 512.
            var newPosition = position + count;  // requires new length of the stream
            ensureCapacity(newPosition);
            Buffer.BlockCopy(buffer, offset, dataBuffer, position, count);
            position = newPosition;
            // Length only grows here; overwriting bytes inside the stream leaves it unchanged.
            if (length < newPosition)
            {
                length = newPosition;
            }
        }

        /// <summary>
        ///     Gets  a copy of bytes that actually hold values of the stream.          
        /// </summary>
        /// <returns>  
        ///     A copy of  bytes  that actually  hold  values  of the  stream, or 
        ///     a 0-length array, if the stream is empty.
        /// </returns>
        /// <remarks>
        ///     The <see cref="PooledBufferMemoryStream.Length"/> property can be used to obtain info 
        ///     about number of valid bytes.
        /// </remarks>
        /// <seealso cref="GetBuffer()"/>
        public virtual byte[] xwfys()
        {
            // The valid prefix of the buffer is copied, so the result stays valid after the pooled
            // buffer is returned or reused.
            return (dataBuffer != null) ? supcr.wckdr(dataBuffer, 0, (int)length).tqjbi() : new byte[0];
        }

        /// <summary>
        ///     Writes the stream to another stream.
        /// </summary>
        /// <param name="stream">The stream into which to write this stream's content.</param>
        public void wxrfq(Stream stream)
        {
            this.ThrowIfDisposed();
            // Writes from offset 0 through Length, regardless of the current position, and does
            // not move the position.
            stream.Write(dataBuffer ?? new byte[0], 0, (int)length);
        }

        /// <summary>
        ///     Gets a byte at given index (i.e. offset from the beginning of the stream).
        /// </summary>
        /// <param name="index">Offset from the beginning of the stream.</param>
        /// <returns>The byte at the given index; an exception is thrown if the index is outside of the stream.</returns>
        public virtual byte wcfgd(long index)
        {
            this.ThrowIfDisposed();
            // The upper bound is Length and not the buffer size, so bytes beyond Length are
            // unreachable even though the buffer holds them.
            if (index < 0 || index > length - 1)
            {
                throw zjdis.cpbwk("index", index, "Argument is out of range of valid values.");
            }
            return dataBuffer[index];
        }

        /// <summary>
        ///     Clears the stream so that it is empty again.
        /// </summary>
        public void Reset()
        {
            // The buffer is zeroed and returned to the pool, and the next write leases a fresh
            // one. Reset does not check whether the stream has been disposed.
            clearBuffer();
            length = 0;
            position = 0;
        }

        /// <summary>
        ///     Releases the resources used by the current instance of the <see cref="PooledBufferMemoryStream"/> class.
        /// </summary>
        /// <param name="disposing"> 
        ///     <code>True</code> to release both managed and unmanaged resources;
        ///     <code>False</code> to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Both the disposing flag and the disposed flag are checked, so the buffer goes back
            // to the pool only once even if Dispose is called more than once.
            if (disposing && !disposed)
            {   //clear buffer
                clearBuffer();
                disposed = true;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///     Raises an <see cref="ObjectDisposedException"/> exception if  this stream  has been disposed of.
        /// </summary>
        protected virtual void ThrowIfDisposed()
        {
            if (disposed)
            {
                throw new ObjectDisposedException("PooledBufferMemoryStream");
            }
        }

        /// <summary>
        ///     Ensures capacity of the stream's internal buffer. 
        /// </summary>
        /// <param name="value">Desiedr capacity.</param>
        private void ensureCapacity(long value)
        {
            // An existing buffer that is already large enough is kept as it is; buffers are never
            // shrunk here.
            if (dataBuffer != null && dataBuffer.Length >= value)
            {
                return;
            }
            int effectiveCapacity = GetMinCapacity(value);
            byte[] newBuffer = pool.iqays(effectiveCapacity);
            if (dataBuffer != null)
            {   //copy data
                // The whole old array is copied, not just Length bytes, so bytes beyond Length
                // that an earlier SetLength left in place survive the growth.
                Buffer.BlockCopy(dataBuffer, 0, newBuffer, 0, dataBuffer.Length);
                //return current buffer
                clearBuffer();
            }
            dataBuffer = newBuffer;
        }

        /// <summary>
        /// Gets the minimal capacity/buffer size given the desired length.
        /// </summary>
        /// <param name="length">Desired length.</param>
        /// <returns>Minimal possible length.</returns>
        private int GetMinCapacity(long length)
        {
            // Small requests get the minimum size, so early small writes do not regrow the buffer
            // each time.
            if (length <= minBufferSize)
            {
                return minBufferSize;
            }
            // Larger requests are rounded up to the next power of two. For example, 300 gives 512
            // and 1024 stays 1024. Math.Log is floating point, so exact powers of two depend on
            // how it rounds.
            return (int)Math.Pow(2, Math.Ceiling(Math.Log(length, 2)));
        }

        /// <summary>
        ///     Returns the current array buffer to the pool.
        ///     When this method returns, the buffer is set 
        ///     to <code>null</code> and the array is zeored out (filled with bytes of value 0).
        /// </summary>
        private void clearBuffer()
        {
            // A null check makes this method safe to call again after Reset or Dispose.
            if (dataBuffer != null)
            {
                // The array is zeroed before it goes back to the pool, so the next borrower cannot
                // see this stream's data.
                Array.Clear(dataBuffer, 0, dataBuffer.Length);
                pool.vurjf(dataBuffer);
                this.dataBuffer = null;
            }
        }
    }
}
