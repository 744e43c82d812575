/*
 * Single-slot asynchronous read: V registers a buffer, R fills it from the sending side, and UC
 * waits and returns the byte count. Calls must follow V, then R, then UC, and V fails while a
 * previous read has not been ended. R completes the read after one delivery, even a partial one;
 * with no read registered, it copies nothing and returns 0.
 */
using System;
using System.Threading;

namespace Rebex.Net.Servers.Core
{
	internal class NCB : IAsyncResult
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

		private bool readPending;

		object IAsyncResult.AsyncState => state;

		WaitHandle IAsyncResult.AsyncWaitHandle => completedEvent;

		bool IAsyncResult.CompletedSynchronously => false;

		bool IAsyncResult.IsCompleted => !readPending;

		public NCB()
		{
			// Starts as ended so that the first V call is allowed.
			ended = true;
			syncRoot = new object();
			completedEvent = new ManualResetEvent(false);
		}

		/// <summary>
		/// Receive data.
		/// </summary>
		public void V(byte[] buffer, int offset, int count, AsyncCallback callback, object state)
		{
			lock (syncRoot)
			{
				if (!ended)
				{
					throw new InvalidOperationException("Another read operation is pending.");
				}
				completedEvent.Reset();
				ended = false;
				this.buffer = buffer;
				this.offset = offset;
				this.count = count;
				bytesRead = 0;
				this.callback = callback;
				this.state = state;
				readPending = true;
			}
		}

		/// <summary>
		/// Send data.
		/// </summary>
		public int R(byte[] data, int offset, int count)
		{
			lock (syncRoot)
			{
				if (!readPending)
				{
					return 0;
				}
				// Clearing readPending under the lock lets only one R call complete a read; the
				// copy then runs outside the lock.
				readPending = false;
			}
			int length = Math.Min(this.count, count);
			Array.Copy(data, offset, buffer, this.offset, length);
			this.offset += length;
			this.count -= length;
			bytesRead += length;
			completedEvent.Set();
			if (callback != null)
			{
				callback(this);
			}
			return length;
		}

		/// <summary>
		/// End receiving.
		/// </summary>
		public int UC()
		{
			if (ended)
			{
				throw new InvalidOperationException("EndReceive already called.");
			}
			// Waits for R to signal before the read is marked ended.
			completedEvent.WaitOne();
			ended = true;
			return bytesRead;
		}
	}
}
