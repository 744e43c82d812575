/*
 * A Stream that also serves as the PSI channel of an LVI transport. Data the transport sends
 * through PSI.ZC is copied directly into the single outstanding read held by an NCB. Bytes written
 * to the stream are passed to transport.SK to be split into packets. Closing through either the
 * channel or the stream marks the object closed and completes any waiting read with zero bytes.
 * Close also notifies the transport first.
 */
using System;
using System.IO;
using System.Net.Sockets;
using Rebex.Net.Protocols.Ssh;

namespace Rebex.Net.Servers.Core
{
	internal class GCB : Stream, PSI
	{
		private readonly LVI transport;

		private readonly string channelName;

		private bool closed;

		private NCB pendingRead;

		int PSI.HC => 0;

		int PSI.WC => 0;

		bool PSI.TC => closed;

		string PSI.PC => channelName;

		public override bool CanRead => true;

		public override bool CanSeek => false;

		public override bool CanWrite => true;

		public override long Length => throw new NotSupportedException();

		public override long Position
		{
			get
			{
				throw new NotSupportedException();
			}
			set
			{
				throw new NotSupportedException();
			}
		}

		public GCB(LVI transport, string channelName)
		{
			this.transport = transport;
			this.channelName = channelName ?? "";
			pendingRead = new NCB();
		}

		/// <summary>
		/// Pass data to the pending read.
		/// </summary>
		int PSI.ZC(byte[] data, int offset, int count)
		{
			if (closed)
			{
				throw new InvalidOperationException("Unable to send data over a closed channel.");
			}
			// Returns how many bytes the pending read took. With no read pending this is 0, and KB
			// keeps retrying; for example, 300 bytes offered to a 100-byte read return 100.
			return pendingRead.R(data, offset, count);
		}

		/// <summary>
		/// Flush pending write operations.
		/// </summary>
		void PSI.FC()
		{
		}

		/// <summary>
		/// Close the connection.
		/// </summary>
		void PSI.GC(int? code)
		{
			QK();
		}

		/// <summary>
		/// Close the connection.
		/// </summary>
		void PSI.NC()
		{
			QK();
		}

		public override void Close()
		{
			// Notifies the transport before closing locally. QK may run more than once, because
			// with no read pending its empty completion copies nothing.
			transport.UI();
			QK();
		}

		private void QK()
		{
			closed = true;
			// Completes a waiting read with zero bytes so that its reader sees the end of the stream.
			pendingRead.R(new byte[0], 0, 0);
			base.Close();
		}

		public override IAsyncResult BeginRead(byte[] buffer, int offset, int count, AsyncCallback callback, object state)
		{
			pendingRead.V(buffer, offset, count, callback, state);
			return pendingRead;
		}

		public override int EndRead(IAsyncResult asyncResult)
		{
			// Only the single NCB this stream owns is accepted.
			if (asyncResult != pendingRead)
			{
				throw new InvalidOperationException("Invalid asynchronous request.");
			}
			return pendingRead.UC();
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			// Blocks until the transport delivers data or the channel closes, returning 0 after a
			// close.
			IAsyncResult asyncResult = BeginRead(buffer, offset, count, null, null);
			return EndRead(pendingRead);
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			transport.SK(buffer, offset, count);
		}

		public override void Flush()
		{
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			throw new NotSupportedException();
		}

		public override void SetLength(long value)
		{
			throw new NotSupportedException();
		}
	}
}
