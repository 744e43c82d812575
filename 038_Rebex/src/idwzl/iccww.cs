// Written from its callers (ChunkedMemoryStream.CreateReadOnlyView/CreateReadWriteView, przdo.yygcf's content stream); stood nowhere.
using System;
using System.IO;

namespace idwzl
{
	/// <summary>
	/// A view of a <see cref="ChunkedMemoryStream"/> from a position with a length. It keeps its
	/// own position, so several views over one stream do not disturb each other.
	/// </summary>
	internal class iccww : Stream
	{
		/// <summary>
		/// What the view allows: tcsly reads only, ggmzu reads and writes.
		/// </summary>
		internal enum dfoxs
		{
			tcsly,
			ggmzu
		}

		private readonly ChunkedMemoryStream stream;
		private readonly long start;
		private readonly dfoxs access;
		private long length;
		private long position;

		public iccww(ChunkedMemoryStream stream, long position, long length, dfoxs access)
		{
			if (stream == null)
				throw new ArgumentNullException(nameof(stream));

			if (position < 0L)
				throw new ArgumentOutOfRangeException(nameof(position));

			if (length < 0L)
				throw new ArgumentOutOfRangeException(nameof(length));

			this.stream = stream;
			this.start = position;
			this.length = length;
			this.access = access;
		}

		public override bool CanRead
		{
			get { return true; }
		}

		public override bool CanSeek
		{
			get { return true; }
		}

		public override bool CanWrite
		{
			get { return this.access == dfoxs.ggmzu; }
		}

		public override long Length
		{
			get { return this.length; }
		}

		public override long Position
		{
			get { return this.position; }

			set
			{
				if (value < 0L)
					throw new ArgumentOutOfRangeException(nameof(value));

				this.position = value;
			}
		}

		public override void Flush()
		{
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			// The view ends at its length even where the underlying stream holds more.
			long available = this.length - this.position;
			if (available <= 0L)
				return 0;

			if (count > available)
				count = (int)available;

			this.stream.Position = this.start + this.position;
			int read = this.stream.Read(buffer, offset, count);
			this.position += read;
			return read;
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			if (!this.CanWrite)
				throw new NotSupportedException("Stream is not writable.");

			// Writing past the end of the view lengthens it (and the underlying stream with it).
			this.stream.Position = this.start + this.position;
			this.stream.Write(buffer, offset, count);
			this.position += count;
			if (this.position > this.length)
				this.length = this.position;
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			switch (origin)
			{
				case SeekOrigin.Begin:
					this.Position = offset;
					break;
				case SeekOrigin.Current:
					this.Position = this.position + offset;
					break;
				case SeekOrigin.End:
					this.Position = this.length + offset;
					break;
			}

			return this.position;
		}

		public override void SetLength(long value)
		{
			throw new NotSupportedException();
		}
	}
}
