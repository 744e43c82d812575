using System;
using System.IO;

namespace gxmkg
{
	/// <summary>
	/// Base of the streams that wrap another stream: every call goes on to the inner stream, the
	/// inner stream is closed with this one unless it is to be left open, and no call is taken
	/// after close.
	/// </summary>
	internal class uqtod : Stream
	{
		private Stream inner;
		private readonly bool leaveOpen;

		protected uqtod(Stream inner, bool leaveOpen)
		{
			if (inner == null)
				throw new ArgumentNullException("inner", "Stream cannot be null.");
			this.inner = inner;
			this.leaveOpen = leaveOpen;
		}

		/// <summary>
		/// Throws when the stream is already closed.
		/// </summary>
		protected void ThrowIfClosed()
		{
			if (inner == null)
				throw new ObjectDisposedException(GetType().Name, "Cannot access a closed stream.");
		}

		/// <summary>
		/// The inner stream; throws when the stream is already closed.
		/// </summary>
		protected Stream eoqot()
		{
			ThrowIfClosed();
			return inner;
		}

		/// <summary>
		/// Called once when the stream is closed: closes the inner stream unless it is left open.
		/// </summary>
		protected virtual void xodxv()
		{
			if (!leaveOpen)
				inner.Dispose();
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && inner != null)
					xodxv();
			}
			finally
			{
				inner = null;
				base.Dispose(disposing);
			}
		}

		public override bool CanRead
		{
			get { return inner != null && inner.CanRead; }
		}

		public override bool CanSeek
		{
			get { return inner != null && inner.CanSeek; }
		}

		public override bool CanWrite
		{
			get { return inner != null && inner.CanWrite; }
		}

		public override long Length
		{
			get { return eoqot().Length; }
		}

		public override long Position
		{
			get { return eoqot().Position; }
			set { eoqot().Position = value; }
		}

		public override void Flush()
		{
			eoqot().Flush();
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			return eoqot().Read(buffer, offset, count);
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			return eoqot().Seek(offset, origin);
		}

		public override void SetLength(long value)
		{
			eoqot().SetLength(value);
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			eoqot().Write(buffer, offset, count);
		}
	}
}
