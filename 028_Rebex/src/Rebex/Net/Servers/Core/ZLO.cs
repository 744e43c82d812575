/*
 * Stream that bridges an IXO transport to a reader and a writer. Bytes written to the stream go to
 * the transport's NX, and bytes the transport sends through this object's YOO LN methods complete
 * the pending read. All reads go through one shared YLO, so only one read can be outstanding, and
 * Read blocks until data or a close arrives. Closing from either the stream or the transport marks
 * the channel closed and ends a waiting read with zero bytes.
 */
using Rebex.Net.Protocols.Ssh;
using System;
using System.IO;

namespace Rebex.Net.Servers.Core
{
	internal class ZLO : Stream, YOO
	{
		private readonly IXO transport;

		private readonly string channelName;

		private bool closed;

		private YLO readResult;

		int YOO.JN
		{
			get
			{
				return 0;
			}
		}

		bool YOO.WN
		{
			get
			{
				return this.closed;
			}
		}

		string YOO.RN
		{
			get
			{
				return this.channelName;
			}
		}

		public override bool CanRead
		{
			get
			{
				return true;
			}
		}

		public override bool CanSeek
		{
			get
			{
				return false;
			}
		}

		public override bool CanWrite
		{
			get
			{
				return true;
			}
		}

		public override long Length
		{
			get
			{
				throw new NotSupportedException();
			}
		}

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

		public ZLO(IXO transport, string channelName)
		{
			this.transport = transport;
			this.channelName = ((channelName == null) ? "" : channelName);
			this.readResult = new YLO();
		}

		int YOO.LN(byte[] buffer, int offset, int count)
		{
			if (this.closed)
			{
				throw new InvalidOperationException("Unable to send data over a closed channel.");
			}
			// Returns how many bytes a waiting read took, or 0 if no read was armed; the sender
			// has to retry the rest.
			return this.readResult.I(buffer, offset, count);
		}

		int YOO.LN(int dataType, byte[] buffer, int offset, int count)
		{
			// Only data type -1 is accepted; any other type throws before the closed check.
			if (dataType != -1)
			{
				throw new InvalidOperationException("Unable to send this data type.");
			}
			if (this.closed)
			{
				throw new InvalidOperationException("Unable to send data over a closed channel.");
			}
			return this.readResult.I(buffer, offset, count);
		}

		void YOO.AN()
		{
		}

		void YOO.VN(int? exitCode)
		{
			this.MarkClosed();
		}

		void YOO.KN()
		{
			this.MarkClosed();
		}

		public override void Close()
		{
			// Closing from the stream side also shuts down the transport before a waiting read is
			// completed.
			this.transport.XX();
			this.MarkClosed();
		}

		private void MarkClosed()
		{
			this.closed = true;
			// Completes a waiting read with zero bytes so that its reader sees the end of the stream.
			this.readResult.I(new byte[0], 0, 0);
			base.Close();
		}

		public override IAsyncResult BeginRead(byte[] buffer, int offset, int count, AsyncCallback callback, object state)
		{
			this.readResult.Q(buffer, offset, count, callback, state);
			return this.readResult;
		}

		public override int EndRead(IAsyncResult asyncResult)
		{
			// Only the single shared result object is accepted.
			if (asyncResult != this.readResult)
			{
				throw new InvalidOperationException("Invalid asynchronous request.");
			}
			return this.readResult.DN();
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			IAsyncResult result = this.BeginRead(buffer, offset, count, null, null);
			return this.EndRead(this.readResult);
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			this.transport.NX(buffer, offset, count);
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
