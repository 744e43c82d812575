using System.IO;
using System.Net.Sockets;
using System.Net.Security;

namespace qxohm
{
    /// <summary>
    /// An input stream which counts the bytes read from an underlying stream.
    /// </summary>
    internal class tzrld : jfvhr
    {
        /// <summary>
        /// Gets total number of bytes read through this stream.
        /// </summary>
        /// <value>
        /// Number of bytes read through this stream.
        /// </value>
        public long evcfj
        {
            get { return this.totalBytesRead; }
        }

        /// <summary>
        /// Gets number of bytes read in the last read operation that returned data.
        /// </summary>
        /// <value>
        /// Number of bytes read in the last read operation that returned data.
        /// </value>
        public int uyhuv
        {
            get { return this.lastBytesRead; }
        }

        /// <summary>
        /// Gets the underlying stream.
        /// </summary>
        /// <value>The underlying stream.</value>
        public Stream zbdeu
        {
            get { return base.baeop; }
        }

        /// <summary>
        /// Initializes an instance of the <see cref="tzrld"/> class and
        /// sets the specified innerstream, optionally leaving the innerstream open.
        /// </summary>
        /// <param name="inner">The inner stream.</param>
        /// <param name="leaveOpen"><b>true</b> to leave the inner stream open after
        /// the <see cref="Stream"/> object is disposed; otherwise, <b>false</b>.</param>
        public tzrld(Stream inner, bool leaveOpen) : base(inner, leaveOpen)
        {
        }

        /// <summary>
        /// Reads data from this <see cref="Stream"></see> into an array of bytes
        /// and advances the position within this stream by the number of bytes read.
        /// </summary>
        /// <param name="buffer">An array of bytes. When this method returns, the
        /// <paramref name="buffer"/> contains the specified byte array with the
        /// values between <paramref name="offset"/> and (<paramref name="offset"/> +
        /// <paramref name="count"/> - 1) replaced by the bytes read from
        /// the current source.</param>
        /// <param name="offset">The zero-based byte offset in <paramref name="buffer"/>
        /// at which to begin storing the data read from this <see cref="Stream"/>.</param>
        /// <param name="count">The maximum number of bytes to be read from the source.</param>
        /// <returns>
        /// The total number of bytes written into the provided buffer.
        /// </returns>
        public override int Read(byte[] buffer, int offset, int count)
        {
            // A read returning 0 leaves lastBytesRead alone, so it still describes the last block
            // that actually returned data.
            int bytesRead = base.Read(buffer, offset, count);
            if (bytesRead > 0)
            {
                this.lastBytesRead = bytesRead;
                this.totalBytesRead += bytesRead;
            }
            return bytesRead;
        }

        private long totalBytesRead; // = 0L
        private int lastBytesRead; // = 0
    }
}
