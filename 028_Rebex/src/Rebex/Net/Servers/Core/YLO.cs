using System;
using System.Threading;

namespace Rebex.Net.Servers.Core
{
	internal class YLO : IAsyncResult
	{
		private readonly object syncRoot;

		private readonly ManualResetEvent completedEvent;

		private byte[] buffer;

		private int offset;

		private int count;

		private int bytesRead;

		private object state;

		private AsyncCallback callback;

		private bool ended;

		private bool pending;

		public YLO()
		{
			this.ended = true;
			this.syncRoot = new object();
			this.completedEvent = new ManualResetEvent(false);
		}

		public void Q(byte[] buffer, int offset, int count, AsyncCallback callback, object state)
		{
			lock (this.syncRoot)
			{
				if (!this.ended)
				{
					throw new InvalidOperationException("Another read operation is pending.");
				}
				this.completedEvent.Reset();
				this.ended = false;
				this.buffer = buffer;
				this.offset = offset;
				this.count = count;
				this.bytesRead = 0;
				this.callback = callback;
				this.state = state;
				this.pending = true;
			}
		}

		public int I(byte[] data, int offset, int count)
		{
			lock (this.syncRoot)
			{
				// With no read armed, no bytes are taken and 0 is returned, so the sender has to
				// retry.
				if (!this.pending)
				{
					return 0;
				}
				this.pending = false;
			}
			// Only as many bytes as the read asked for are taken. A 10-byte read offered 25 bytes
			// copies 10 and returns 10, leaving 15 for the caller to resend.
			int length = Math.Min(this.count, count);
			Array.Copy(data, offset, this.buffer, this.offset, length);
			this.offset += length;
			this.count -= length;
			this.bytesRead += length;
			this.completedEvent.Set();
			if (this.callback != null)
			{
				this.callback(this);
			}
			return length;
		}

		public int DN()
		{
			if (this.ended)
			{
				throw new InvalidOperationException("EndReceive already called.");
			}
			this.completedEvent.WaitOne();
			this.ended = true;
			return this.bytesRead;
		}

		object IAsyncResult.AsyncState
		{
			get
			{
				return this.state;
			}
		}

		WaitHandle IAsyncResult.AsyncWaitHandle
		{
			get
			{
				return this.completedEvent;
			}
		}

		bool IAsyncResult.CompletedSynchronously
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Reports true once the data of the current read has arrived.
		/// </summary>
		bool IAsyncResult.IsCompleted
		{
			get
			{
				return !this.pending;
			}
		}
	}
}
