/*
 * Wraps another stream, forwarding every call to it while allowing writes only if the
 * constructor's flag permits them. Closing releases the wrapped stream and drops the reference, so
 * any later access fails with ObjectDisposedException instead of reaching the underlying stream.
 * Reads, seeks and position changes work whenever the wrapper is open; Write, Flush and SetLength
 * also need the writable flag.
 */
using System;
using System.IO;

namespace Rebex
{
	/// <summary>
	/// Stream that wraps another stream and supports nullifying mechanism needed to get rid of direct stream access.
	/// </summary>
	internal class ClosingStream : Stream, IDisposable
	{

		private readonly bool _writable;
		/// <summary>
		/// Null once Close has run; CheckDisposed treats null as the closed state, so this field
		/// doubles as the disposed flag.
		/// </summary>
		private Stream _inner;


		internal ClosingStream(Stream inner, bool writable)
		{
			_inner = inner;
			_writable = writable;
		}


		#region access control

		private void CheckDisposed()
		{
			if (_inner == null)
			{
				throw new ObjectDisposedException("WrapperStream");
			}
		}

		#endregion

		#region public method overrides

		public override bool CanRead
		{
			get
			{
				CheckDisposed();
				return _inner.CanRead;
			}
		}

		public override bool CanSeek
		{
			get
			{
				CheckDisposed();
				return _inner.CanSeek;
			}
		}

		public override bool CanWrite
		{
			get
			{
				CheckDisposed();
				// A writable inner stream is still reported as not writable when this wrapper was
				// created read-only.
				if (!_writable)
					return false;
				return _inner.CanWrite;
			}
		}

		public override void Flush()
		{
			CheckDisposed();

			if (!_writable)
				throw new IOException("The stream is read-only.");

			_inner.Flush();
		}

		public override long Length
		{
			get { CheckDisposed(); return _inner.Length; }
		}

		public override long Position
		{
			get { CheckDisposed(); return _inner.Position; }
			// Setting the position is allowed even on a read-only wrapper, since it changes no
			// data.
			set { CheckDisposed(); _inner.Position = value; }
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			CheckDisposed();
			return _inner.Read(buffer, offset, count);
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			CheckDisposed();
			return _inner.Seek(offset, origin);
		}

		public override void SetLength(long value)
		{
			CheckDisposed();

			if (!_writable)
				throw new IOException("The stream is read-only.");

			_inner.SetLength(value);
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			CheckDisposed();

			if (!_writable)
				throw new IOException("The stream is read-only.");

			_inner.Write(buffer, offset, count);
		}

		public override void Close()
		{
			// Closes the inner stream only once; repeated Close calls find null and do nothing.
			if (_inner != null)
			{
				_inner.Close();
				_inner = null;
			}
		}

		#endregion
	}
}
