using System;
using System.IO;
using System.IO.Compression;
namespace gxmkg
{
	/// <summary>
	/// Class allowing reading from a segment of data stored in another stream.
	/// </summary>
	/// <exclude />
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	internal class ixjun : uqtod
	{
		private Int64 segmentStart;
		private Int64 segmentPosition;
		private Int64 segmentLength;
		/// <summary>
		/// Initializes a new instance of the <see cref="ixjun"/> class.
		/// </summary>
		/// <param name="stream">The base stream.</param>
		/// <param name="length">Length of the segment of data to read.</param>
		/// <param name="leaveOpen">True to leave the base stream open on closing this stream,
		/// false otherwise.</param>
		public ixjun(System.IO.Stream stream, Int64 length, Boolean leaveOpen)
			: base(stream, leaveOpen)
		{
			// For a non-seekable base stream the start stays 0, so positions are relative to where
			// reading began.
			if (stream.CanSeek)
				this.segmentStart = stream.Position;
			this.segmentLength = length;
		}
		/// <summary>
		/// Gets or sets the position within the current stream.
		/// </summary>
		/// <exception cref="IOException">An I/O error occurs.</exception>
		/// <exception cref="NotSupportedException">The stream does not support seeking.</exception>
		/// <exception cref="ObjectDisposedException">Methods were called after the stream was closed.</exception>
		public override Int64 Position
		{
			get { return this.segmentPosition; }
			set
			{
				// The segment position is set after the base position so a failing seek leaves it
				// unchanged.
				base.Position = this.segmentStart + value;
				this.segmentPosition = value;
			}
		}
		/// <summary>
		/// Gets the length in bytes of the stream.
		/// </summary>
		public override Int64 Length { get { return this.segmentLength; } }
		/// <summary>
		/// Gets the remaining length of the segment that have not been read yet.
		/// </summary>
		private Int64 RemainingLength
		{
			get
			{
				// A position past the end or negative yields no remaining bytes, so Read then
				// returns 0 rather than reading beyond the segment.
				if (this.segmentPosition < 0 || this.segmentPosition >= this.segmentLength)
					return 0;
				return this.segmentLength - this.segmentPosition;
			}
		}
		/// <summary>
		/// Reads a sequence of bytes from the current stream and advances the position within the stream by the number of bytes read.
		/// </summary>
		/// <param name="buffer">An array of bytes. When this method returns, the buffer contains the specified byte array with the values between offset and (offset + count - 1) replaced by the bytes read from the current source.</param>
		/// <param name="offset">The zero-based byte offset in buffer at which to begin storing the data read from the current stream.</param>
		/// <param name="count">The maximum number of bytes to be read from the current stream.</param>
		/// <returns>
		/// The total number of bytes read into the buffer. This can be less than the number of bytes requested if that number of bytes are not currently available, or zero if the end of the stream has been reached.
		/// </returns>
		/// <exception cref="ArgumentNullException"><paramref name="buffer"/> is <c>null</c>.</exception>
		/// <exception cref="ArgumentException">The sum of offset and count is larger than the buffer length.</exception>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="offset"/> or <paramref name="count"/> is negative.</exception>
		/// <exception cref="IOException">An I/O error occurs.</exception>
		/// <exception cref="NotSupportedException">The stream does not support reading.</exception>
		/// <exception cref="ObjectDisposedException">Methods were called after the stream was closed.</exception>
		public override Int32 Read(byte[] buffer, Int32 offset, Int32 count)
		{
			var length = this.RemainingLength;
			// The read is clamped to the segment; with 10 bytes left, a request for 4096 reads
			// only 10.
			if (count > length)
				count = (Int32)length;
			if (count == 0)
				return 0;
			// The base read may return fewer bytes; only those actually read advance the position.
			var readed = base.Read(buffer, offset, count);
			this.segmentPosition += readed;
			return readed;
		}
		/// <summary>
		/// Sets the position within the current stream.
		/// </summary>
		/// <param name="offset">A byte offset relative to the <paramref name="origin"/> parameter.</param>
		/// <param name="origin">A value of type <see cref="System.IO.SeekOrigin"/> indicating the reference point used to obtain the new position.</param>
		/// <returns>The new position within the current stream.</returns>
		/// <exception cref="IOException">An I/O error occurs.</exception>
		/// <exception cref="NotSupportedException">The stream does not support seeking.</exception>
		/// <exception cref="ObjectDisposedException">Methods were called after the stream was closed.</exception>
		public override Int64 Seek(Int64 offset, System.IO.SeekOrigin origin)
		{
			switch (origin)
			{
				// Begin and End are translated into base-stream offsets; Current is passed through
				// unchanged because it is already relative.
				case System.IO.SeekOrigin.Begin: offset = this.segmentStart + offset; break;
				case System.IO.SeekOrigin.End:
					offset = this.segmentStart + this.segmentLength + offset;
					origin = System.IO.SeekOrigin.Begin;
					break;
			}
			var pos = base.Seek(offset, origin);
			// The base-stream position is stored and returned relative to the segment start.
			this.segmentPosition = pos - this.segmentStart;
			return this.segmentPosition;
		}
		/// <summary>
		/// Sets the length of the current stream.
		/// </summary>
		/// <param name="value">The desired length of the current stream in bytes.</param>
		/// <exception cref="IOException">An I/O error occurs.</exception>
		/// <exception cref="NotSupportedException">The stream does not support write operation
		/// or does not support seeking.</exception>
		/// <exception cref="ObjectDisposedException">Methods were called after the stream was closed.</exception>
		public override void SetLength(long value) { throw new System.NotSupportedException(); }
	}
}
