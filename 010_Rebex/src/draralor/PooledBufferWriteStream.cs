using System;
using System.IO;

namespace draralor
{
    /// <summary>
    ///     Provides a wrapper around <see cref="MemoryStream"/> and <see cref="qvkqb"/>
    ///     to allow a memory-efficient writing of values in chunks.
    /// </summary>
    /// <remarks>
    /// This class automatically switches between a pooled memory stream and a temporary file.
    /// The choice is taken on the fly, when data is requested to be written to the stream:
    /// data less or equal  than <see cref="SwitchToMemoryLimit"/> bytes will be written into the memory stream;
    /// data larger than  <see cref="SwitchToFileLimit"/> bytes will be written into a temporary file stream.
    /// The  in-between values will be  handled by the memory stream, or temporary file  stream, 
    /// depending on the data's history: If  the stream has started  with instance of the 
    /// pooled memory stream, the selection preferres the memory stream; otherwise, the 
    /// temporary file stream is used. In this way the memory stream  will have a good chance 
    /// of handling substantial amounts of writing closer to the end of this stream. If there is 
    /// a switch (i.e. from memory stream or to it), the <see cref="PooledBufferMemoryStream"/> will be maintained 
    /// and reused.    
    /// </remarks>
    internal class PooledBufferWriteStream : Stream, igjwc
    {
        /// <summary>
        ///     The limit in bytes at or below which the temporary file stream 
        ///     is switched back to the bufferred stream.
        /// </summary>
        public const int SwitchToMemoryLimit = 0x8000;  //32kb

        /// <summary>
        ///     The limit in bytes at or above which the bufferred stream 
        ///     is switched to the temporary file stream.
        /// </summary>
        public const int SwitchToFileLimit = 0x10000;  //64kb

        /// <summary>
        ///     Underlying stream where actual writing is performed.
        ///     This is either the pooled memory stream or the temporary 
        ///     <see cref="qvkqb"/> created internally by this class.  
        /// </summary>
        private Stream currentStream;

        /// <summary>
        ///     Provides details about the current underlying stream.
        /// </summary>
        private igjwc currentSource;

        /// <summary>
        ///     The temporary <see cref="qvkqb"/> created internally when
        ///     the current length reaches <see cref="SwitchToFileLimit"/>
        /// </summary>
        private qvkqb tempFileStream;

        /// <summary>
        ///     The bufferred stream. This field contains always an instance of 
        ///     <see cref="PooledBufferMemoryStream"/>.
        /// </summary>
        private readonly PooledBufferMemoryStream memoryStream;

        /// <summary>
        ///     Indicates the kind of stream the 
        ///     field <see cref="currentStream"/> currently points to.
        /// </summary>
        private StreamKind currentKind;

        /// <summary>
        ///     Whether this stream has been disposed of.
        /// </summary>
        private bool disposed;

        /// <summary>
        ///     Initializes a new instance of the <see cref="PooledBufferWriteStream"/>.
        /// </summary>
        public PooledBufferWriteStream()
        {
            // The stream starts in memory. The same memory stream instance is kept for its whole
            // lifetime and reused after switching back from a file.
            currentSource = memoryStream = new PooledBufferMemoryStream();
            currentStream = memoryStream;
            tempFileStream = null;
            currentKind = StreamKind.Memory;
            disposed = false;
        }

        /// <summary>
        ///     Gets a value indicating whether the current stream supports reading.
        /// </summary>
        public override bool CanRead
        {
            get { return currentStream.CanRead; }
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
            get { return currentStream.CanSeek; }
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
            get { return currentStream.CanWrite; }
        }

        /// <summary>
        ///     Gets the length in bytes of the stream.
        /// </summary>
        /// <returns>
        ///     The length of the stream in bytes.
        /// </returns>
        public override long Length
        {
            get { return currentStream.Length; }
        }

        /// <summary>
        ///     Gets or sets the position within the stream.
        /// </summary>
        /// <returns>  
        ///     The current position within the stream, in bytes.
        /// </returns>
        public override long Position
        {
            get { return currentStream.Position; }
            // The position is forwarded without any switch check; crossing a threshold is handled
            // only on Write or SetLength.
            set { currentStream.Position = value; }
        }

        /// <summary>
        ///     Gets the current length of the buffer (measured in bytes) 
        ///     of the current underlying stream.        
        /// </summary>   
        public virtual long wjxoj
        {
            get { return currentSource.wjxoj; }
        }

        /// <summary>
        ///     Gets the kind of stream the 
        ///     <see cref="UnderlyingStream"/> property currently points to.
        /// </summary>
        public StreamKind CurrentStreamKind
        {
            get { return currentKind; }
        }

        /// <summary>
        ///     Gets the underlying stream.
        /// </summary>
        public Stream UnderlyingStream
        {
            get { return currentStream; }
        }

        /// <summary>
        ///     Clears all buffers for this stream and causes any buffered data to be written to the underlying device.
        /// </summary>
        public override void Flush()
        {
            currentStream.Flush();
        }

        /// <summary>
        ///     Sets the position within the current stream.
        /// </summary>
        /// <returns>
        ///     The new position within the current stream.
        /// </returns>
        public override long Seek(long offset, SeekOrigin origin)
        {
            return currentStream.Seek(offset, origin);
        }

        /// <summary>
        ///     Sets the current length of the stream.
        /// </summary>
        /// <param name="value">
        ///     The new stream length.
        /// </param>
        public override void SetLength(long value)
        {
            // PrepareLength runs first, so a switch between memory and file happens before the
            // length changes on the stream that ends up in use.
            PrepareLength(value);
            //eventually any data in the stream will be truncated
            currentStream.SetLength(value);
        }

        /// <summary>
        ///     Reads a block of bytes from the stream, and writes the data to 
        ///     a given buffer.
        /// </summary>
        /// <param name="buffer">
        ///     When this method returns, contains the specified byte array
        ///     with the values between offset and (offset + count -1) replaced 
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
            return currentStream.Read(buffer, offset, count);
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
        /// <remarks>   
        ///     This writing method switches the underlying mutable stream if 
        ///     position of the next write exceedes some particular value, 
        /// </remarks>
        public override void Write(byte[] buffer, int offset, int count)
        {
            // The target size is the end of this write or the current Length, whichever is larger.
            // The stream can therefore move to a file before data is written past 64 KB, and a
            // write near the start does not shrink it.
            PrepareLength(Math.Max(Length, Position + count));
            // Because this goes through PrepareLength, Write never shrinks the stream, so a switch
            // back to memory here only happens when the stream is already 32 KB or less.
            currentStream.Write(buffer, offset, count);
        }

        /// <summary>
        ///     Gets  a copy of bytes that actually hold values of the stream.          
        /// </summary>
        /// <returns>  
        ///     A copy of  bytes  that actually  hold  values  of the  stream, or 
        ///     a 0-length array, if the stream is empty.
        /// </returns>
        /// <remarks>
        ///     The <see cref="PooledBufferWriteStream.Length"/> property can be used to obtain info 
        ///     about number of valid bytes.
        /// </remarks>
        public virtual byte[] xwfys()
        {
            return currentSource.xwfys();
        }

        /// <summary>
        ///     Writes the stream to another stream.
        /// </summary>
        /// <param name="stream">The stream into which to write this stream's content.</param>
        public void wxrfq(Stream stream)
        {
            this.currentSource.wxrfq(stream);
        }

        /// <summary>
        ///     Gets a byte at given index (i.e. offset from the beginning of the stream).
        /// </summary>
        /// <param name="index">Offset from the beginning of the stream.</param>
        /// <returns>The byte at the given index of the current underlying stream.</returns>
        public virtual byte wcfgd(long index)
        {
            return this.currentSource.wcfgd(index);
        }

        /// <summary>
        ///     Releases the resources used by the current instance of the 
        ///     <see cref="PooledBufferWriteStream"/> class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The memory stream is always disposed, even when a file is in use, because it
                // holds a pooled buffer.
                memoryStream.Dispose();
                // currentStream is pointed back at the disposed memory stream, so later calls
                // throw ObjectDisposedException instead of touching a closed file.
                currentStream = memoryStream;
                currentKind = StreamKind.Memory;
                if (tempFileStream != null)
                {
                    tempFileStream.Dispose();
                }
                disposed = true;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///     Makes the underlying stream  ready to  accept writing of data   
        ///     with the specjified total length (in bytes).
        /// </summary>
        /// <param name="length">The total length of the stream to create (i.e. the underlying stream gets prepared for writing).</param>
        /// <remarks>
        ///     This method may switch the underlying 'mutable stream, if required the  
        ///     specified length crosses thresholds (<see cref="SwitchToMemoryLimit"/>, 
        ///     <see cref="SwitchToFileLimit"/>) .
        /// </remarks>
        private void PrepareLength(long length)
        {
            //note that  we  need to make  some actions before the stream is 
            //truncated to its full length.
            if (!disposed &&
                IsMemoryStream() &&
                length >= SwitchToFileLimit)
            {
                // A memory stream moves to a file once the requested length reaches 64 KB. For
                // example, writing 100 bytes at position 65500 reaches 65600, which triggers the
                // switch.
                SwitchToFileStream();
            }
            // The second check runs after the first, but the two ranges do not overlap, so one
            // call never switches twice. Lengths between 32 KB and 64 KB leave the current kind as
            // it is.
            if (!disposed && IsFileStream() && length <= SwitchToMemoryLimit)
            {
                // Only a length of 32 KB or less moves data back into memory; this is the
                // hysteresis described in the class remarks.
                SwitchToMemoryStream(length);
            }
            // Growing the stream here also covers SetLength. Shrinking is left to the caller's
            // SetLength, which runs afterwards.
            if (currentStream.Length < length)
            {
                currentStream.SetLength(length);
            }
        }

        /// <summary>
        ///     Determines whether the underlying stream is <see cref="qvkqb"/>.
        /// </summary>
        /// <returns><code>True</code> if the underlying stream is a <see cref="qvkqb"/>.</returns>
        private bool IsFileStream()
        {
            return (currentKind == StreamKind.File);
        }

        /// <summary>
        ///     Determines whether the underlying stream is <see cref="PooledBufferMemoryStream"/>.
        /// </summary>
        /// <returns><code>True</code> if the underlying stream is a <see cref="PooledBufferMemoryStream"/>.</returns>
        private bool IsMemoryStream()
        {
            return (currentKind == StreamKind.Memory);
        }

        /// <summary>
        /// Switches the underlying stream to <see cref="PooledBufferMemoryStream"/>.
        /// </summary>
        /// <param name="length">The total length of the stream to create (i.e. the underlying stream gets prepared for writing).</param>
        private void SwitchToMemoryStream(long length)
        {
            // The file is truncated before copying, so only the bytes kept under the new length
            // are copied into the memory stream.
            tempFileStream.SetLength(length);
            // The memory stream was reset when the switch to file happened, so the copy fills it
            // from empty, and the current position carries over.
            CopyCurrentTo(memoryStream);
            currentStream = memoryStream;
            currentSource = memoryStream;
            // The file is disposed only after its data has been copied out and the stream has been
            // switched.
            tempFileStream.Dispose();
            tempFileStream = null;
            currentKind = StreamKind.Memory;
        }

        /// <summary>
        ///     Switches the underlying stream to a temporary <see cref="qvkqb"/>.
        /// </summary>
        private void SwitchToFileStream()
        {
            tempFileStream = new qvkqb();
            // The copy must finish before Reset runs, because Reset zeroes and returns the buffer
            // that holds the data.
            CopyCurrentTo(tempFileStream);
            currentStream = tempFileStream;
            currentSource = tempFileStream;
            //reset memory stream
            memoryStream.Reset();
            currentKind = StreamKind.File;
        }

        /// <summary>
        ///     Copies content of the current  underlying stream (it reads the current  
        ///     <see cref="Stream.Length"/> from the position <code>0</code>) into another stream,
        ///     starts at the same position as the current stream.
        /// </summary>
        /// <param name="target">Target stream - copies are written into it</param>
        private void CopyCurrentTo(Stream target)
        {
            // CopyTo starts at the current position, so the position is rewound to 0 to copy
            // everything, and the caller's position is then restored on the target.
            long position = currentStream.Position;
            currentStream.Position = 0;
            currentStream.CopyTo(target);
            target.Position = position;
        }

        /// <summary>
        ///     Indicates which kind of stream the field <see cref="currentStream"/> currently points to.
        /// </summary>
        public enum StreamKind : int
        {
            /// <summary>
            /// Unused.
            /// </summary>
            None = 0,

            /// <summary>
            /// Memory stream.
            /// </summary>
            Memory = 1,

            /// <summary>
            /// File stream.
            /// </summary>
            File = 2
        }
    }
}
