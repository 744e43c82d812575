using System;
using System.Threading;

namespace Rebex.Net.Servers.Core
{
	/// <summary>
	/// Asynchronous I/O helper class.
	/// </summary>
	internal class ChannelReadResult : IAsyncResult
	{
		// thread synchronization
		private readonly object dataLock;
		/// <summary>
		/// Signalled when a delivery fills the read in progress and reset when a new read begins.
		/// </summary>
		private readonly ManualResetEvent readWaitHandle;

		// buffer comming from Read(byte[],int,int) calls
		private byte[] bufferPublic;
		private int offsetPublic;
		private int countPublic;

		// data received in the internal buffer
		private int countInternal;

		// asynchronous callback & state
		private object state;
		private AsyncCallback callback;

		// IAsyncResult state
		private bool completed;
		private bool processed;

		public ChannelReadResult()
		{
			// Starts as completed so that the first BeginReceive is allowed.
			completed = true;

			dataLock = new object();
			readWaitHandle = new ManualResetEvent(false);
		}

		/// <summary>
		/// Starts a new read operation into the specified buffer.
		/// </summary>
		public void BeginReceive(byte[] buffer, int offset, int count, AsyncCallback cb, object st)
		{
			lock (dataLock)
			{
				if (!completed)
					throw new InvalidOperationException("Another read operation is pending.");

				readWaitHandle.Reset();
				completed = false;
				bufferPublic = buffer;
				offsetPublic = offset;
				countPublic = count;
				countInternal = 0;
				callback = cb;
				state = st;
				// Allows exactly one Deliver for this read.
				processed = true;
			}
		}

		/// <summary>
		/// Called by a client (protocol code) to indicate it delivered more
		/// data. Returns the total number of bytes consumed (if less than count,
		/// the rest should be resent).
		/// 
		/// Note that the consumer may access <paramref name="buffer"/>
		/// only during the execution of this method.
		/// </summary>
		public int Deliver(byte[] buffer, int offset, int count)
		{
			int l;

			lock (dataLock)
			{
				// When no read is open, or the current read has already been filled, nothing is
				// consumed and 0 is returned.
				if (!processed)
					return 0;
				processed = false;
			}

			// Any bytes beyond the caller's count are left to the sender; for example, 10 bytes
			// into a 4-byte read returns 4.
			l = Math.Min(countPublic, count);
			Array.Copy(buffer, offset, bufferPublic, offsetPublic, l);
			offsetPublic += l;
			countPublic -= l;
			countInternal += l;

			readWaitHandle.Set();

			// The callback runs on the delivering thread.
			if (callback != null)
				callback(this);

			return l;
		}

		/// <summary>
		/// Waits for the read operation and returns the number of consumed bytes.
		/// </summary>
		public int EndReceive()
		{
			// EndReceive called twice for the same read throws an exception.
			if (completed)
				throw new InvalidOperationException("EndReceive already called.");

			readWaitHandle.WaitOne();
			completed = true;
			return countInternal;
		}

		object IAsyncResult.AsyncState
		{
			get { return state; }
		}

		WaitHandle IAsyncResult.AsyncWaitHandle
		{
			get { return readWaitHandle; }
		}

		bool IAsyncResult.CompletedSynchronously
		{
			get { return false; }
		}

		bool IAsyncResult.IsCompleted
		{
			get { return !processed; }
		}
	}
}
