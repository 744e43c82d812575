/*
 * Wraps a connected Socket so that sends block while receives run asynchronously through one
 * reused SocketAsyncEventArgs. Each receive result goes to a caller callback as a SocketException
 * (null on success) and a byte count. Receive registers the callback under a lock on the socket.
 * The result arrives either through the Completed event or directly on the calling thread, and
 * only one receive may be outstanding at a time.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace briletia
{
	internal class anncx
	{
		private readonly Socket socket;

		private readonly SocketAsyncEventArgs receiveArgs;

		private bool receiving;

		private Action<SocketException, int> receiveCallback;

		public EndPoint LocalEndPoint => socket.LocalEndPoint;

		public EndPoint RemoteEndPoint => socket.RemoteEndPoint;

		public anncx(Socket socket)
		{
			this.socket = socket;
			receiveArgs = new SocketAsyncEventArgs();
			receiveArgs.Completed += OnReceiveCompleted;
		}

		public void Send(byte[] buffer, int offset, int count)
		{
			socket.Send(buffer, offset, count, SocketFlags.None);
		}

		private void CompleteReceive(SocketException error, int bytesTransferred)
		{
			Action<SocketException, int> callback = receiveCallback;
			// The callback and the flag are cleared before the callback runs, so the callback can
			// start the next Receive without failing the already-receiving check.
			receiveCallback = null;
			receiving = false;
			callback.Invoke(error, bytesTransferred);
		}

		private void OnReceiveCompleted(object sender, SocketAsyncEventArgs e)
		{
			int bytesTransferred = receiveArgs.BytesTransferred;
			SocketException error = (e.SocketError == SocketError.Success) ? null : new SocketException((int)e.SocketError);
			CompleteReceive(error, bytesTransferred);
		}

		public void Receive(byte[] buffer, int offset, int count, Action<SocketException, int> callback)
		{
			SocketException ex = null;
			bool completedSynchronously = false;
			lock (socket)
			{
				if (receiving)
				{
					throw new InvalidOperationException(global::fb.fq(26100));
				}
				receiving = true;
				receiveCallback = callback;
				receiveArgs.SetBuffer(buffer, offset, count);
				try
				{
					// If ReceiveAsync returns false, the operation finished synchronously and
					// Completed will not fire, so completion is handled below on the calling
					// thread.
					if (!socket.ReceiveAsync(receiveArgs))
					{
						completedSynchronously = true;
					}
				}
				catch (ObjectDisposedException)
				{
					// Receive errors are passed to the callback with zero bytes instead of being
					// thrown; a disposed socket is reported as error code 10058.
					ex = new SocketException(10058);
				}
				catch (SocketException ex2)
				{
					ex = ex2;
				}
				catch (Exception)
				{
					ex = new SocketException(-1);
				}
			}
			if (ex != null)
			{
				CompleteReceive(ex, 0);
			}
			else if (completedSynchronously)
			{
				OnReceiveCompleted(socket, receiveArgs);
			}
		}

		public void Shutdown(SocketShutdown how)
		{
			socket.Shutdown(how);
		}

		public void Close()
		{
			socket.Dispose();
			receiveArgs.Dispose();
		}
	}
}
