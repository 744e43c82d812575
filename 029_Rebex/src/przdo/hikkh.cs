/*
 * Wraps a connected Socket with blocking sends, shutdown, disposal and one asynchronous receive at
 * a time that reports through a callback. xxpwg stores the callback, points the single reused
 * SocketAsyncEventArgs at the caller's buffer and starts ReceiveAsync. The result comes back
 * through the Completed event, or on the caller's thread when the receive finishes at once or
 * fails to start. Every path ends in CompleteReceive. Calling xxpwg again before the callback runs
 * throws.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace przdo
{
	internal class hikkh
	{
		private readonly Socket socket;

		/// <summary>
		/// Created once and reused for every receive, so only one receive can use it at a time; the
		/// receiving flag enforces this.
		/// </summary>
		private readonly SocketAsyncEventArgs receiveArgs;

		private bool receiving;

		private Action<SocketException, int> receiveCallback;

		public EndPoint gcupt => this.socket.LocalEndPoint;

		public EndPoint ylmti => this.socket.RemoteEndPoint;

		public hikkh(Socket socket)
		{
			this.socket = socket;
			this.receiveArgs = new SocketAsyncEventArgs();
			// Subscribed once here, so each later ReceiveAsync that finishes asynchronously
			// reports through OnReceiveCompleted.
			this.receiveArgs.Completed += this.OnReceiveCompleted;
		}

		public void igido(byte[] buffer, int offset, int count)
		{
			this.socket.Send(buffer, offset, count, SocketFlags.None);
		}

		private void CompleteReceive(SocketException error, int bytesTransferred)
		{
			Action<SocketException, int> callback = this.receiveCallback;
			// The callback and flag are cleared before the call, so the callback may start the
			// next receive without hitting the in-progress check.
			this.receiveCallback = null;
			this.receiving = false;
			callback(error, bytesTransferred);
		}

		private void OnReceiveCompleted(object sender, SocketAsyncEventArgs e)
		{
			int bytesTransferred = this.receiveArgs.BytesTransferred;
			SocketError socketError = e.SocketError;
			// Success yields a null error; any other SocketError is wrapped with its numeric code,
			// and bytesTransferred is passed on either way.
			SocketException error = ((socketError == SocketError.Success) ? null : new SocketException((int)e.SocketError));
			this.CompleteReceive(error, bytesTransferred);
		}

		public void xxpwg(byte[] buffer, int offset, int count, Action<SocketException, int> callback)
		{
			SocketException error = null;
			bool completedSynchronously = false;
			// The lock covers only the start of the receive. An error or synchronous-completion
			// callback runs after the lock is released.
			lock (this.socket)
			{
				if (this.receiving)
				{
					throw new InvalidOperationException("Receive operation is already in progress.");
				}
				this.receiving = true;
				this.receiveCallback = callback;
				this.receiveArgs.SetBuffer(buffer, offset, count);
				try
				{
					if (!this.socket.ReceiveAsync(this.receiveArgs))
					{
						// The receive finished at once, so Completed will not fire; the callback
						// is called below, on the caller's thread.
						completedSynchronously = true;
					}
				}
				catch (ObjectDisposedException)
				{
					// A disposed socket is reported to the callback as a SocketException carrying
					// NetworkHelper.Shutdown rather than thrown to the caller.
					error = new SocketException(NetworkHelper.Shutdown);
				}
				catch (SocketException ex)
				{
					error = ex;
				}
				catch (Exception)
				{
					// Any other failure to start becomes a SocketException with code -1.
					error = new SocketException(-1);
				}
			}
			if (error != null)
			{
				// Reports the failure with zero bytes and resets the receiving flag set above.
				this.CompleteReceive(error, 0);
			}
			else if (completedSynchronously)
			{
				this.OnReceiveCompleted(this.socket, this.receiveArgs);
			}
		}

		public void nqjeg(SocketShutdown how)
		{
			this.socket.Shutdown(how);
		}

		public void sagln()
		{
			// Disposes the socket and the shared event args; no receive should be started
			// afterwards.
			this.socket.Dispose();
			this.receiveArgs.Dispose();
		}
	}
}
