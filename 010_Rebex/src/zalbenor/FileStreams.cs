/*
 * Provides two in-memory stream types. PooledBufferMemoryStream keeps its bytes in one array
 * rented from an oameq<byte> pool. It grows by renting a larger array and copying into it, and it
 * clears each array before handing it back with tersv. SpillingBufferStream starts on a
 * PooledBufferMemoryStream. From inside SetLength and Write, it moves its whole content to an
 * icxfl (held as fileBuffer) once the needed length reaches 64 KiB, and back to memory once the
 * needed length falls to 32 KiB or less. Both expose the fipbr members zkbge, lbvsx, hkhvm and
 * kdrew, which the spilling stream forwards to whichever store is active.
 */
namespace zalbenor {
    using System;
    using System.IO;
    #region PooledBufferMemoryStream
    /// <summary>
    /// Readable, writable and seekable while not disposed. The array may be longer than Length;
    /// bytes between Length and the end of the array are not part of the content.
    /// </summary>
    internal class PooledBufferMemoryStream : Stream, fipbr
    {
        const int DefaultIncrementSize = 256;
        readonly oameq<byte> bufferPool;
        readonly int incrementStep;
        /// <summary>
        /// Rented array. It is null until the first growth and again after Reset or Dispose, and
        /// its size is the capacity reported by zkbge.
        /// </summary>
        byte[] data;
        /// <summary>
        /// Logical length. It is a long but is capped at int.MaxValue by SetLength, Seek and the
        /// int position.
        /// </summary>
        long dataLength;
        /// <summary>
        /// An int because arrays are indexed by int. It may point past dataLength after a Seek or a
        /// Position set.
        /// </summary>
        int position;
        bool disposed;

        public PooledBufferMemoryStream() : this(PooledBufferMemoryStream.SharedPool, DefaultIncrementSize) { }
        public PooledBufferMemoryStream(oameq<byte> pool) : this(pool, DefaultIncrementSize) { }
        public PooledBufferMemoryStream(oameq<byte> pool, int incrementSize)
        {
            // A null pool falls back to the static shared pool, so bufferPool is never null.
            bufferPool = pool ?? SharedPool;
            dataLength = 0;
            // A zero or negative step is replaced by 256. The step is also the smallest array ever
            // rented (see GetNewCapacity).
            incrementStep = incrementSize <= 0 ? DefaultIncrementSize : incrementSize;
            disposed = false;
        }

        // gets a value indicating the current length of the buffer
        public virtual long zkbge
        {
            get
            {
                ThrowIfDisposed();
                // Reports the rented array size, not Length: after writing 10 bytes this returns
                // 256 while Length is 10.
                return data != null ? data.Length : 0;
            }
        }
        public override bool CanRead { get { return !disposed; } }
        public override bool CanSeek { get { return !disposed; } }
        public override bool CanWrite { get { return !disposed; } }
        public override long Length
        {
            get
            {
                ThrowIfDisposed();
                return dataLength;
            }
        }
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
                // Setting the position past Length is allowed. Read then returns 0, and the next
                // Write extends the content to the new position plus its count.
                if (value < 0 || value > int.MaxValue)
                    throw xgpet.puqvp("value", value, "Argument is out of range of valid values.");
                position = (int)value;
            }
        }
        public override void Flush()
        {
            ThrowIfDisposed();
            // no-op
        }
        public override long Seek(long offset, SeekOrigin origin)
        {
            ThrowIfDisposed();
            // Example: with Length 100 and Position 40, Seek(-10, End) gives 90 and Seek(5,
            // Current) gives 45. An unknown origin leaves the position as it is before the range
            // check.
            long npos = position;
            switch (origin)
            {
                case SeekOrigin.Begin:
                    npos = offset;
                    break;
                case SeekOrigin.Current:
                    npos += offset;
                    break;
                case SeekOrigin.End:
                    npos = dataLength + offset;
                    break;
            }
            // Results below zero or above int.MaxValue throw and leave the position unchanged.
            if (npos < 0 || npos > int.MaxValue)
                throw xgpet.puqvp("offset", offset, "Argument is out of range of valid values.");

            position = (int)npos;
            return npos;
        }
        public override void SetLength(long value)
        {
            ThrowIfDisposed();
            if (value < 0 || value > int.MaxValue)
                throw xgpet.puqvp("value", value, "Argument is out of range of valid values.");
            // Shrinking only lowers dataLength and keeps the array; growing rents a larger array
            // through EnsureCapacity. Position is not moved, so it can end up past the new length.
            dataLength = value;
            EnsureCapacity(value);
        }
        public virtual byte[] GetBuffer()
        {
            // Returns the live array without a disposal check. Callers get the capacity-sized
            // array, where only the first Length bytes are valid. The result is null before the
            // first growth and after Reset or Dispose.
            return data;
        }
        public override int Read(byte[] buffer, int offset, int count)
        {
            ThrowIfDisposed();
            jcljo.txtmf(buffer, offset, count);
            // This also covers a position that Seek or Position moved past Length.
            if (position >= dataLength)
                return 0; // EOF

            // Copies at most the bytes left before Length: with Length 100, Position 90 and count
            // 50, 10 bytes are copied and Position becomes 100.
            int toCopy = (int)Math.Min(dataLength - position, count);
            Buffer.BlockCopy(data, position, buffer, offset, toCopy);
            position += toCopy;
            return toCopy;
        }
        public override void Write(byte[] buffer, int offset, int count)
        {
            ThrowIfDisposed();
            jcljo.txtmf(buffer, offset, count);
            // End of the written range. Writing 20 bytes at Position 250 into a 256-byte array
            // needs 270, so a 512-byte array is rented first.
            int num = position + count;
            EnsureCapacity(num);
            Buffer.BlockCopy(buffer, offset, data, position, count);
            position = num;
            // Overwriting inside the current content leaves Length as it is; only writes that
            // reach past it extend it.
            if (dataLength < num)
                dataLength = num;
        }
        public virtual byte[] lbvsx()
        {
            // Passes the array and the range 0 to Length to xyesk.efmih and returns what aivqo
            // gives. This member does not check disposal, and with no array it returns an empty
            // array.
            if (data != null)
                return xyesk.efmih(data, 0, (int)dataLength).aivqo();
            return new byte[0];
        }
        public void hkhvm(Stream target)
        {
            ThrowIfDisposed();
            // Writes only the valid Length bytes to the target; nothing is written when no array
            // is rented.
            if (data != null)
                target.Write(data, 0, (int)dataLength);
        }
        public virtual byte kdrew(long index)
        {
            ThrowIfDisposed();
            // Valid indexes run from 0 to Length-1, so on an empty stream every index throws.
            if ((index < 0) || (index > (dataLength - 1)))
                throw xgpet.puqvp("index", index, "Argument is out of range of valid values.");

            return data[index];
        }
        public void Reset()
        {
            // Releases the array and rewinds, but leaves dataLength and the disposed flag
            // unchanged, so the stream stays usable. The next growth rents a fresh array.
            ReleaseBuffer();
            position = 0;
        }
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, the array is not returned to the pool.
            if (disposing)
            {
                ReleaseBuffer();
                disposed = true;
            }
            base.Dispose(disposing);
        }
        protected virtual void ThrowIfDisposed()
        {
            if (disposed)
                throw new ObjectDisposedException("PooledBufferMemoryStream");
        }
        private void EnsureCapacity(long required)
        {
            // Current capacity is enough, so nothing is rented.
            if (data != null && data.Length >= required)
                return;
            int newCapacity = GetNewCapacity(required);
            var newBuffer = bufferPool.vudtw(newCapacity);
            if (data != null)
            {
                // Copies the whole old array, not just Length bytes, and then clears the old array
                // and returns it to the pool.
                Buffer.BlockCopy(data, 0, newBuffer, 0, data.Length);
                ReleaseBuffer();
            }
            data = newBuffer;
        }        
        private int GetNewCapacity(long required)
        {            
            // Requests up to the step get exactly the step (256 by default).
            if (required <= incrementStep)
                return incrementStep;
            // Otherwise the size is rounded up to the next power of two: 300 gives a log2 of about
            // 8.23, which rounds up to 9, so 512 is rented; a request of 512 stays 512.
            return (int)Math.Pow(2, Math.Ceiling(Math.Log(required, 2)));

        }
        private void ReleaseBuffer()
        {
            if (data != null)
            {
                // Zeroes the array before it goes back to the pool, so the next renter does not
                // receive this stream's bytes.
                Array.Clear(data, 0, data.Length);
                bufferPool.tersv(data, false);
                data = null;
            }
        }

        /// <summary>
        /// Shared by every stream created without an explicit pool.
        /// </summary>
        private static readonly oameq<byte> SharedPool = new oameq<byte>();
    }


    #endregion
    #region SpillingBufferStream

    /// <summary>
    /// Starts backed by memory. Storage changes only in PrepareForLength, which SetLength and Write
    /// call before they touch the active stream.
    /// </summary>
    internal class SpillingBufferStream : Stream, fipbr
    {        
        /// <summary>
        /// The gap between 32 KiB and 64 KiB stops a stream whose length hovers around one
        /// threshold from copying back and forth on every call.
        /// </summary>
        public const int SwitchToMemoryThreshold = 32 * 1024;
        public const int SwitchToFileThreshold   = 64 * 1024;
        public enum StorageKind               { None, Memory, File }


        /// <summary>
        /// current and currentBuffer are changed together in SwitchToMemory and SwitchToFile; one
        /// sees the active store as a Stream, the other through fipbr.
        /// </summary>
        private Stream current;
        private fipbr currentBuffer;
        /// <summary>
        /// Null while backed by memory. A new one is created on each switch to file storage and
        /// disposed on the switch back.
        /// </summary>
        private icxfl fileBuffer;
        /// <summary>
        /// Kept for the whole lifetime of the stream and reused after a round trip through file
        /// storage.
        /// </summary>
        private readonly PooledBufferMemoryStream memoryBuffer;
        private StorageKind storage;
        private bool disposed;

        public SpillingBufferStream()
        {            
            this.currentBuffer = this.memoryBuffer = new PooledBufferMemoryStream();            
            this.current = this.memoryBuffer;
            this.fileBuffer = null;
            this.storage = StorageKind.Memory;
            this.disposed = false;
        }


        public override bool CanRead { get { return current.CanRead; } }
        public override bool CanSeek { get { return current.CanSeek; } }
        public override bool CanWrite { get { return current.CanWrite; } }
        public override long Length { get { return current.Length; } }
        public override long Position   { get { return current.Position; } set { current.Position = value; } }



        public virtual long zkbge { get { return currentBuffer.zkbge; } }
        public StorageKind Storage { get { return storage; } }
        public Stream InnerStream { get { return current; } }


        public override void Flush()                                                { current.Flush(); }
        public override long Seek(long offset, SeekOrigin origin)                   { return current.Seek(offset, origin); }
        /// <summary>
        /// Storage is switched first, so the length is set on the store that will hold the content.
        /// </summary>
        public override void SetLength(long value)                                  { PrepareForLength(value); current.SetLength(value); }
        public override int Read(byte[] buffer, int offset, int count)              { return current.Read(buffer, offset, count); }
        /// <summary>
        /// Length needed after the write. With Length and Position at 60 KiB and 8 KiB to write,
        /// this gives 68 KiB, which reaches 64 KiB, so the content moves to the file store before
        /// the write. Overwriting inside the content keeps the current Length.
        /// </summary>
        public override void Write(byte[] buffer, int offset, int count)            { PrepareForLength(Math.Max(Length, Position + count)); current.Write(buffer, offset, count); }
        /// <summary>
        /// These members go to the active store, so their results depend on whether memory or file
        /// storage is in use.
        /// </summary>
        public virtual byte[] lbvsx()                                             { return currentBuffer.lbvsx(); }
        public void hkhvm(Stream target) { currentBuffer.hkhvm(target); }
        public virtual byte kdrew(long index) { return currentBuffer.kdrew(index); }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The memory store is disposed first and made current; the file store, if any, is
                // disposed after it.
                this.memoryBuffer.Dispose();
                this.current            = memoryBuffer;
                this.storage            = SpillingBufferStream.StorageKind.Memory;

                if (this.fileBuffer != null)
                    fileBuffer.Dispose();                            
                this.disposed           = true;
            }
            base.Dispose(disposing);
        }

        private void PrepareForLength(long requiredLength)
        {
            // After disposal no switching happens, but the length step below still runs against
            // the active stream.
            if (!disposed)
            {
                // With the checks in this order, at most one switch happens per call, because one
                // length cannot be both at least 64 KiB and at most 32 KiB.
                if (IsMemoryBacked() && requiredLength >= SwitchToFileThreshold)
                    SwitchToFile();
                // Example: a stream on the file store at 100 KiB that is set to 20 KiB is
                // truncated and copied into memory. Set to 40 KiB, it stays on the file store.
                if (IsFileBacked() && requiredLength <= SwitchToMemoryThreshold)                
                    SwitchToMemory(requiredLength);
            }
            // Only extends the stream; shrinking is left to the SetLength call on the active
            // stream.
            if (current.Length < requiredLength)
                current.SetLength(requiredLength);
        }

        private bool IsFileBacked()
        {
            return this.storage == StorageKind.File;
        }
        private bool IsMemoryBacked()
        {
            return this.storage == StorageKind.Memory;
        }
        private void SwitchToMemory(long newLength)
        {
            // Truncating before the copy means only the bytes that remain are moved into memory.
            this.fileBuffer.SetLength(newLength);
            CopyContentTo(memoryBuffer);
            this.current = this.memoryBuffer;
            this.currentBuffer = this.memoryBuffer;
            this.fileBuffer.Dispose();
            this.fileBuffer = null;
            this.storage = StorageKind.Memory;
        }
        private void SwitchToFile()
        {
            // A new icxfl is created on each switch, and the memory store is Reset only after its
            // content has been copied out.
            this.fileBuffer = new icxfl();
            CopyContentTo(fileBuffer);
            this.current = fileBuffer;
            this.currentBuffer = this.fileBuffer;
            this.storage = StorageKind.File;
            this.memoryBuffer.Reset();

        }
        private void CopyContentTo(Stream target)
        {
            // CopyTo reads from the current position, so the source is rewound first and left at
            // its end afterwards. The saved offset is then applied to the target so that reading
            // or writing continues at the same place.
            var position = this.current.Position;
            this.current.Position = 0;
            this.current.CopyTo(target);
            target.Position = position;
        }
    }
    #endregion    
}
