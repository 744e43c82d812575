/*
 * Adapts a data source that pushes bytes to a Begin/End receive pattern. BeginReceive registers
 * one destination buffer, DoRead copies supplied bytes into it, sets the wait handle and invokes
 * the callback, and EndReceive blocks on the handle and returns the count. Calls must follow that
 * order, and a second BeginReceive before EndReceive throws.
 */
using System;
using System.Threading;

namespace Rebex.Common
{
	internal class SynchronousIOWrapper : IAsyncResult
	{
		object _lock = new object();
		ManualResetEvent _waitHandle = new ManualResetEvent(false);
		/// <summary>
		/// Starts true so the first BeginReceive is accepted and an early EndReceive throws.
		/// </summary>
		bool _finished = true;
		bool _waitingForInput = false;

		byte[] _buffer;
		int _offset;
		int _requestedBytes;
		int _readBytes;
		object _state;
		AsyncCallback _callback;

		public SynchronousIOWrapper()
		{
			_finished = true;
		}

		public void BeginReceive(byte[] buffer, int offset, int count, AsyncCallback callback, object state)
		{
			lock (_lock)
			{
				if (!_finished)
				{
					throw new InvalidOperationException("Another read operation is pending.");
				}
				
				// Reset here so EndReceive waits for this receive's DoRead rather than an earlier
				// signal.
				_waitHandle.Reset();
				
				_finished = false;
				_buffer = buffer;
				_offset = offset;
				_requestedBytes = count;
				_readBytes = 0;
				_callback = callback;
				_state = state;
				_waitingForInput = true;
			}
		}

		public int EndReceive()
		{
			if (_finished)
			{
				throw new InvalidOperationException("EndReceive already called.");
			}

			_waitHandle.WaitOne();
			_finished = true;

			return _readBytes;
		}
		
		public int DoRead(byte[] buffer, int offset, int count)
		{
			#region lock  

			int returnedBytes;
			lock (_lock)
			{
				if (!_waitingForInput)
				{
					// With no pending receive, nothing is consumed.
					return 0;
				}

			#endregion

				// One DoRead completes the receive: 10 requested, 4 supplied copies 4 and
				// EndReceive returns 4, while surplus bytes are not taken.
				returnedBytes = Math.Min(_requestedBytes, count);
				Array.Copy(buffer, offset, _buffer, _offset, returnedBytes);
				_offset += returnedBytes;
				_requestedBytes -= returnedBytes;
				_readBytes += returnedBytes;

				_waitingForInput = false;
			}

			_waitHandle.Set();

			if (_callback != null)
			{
				_callback(this); // callback
			}
			return returnedBytes;
		}

		object IAsyncResult.AsyncState
		{
			get
			{
				return _state;
			}
		}

		WaitHandle IAsyncResult.AsyncWaitHandle
		{
			get
			{
				return _waitHandle;
			}
		}

		bool IAsyncResult.CompletedSynchronously
		{
			get
			{
				return false;
			}
		}

		bool IAsyncResult.IsCompleted
		{
			get
			{
				lock (_lock)
				{
					// Reports completion once DoRead has delivered, even before EndReceive.
					return _finished || !_waitingForInput;
				}
			}
		}
	}

}
