using System;
using System.IO;

namespace Streams
{
    /// <summary>
    /// Stream feeder with "any end-of-line" support.
    /// </summary>
    abstract internal class LineBreakingStream : System.IO.Stream
    {
        private bool _binary;

        /// <summary>
        /// Gets or sets a value indicating whether data should be treated as binary.
        /// If binary, LF-only line breaks are not converted to CRLF, otherwise they do.
        /// </summary>
        /// <value>
        /// <c>true</c> if binary; otherwise, <c>false</c>.
        /// </value>
        public bool Binary
        {
            get { return _binary; }
            set { _binary = value; }
        }

        private readonly int _maxLineLength;

        /// <summary>
        /// Gets the maximum length of the line allowed.
        /// </summary>
        /// <value>The maximum length of the line.</value>
        public int MaxLineLength
        {
            get { return _maxLineLength; }
        }

        /// <summary>
        /// Gets the processed line.
        /// </summary>
        /// <param name="buffer">The buffer.</param>
        /// <param name="offset">The offset.</param>
        /// <param name="count">The count.</param>
        /// <param name="terminated">If <c>true</c>, end-of-line was found at the end of the buffer. It is not terminated, if the buffer is only max-line-length fragment.</param>
        protected abstract void ProcessLine(byte[] buffer, int offset, int count, bool terminated);

        /// <summary>
        /// Holds the part of the current line not yet passed on, and is reused after each
        /// PackBuffer.
        /// </summary>
        private readonly MemoryStream _buffer = new MemoryStream();

        /// <summary>
        /// Appends the line.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="offset">The offset.</param>
        /// <param name="count">The count.</param>
        private void AppendLine(byte[] data, int offset, int count)
        {
            // Returning before _lastByte is updated keeps the previous last byte for the CR check
            // in Write.
            if (count == 0)
            {
                return;
            }

            while (count + _buffer.Length >= _maxLineLength)
            {
                int toCopy = _maxLineLength - (int)_buffer.Length;
                _buffer.Write(data, offset, toCopy);
                PackBuffer(false);
                offset += toCopy;
                count -= toCopy;
            }
            if (count == 0)
            {
                return;
            }
            _buffer.Write(data, offset, count);
            // _lastByte lets Write recognise a CR at the end of one call followed by an LF at the
            // start of the next.
            _lastByte = data[offset + count - 1];
        }

        private byte _lastByte;

        /// <summary>
        /// Packs the buffer.
        /// </summary>
        /// <param name="terminated">If <c>true</c>, end-of-line was found at the end of the buffer. It is not terminated, if the buffer is only max-line-length fragment.</param>
        private void PackBuffer(bool terminated)
        {
            // GetBuffer returns the internal array, which may be longer than Length and is
            // overwritten after this call, so ProcessLine must copy anything it keeps.
            ProcessLine(_buffer.GetBuffer(), 0, (int)_buffer.Length, terminated);
            _buffer.SetLength(0);
            // Reset so that a CR already passed on cannot pair with an LF in the next Write.
            _lastByte = 0;
        }

        /// <summary>
        /// Writes a sequence of bytes to the current stream and advances the current position within this stream by the number of bytes written.
        /// </summary>
        /// <param name="buffer">An array of bytes. This method copies count bytes from buffer to the current stream.</param>
        /// <param name="index">The zero-based byte offset in buffer at which to begin copying bytes to the current stream.</param>
        /// <param name="count">The number of bytes to be written to the current stream.</param>
        /// <exception cref="T:System.IO.IOException">
        /// An I/O error occurs.
        /// </exception>
        /// <exception cref="T:System.ArgumentException">
        /// <i>offset</i> and <i>count</i> describe an invalid range in <i>buffer<i>.
        /// </exception>
        public override void Write(byte[] buffer, int index, int count)
        {
            if (count <= 0)
            {
                return;
            }

            // Handles a CRLF split across two writes. The CR kept at the end of the buffer is
            // removed, the line ends as terminated, and the LF is consumed.
            if (_lastByte == '\r' && buffer[index] == '\n')
            {
                _buffer.SetLength(_buffer.Length - 1);
                PackBuffer(true);
                index++;
                count--;
            }

            int stop = index + count;
            int next = index;
            while (next < stop)
            {
                // find next CR
                int crIndex = next;
                // This loop looks for the next CR but also handles each LF it passes on the way.
                while (buffer[crIndex] != 13)
                {
                    // find next LF
                    if (buffer[crIndex] == 10)
                    {
                        // Text mode drops a bare LF and ends the line. Binary mode keeps the LF in
                        // the data and passes the line on unterminated.
                        if (!_binary)
                        {
                            AppendLine(buffer, next, crIndex - next);
                            PackBuffer(true);
                        }
                        else
                        {
                            AppendLine(buffer, next, crIndex - next + 1);
                            PackBuffer(false);
                        }
                        // set next line's beginning
                        next = crIndex + 1;
                    }
                    crIndex++;
                    // No CR was found, so the rest stays buffered and continues in the next write.
                    if (crIndex >= stop)
                    {
                        AppendLine(buffer, next, stop - next);
                        return;
                    }
                }

                crIndex++;
                // A CR as the last byte is buffered with the line so that the next write can
                // complete it as CRLF.
                if (crIndex == stop)
                {
                    AppendLine(buffer, next, stop - next);
                    return;
                }

                // CRLF ends the line, and neither byte goes into the data.
                if (buffer[crIndex] == 10)
                {
                    AppendLine(buffer, next, crIndex - next - 1);
                    PackBuffer(true);
                }
                else if ((buffer[crIndex] == 13) && !_binary)
                {
                    // In text mode the first of two CRs is dropped, and scanning resumes at the
                    // second, which may start a CRLF.
                    AppendLine(buffer, next, crIndex - next - 1);
                    next = crIndex;
                    continue;
                }
                else
                {
                    // A CR followed by any other byte is kept as data together with that byte.
                    AppendLine(buffer, next, crIndex - next + 1);
                }
                next = crIndex + 1;
            }
        }

        /// <summary>
        /// Clears all buffers for this stream and causes any buffered data to be written to the underlying device.
        /// </summary>
        /// <exception cref="T:System.IO.IOException">
        /// An I/O error occurs.
        /// </exception>
        public override void Flush()
        {
        }

        /// <summary>
        /// Closes the current stream and releases any resources (such as sockets and file handles) associated with the current stream.
        /// </summary>
        /// <exception cref="T:System.IO.IOException">
        /// An I/O error occurs.
        /// </exception>
        public override void Close()
        {
            // A lone leftover CR is dropped at close. Any other leftover data is passed on as an
            // unterminated line.
            if (_buffer.Length == 1 && _buffer.GetBuffer()[0] == '\r')
            {
                return;
            }
            if (_buffer.Length > 0)
            {
                PackBuffer(false);
            }
        }

        /// <summary>
        /// When overridden in a derived class, gets a value indicating whether the current stream supports reading.
        /// </summary>
        /// <value></value>
        /// <returns>true if the stream supports reading; otherwise, false.
        /// </returns>
        public override bool CanRead { get { return false; } }

        /// <summary>
        /// When overridden in a derived class, gets a value indicating whether the current stream supports seeking.
        /// </summary>
        /// <value></value>
        /// <returns>true if the stream supports seeking; otherwise, false.
        /// </returns>
        public override bool CanSeek { get { return false; } }

        /// <summary>
        /// When overridden in a derived class, gets a value indicating whether the current stream supports writing.
        /// </summary>
        /// <value></value>
        /// <returns>true if the stream supports writing; otherwise, false.
        /// </returns>
        public override bool CanWrite { get { return true; } }

        /// <summary>
        /// When overridden in a derived class, gets the length in bytes of the stream.
        /// </summary>
        /// <value></value>
        /// <returns>A long value representing the length of the stream in bytes.
        /// </returns>
        /// <exception cref="T:System.NotSupportedException">
        /// A class derived from Stream does not support seeking. 
        /// </exception>
        public override long Length { get { throw new NotSupportedException(); } }

        /// <summary>
        /// When overridden in a derived class, gets or sets the position within the current stream.
        /// </summary>
        /// <value></value>
        /// <returns>A long value representing the position within the current stream.
        /// </returns>
        /// <exception cref="T:System.NotSupportedException">
        /// A class derived from Stream does not support seeking. 
        /// </exception>
        public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }

        /// <summary>
        /// When overridden in a derived class, reads a sequence of bytes from the current stream and advances the position within the stream by the number of bytes read.
        /// </summary>
        /// <param name="buffer">An array of bytes. When this method returns, the buffer contains the specified byte array with the values between offset and (offset + count - 1) replaced by the bytes read from the current source.</param>
        /// <param name="offset">The zero-based byte offset in buffer at which to begin storing the data read from the current stream.</param>
        /// <param name="count">The maximum number of bytes to be read from the current stream.</param>
        /// <returns>
        /// The total number of bytes read into the buffer. This can be less than the number of bytes requested if that many bytes are not currently available, or zero (0) if the end of the stream has been reached.
        /// </returns>
        /// <exception cref="T:System.ArgumentException">
        /// The sum of offset and count is larger than the buffer length.
        /// </exception>
        /// <exception cref="T:System.ArgumentNullException">
        /// buffer is null.
        /// </exception>
        /// <exception cref="T:System.NotSupportedException">
        /// The stream does not support reading.
        /// </exception>
        /// <exception cref="T:System.ObjectDisposedException">
        /// Methods were called after the stream was closed.
        /// </exception>
        public override int Read(byte[] buffer, int offset, int count)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// When overridden in a derived class, sets the position within the current stream.
        /// </summary>
        /// <param name="offset">A byte offset relative to the origin parameter.</param>
        /// <param name="origin">A value of type <see cref="T:System.IO.SeekOrigin"></see> indicating the reference point used to obtain the new position.</param>
        /// <returns>
        /// The new position within the current stream.
        /// </returns>
        /// <exception cref="T:System.IO.IOException">
        /// An I/O error occurs.
        /// </exception>
        /// <exception cref="T:System.NotSupportedException">
        /// The stream does not support seeking, such as if the stream is constructed from a pipe or console output.
        /// </exception>
        /// <exception cref="T:System.ObjectDisposedException">
        /// Methods were called after the stream was closed.
        /// </exception>
        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// When overridden in a derived class, sets the length of the current stream.
        /// </summary>
        /// <exception cref="T:System.IO.IOException">
        /// An I/O error occurs.
        /// </exception>
        /// <exception cref="T:System.NotSupportedException">
        /// The stream does not support both writing and seeking, such as if the stream is constructed from a pipe or console output.
        /// </exception>
        /// <exception cref="T:System.ObjectDisposedException">
        /// Methods were called after the stream was closed.
        /// </exception>
        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LineBreakingStream"/> class.
        /// </summary>
        /// <param name="maxLineLength">Length of the max line (bytes, packets, 64kb ...).</param>
        public LineBreakingStream(int maxLineLength)
        {
            // The accepted range is 74 to 262144 bytes inclusive, and other values throw.
            if (maxLineLength < 74 || maxLineLength > 256 * 1024)
            {
                throw new ArgumentOutOfRangeException("maxLineLength");
            }
            _maxLineLength = maxLineLength;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LineBreakingStream"/> class.
        /// </summary>
        public LineBreakingStream() :
            this(64 * 1024)
        {
        }
    }
}
