namespace Rebex
{
	using System;
	using System.IO;

	/// <summary>
	/// Part of an upper stream, encapsulating the one as seekable stream.
	/// </summary>
	internal class WrappedStream : StreamWrapper
	{
		private long m_startOffset;   // The offset location of stream wrapper of the main stream.
		private Int64 m_position;     // The Position of the stream.
		private Int64 m_length;       // Input Stream length

		/// <summary>
		/// Initializes a new instance of the <see cref="WrappedStream"/> class.
		/// </summary>
		/// <param name="input">Input stream.</param>
		/// <param name="length">New stream length.</param>
		/// <param name="leaveOpen">Leave the provided stream open after this stream is disposed.</param>
		public WrappedStream(Stream input, Int64 length, bool leaveOpen)
			: base(input, leaveOpen)
		{
			// The start offset is captured only for seekable input; otherwise it stays 0 and
			// positions map one to one.
			if (input.CanSeek)
				m_startOffset = input.Position;
			m_length = length;
		}

		// --------------------------------------------------------------------
		// Stream members
		// --------------------------------------------------------------------

		/// <summary>
		/// Gets or sets the position within the current stream.
		/// </summary>
		public override long Position
		{
			get { return m_position; }
			set
			{
				// The underlying stream is moved first, so if that throws the local position is
				// left unchanged.
				base.Position = this.m_startOffset + value;
				this.m_position = value;
			}
		}

		/// <summary>
		/// Gets the length in bytes of the stream.
		/// </summary>
		public override Int64 Length
		{
			get { return m_length; }
		}

		/// <summary>
		/// A position before 0 or at or past the end leaves nothing to read, so Read returns 0
		/// instead of reading outside the window.
		/// </summary>
		private long BytesLeftInStream => m_position < 0 || m_position >= m_length ? 0 : m_length - m_position;

		/// <summary>
		/// Reads a sequence of bytes from the current stream and advances the position within the stream by the number
		/// of bytes read.
		/// </summary>
		/// <param name="buffer">An array of bytes. When this method returns, the buffer contains the specified byte
		/// array with the values between offset and (offset + count - 1) replaced by the bytes read from the current
		/// source.</param>
		/// <param name="offset">The zero-based byte offset in array at which to begin storing the data read from the
		/// current stream.</param>
		/// <param name="count"><para>The maximum number of bytes to be read from the current stream.</para>
		/// <para>The buffer is meant to be at least 'count' bytes long. The caller of the function is obliged to ensure
		/// this is the case.</para>
		/// <para>The first free (writable) byte of 'buffer' is designated by the 'offset'.</para>
		/// </param>
		/// <returns>The number of bytes actually read, or 0 at EOF.</returns>
		public override int Read(byte[] buffer, int offset, int count)
		{
			long bytesLeftInStream = this.BytesLeftInStream;
			// The read is clipped to the window length, so bytes of the outer stream after this
			// part are never returned.
			if (count > bytesLeftInStream)
				count = (int)bytesLeftInStream;

			if (count == 0)
				return 0;

			int numRead = base.Read(buffer, offset, count);
			this.m_position += numRead;
			return numRead;
		}

		/// <summary>
		/// Sets the position within the current stream (to a position = startOffset + offset bytes from origin)
		/// </summary>
		/// <param name="offset">The offset.</param>
		/// <param name="origin">Where we're going to seek.</param>
		/// <returns>The new position within the window, the same as Position.</returns>
		public override Int64 Seek(Int64 offset, SeekOrigin origin)
		{
			switch (origin)
			{
				case SeekOrigin.Begin:
					// Offsets from Begin and End are relative to the window; they are turned into
					// outer stream offsets. Current needs no change because both positions move
					// together.
					offset += this.m_startOffset;
					break;
				case SeekOrigin.End:
					// Example: start offset 100, length 50, Seek(-10, End) moves the outer stream
					// to 140.
					offset += this.m_startOffset + this.m_length;
					origin = SeekOrigin.Begin;
					break;
			}

			Int64 result = base.Seek(offset, origin);
			// The outer stream position is rebased onto the window, and that position is
			// returned.
			this.m_position = result - this.m_startOffset;
			return this.m_position;
		}

		/// <summary>
		/// The 'setting length' operation is not supported. Always throws <see cref="NotSupportedException"/>.
		/// </summary>
		/// <param name="value">The desired length of the current stream in bytes.</param>
		public override void SetLength(long value)
		{
			throw new NotSupportedException();
		}
	}
}
