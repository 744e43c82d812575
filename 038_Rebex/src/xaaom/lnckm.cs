/*
 * Wraps another Stream and forwards every member to it until the wrapper is released, after which
 * each access throws ObjectDisposedException. Release happens through the lumfa and jtffq
 * overrides of elpwt, synchronously or asynchronously. Both detach the inner stream and close it
 * only when keepInnerOpen is false. zngol builds a wrapper that leaves the caller's stream open.
 */
using System;
using System.IO;
using System.Threading.Tasks;

namespace xaaom
{
	class lnckm : elpwt
	{
		/// <summary>
		/// When true, releasing the wrapper only detaches the inner stream and leaves it open for
		/// its owner.
		/// </summary>
		private readonly bool keepInnerOpen;

		/// <summary>
		/// Null once the wrapper has been released; sxuqx relies on this to detect a closed
		/// wrapper.
		/// </summary>
		private Stream inner;

		protected lnckm(Stream stream, bool keepInnerOpen)
		{
			if (stream == null)
			{
				throw new ArgumentNullException("inner");
			}
			inner = stream;
			this.keepInnerOpen = keepInnerOpen;
		}

		/// <summary>
		/// The caller keeps ownership of the given stream, because disposing the returned wrapper
		/// never closes it.
		/// </summary>
		internal static Stream zngol(Stream stream)
		{
			return new lnckm(stream, keepInnerOpen: true);
		}

		/// <summary>
		/// Checks only that the wrapper is still open and throws if it was released.
		/// </summary>
		protected void jzumv()
		{
			sxuqx();
		}

		/// <summary>
		/// Single gate for every forwarded member, so no call can reach the inner stream after
		/// release.
		/// </summary>
		protected Stream sxuqx()
		{
			Stream stream = inner;
			if (stream == null)
			{
				throw new ObjectDisposedException(null, "Cannot access a closed stream.");
			}
			return stream;
		}

		public override bool CanRead
		{
			get
			{
				return sxuqx().CanRead;
			}
		}

		public override bool CanSeek
		{
			get
			{
				return sxuqx().CanSeek;
			}
		}

		public override bool CanWrite
		{
			get
			{
				return sxuqx().CanWrite;
			}
		}

		public override void Flush()
		{
			sxuqx().Flush();
		}

		public override long Length
		{
			get
			{
				return sxuqx().Length;
			}
		}

		public override long Position
		{
			get
			{
				return sxuqx().Position;
			}
			set
			{
				sxuqx().Position = value;
			}
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			return sxuqx().Read(buffer, offset, count);
		}

		public override Task<int> ReadAsync(byte[] buffer, int offset, int count, System.Threading.CancellationToken cancellationToken)
		{
			return sxuqx().ReadAsync(buffer, offset, count, cancellationToken);
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			return sxuqx().Seek(offset, origin);
		}

		public override void SetLength(long value)
		{
			sxuqx().SetLength(value);
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			sxuqx().Write(buffer, offset, count);
		}

		public override Task WriteAsync(byte[] buffer, int offset, int count, System.Threading.CancellationToken cancellationToken)
		{
			return sxuqx().WriteAsync(buffer, offset, count, cancellationToken);
		}

		/// <summary>
		/// Clears the field before closing, so a second call finds null and returns without closing
		/// the stream again.
		/// </summary>
		protected override void lumfa()
		{
			Stream stream = inner;
			if (stream == null)
			{
				return;
			}
			inner = null;
			if (!keepInnerOpen)
			{
				stream.Close();
			}
		}

		/// <summary>
		/// Same detach-then-dispose order as lumfa, but awaits DisposeAsync; it reports true
		/// whether or not a stream was still attached.
		/// </summary>
		protected async override Task<bool> jtffq() {
			Stream stream = inner;
			if (stream != null)
			{
				inner = null;
				if (!keepInnerOpen)
				{
					await stream.DisposeAsync().ConfigureAwait(continueOnCapturedContext: false);
				}
				return true;
			}
			return true;
		}
	}
}
