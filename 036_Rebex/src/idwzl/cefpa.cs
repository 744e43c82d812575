using System;
using System.IO;

namespace idwzl
{
	/// <summary>
	/// Provides a stream for a portion of an underlying stream.
	/// <para>This stream should be used for reading only.</para>
	/// </summary>
	internal class cefpa : xobhd
	{
		/// <summary>
		/// Stays 0 when the base stream cannot seek. Positions are then relative to wherever the
		/// base stream happens to be.
		/// </summary>
		readonly long startPosition;
		long position;
		readonly long length;

		public cefpa(Stream hualf, long length, bool keepOpen)
			: base(hualf, keepOpen)
		{
			if (hualf.CanSeek)
				startPosition = hualf.Position;
			this.length = length;
		}

		public override long Position
		{
			get
			{
				return position;
			}
			set
			{
				// Position is relative to the window; it is mapped onto the base stream by adding
				// startPosition.
				base.Position = startPosition + value;
				position = value;
			}
		}

		public override long Length
		{
			get
			{
				return length;
			}
		}

		private long Remaining
		{
			get
			{
				// Past the end, or at a negative position, the window reads as empty rather than
				// throwing.
				if (position < 0 || position >= length)
					return 0;
				else
					return length - position;
			}
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			long available = Remaining;
			if (count > available)
				count = (int)available;

			if (count == 0)
				return 0;

			int result = base.Read(buffer, offset, count);
			position += result;
			return result;
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			switch (origin)
			{
				case SeekOrigin.Begin:
					// Begin and End are translated into base-stream offsets. Current is passed
					// through unchanged.
					offset = startPosition + offset;
					break;
				case SeekOrigin.End:
					offset = startPosition + length + offset;
					origin = SeekOrigin.Begin;
					break;
			}

			long result = base.Seek(offset, origin);
			// The base stream's absolute result is rebased onto the window, and that local
			// position is returned.
			position = result - startPosition;
			return position;
		}

		/// <summary>
		/// Sets the length of this stream. Always throws
		/// <b>NotSupportedException</b>.
		/// </summary>
		/// <param name="value">The desired length of the current stream in
		/// bytes.</param>
		/// <exception cref="T:System.NotSupportedException">
		/// The length of this stream cannot be changed.</exception>
		public override void SetLength(long value)
		{
			throw new NotSupportedException();
		}
	}
}
