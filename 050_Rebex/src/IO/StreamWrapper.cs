// Written from its callers (050's WatchedStream): a stream over another one. Reads, writes and seeks go to the base
// stream; closing runs DoClose once, which closes the base stream.
using System;
using System.IO;

namespace Rebex.IO
{
	/// <summary>
	/// A stream that hands every call on to its base stream; a derived class changes what closing does.
	/// </summary>
	internal class StreamWrapper : Stream
	{
		private readonly Stream baseStream;
		private bool closed;

		public StreamWrapper(Stream baseStream)
		{
			if (baseStream == null)
				throw new ArgumentNullException("baseStream");

			this.baseStream = baseStream;
		}

		/// <summary>
		/// Gets the stream this one wraps.
		/// </summary>
		protected Stream BaseStream
		{
			get { return this.baseStream; }
		}

		public override bool CanRead
		{
			get { return this.baseStream.CanRead; }
		}

		public override bool CanSeek
		{
			get { return this.baseStream.CanSeek; }
		}

		public override bool CanWrite
		{
			get { return this.baseStream.CanWrite; }
		}

		public override long Length
		{
			get { return this.baseStream.Length; }
		}

		public override long Position
		{
			get { return this.baseStream.Position; }
			set { this.baseStream.Position = value; }
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			return this.baseStream.Read(buffer, offset, count);
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			this.baseStream.Write(buffer, offset, count);
		}

		public override void Flush()
		{
			this.baseStream.Flush();
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			return this.baseStream.Seek(offset, origin);
		}

		public override void SetLength(long value)
		{
			this.baseStream.SetLength(value);
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && !this.closed)
				{
					this.closed = true;
					DoClose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Runs once, when the stream is closed: closes the base stream.
		/// </summary>
		protected virtual void DoClose()
		{
			this.baseStream.Close();
		}
	}
}
