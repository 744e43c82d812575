using System;
using System.Net.Sockets;
using System.Net.Security;
using System.Security.Cryptography;
using System.Threading;
using Rebex.Net.Protocols.Ssh;
using Rebex.Net.Protocols.Ssh.Packets;
using Rebex.Net.Servers.Core;

namespace Rebex.Net.Servers
{
	/// <summary>
	/// Relays bytes both ways between a TCP socket and a tunnel channel. Socket reads use the async
	/// receive loop; channel data is written to the socket synchronously.
	/// </summary>
	internal class TcpChannel : TunnelChannel
	{
		/// <summary>
		/// Upper limit on synchronously completed receives in a row before the next receive is
		/// moved to the thread pool.
		/// </summary>
		private const int MaxNestedReceiveOperation = 100;

		// PR 5058 - if nested asynchronous receive operations (sync completion) are
		// deeper than 100, we need to reschedule it to threadpool, so stack
		// doesn't overflow. this is quite rare - requires multiple small
		// synchronously completing data packets in the queue. this value should
		// be quite high to let the sync receive operation finish sending
		// all data back to the channel.

		private WaitCallback receiveLoopCallback;

		private readonly string subsystemName;
		private readonly int id;
		private readonly ILogWriter log;

		private readonly object lockObj;
		private readonly Socket tunnel;

		private ITunnelMessageContext connection;
		private byte[] receiveBuffer;

		/// <summary>
		/// Volatile because send loops read it without the lock. Once it is true it never goes back
		/// to false.
		/// </summary>
		private volatile bool Shutdown;

		/// <summary>
		/// Counts the nested socket-to-socket receive operations.
		/// </summary>
		private int nesting;

		public event EventHandler<NetworkResultEventArgs<Exception>> Finished;

		public TcpChannel(string subsystemName, Socket socket, int id, ILogWriter log)
		{
			this.subsystemName = subsystemName;
			this.id = id;
			lockObj = new object();
			tunnel = socket;
			this.log = log;
			nesting = 0;
		}

		private void LogWrite(LogLevel level, string message, params object[] args)
		{
			if (log != null && log.Level <= level)
				log.Write(level, typeof(TunnelingModule), id, "Tunnel", StringUtils.BuildString(message, args));
		}

		#region TunnelChannel Members

		int TunnelChannel.MaxPayloadSize
		{
			// The largest payload accepted per packet from the channel. It matches the size of the
			// receive buffer.
			get { return 65536; }
		}

		string TunnelChannel.SubsystemName
		{
			get { return subsystemName; }
		}

		/// <summary>
		/// The other side has closed the connection channel.
		/// </summary>
		void TunnelChannel.EofReceived()
		{
			try
			{
				// Half-close: only the send direction is shut down, so data still arriving from
				// the socket keeps flowing to the channel.
				tunnel.Shutdown(SocketShutdown.Send);
				LogWrite(LogLevel.Debug, "Tunnel closed by the other side.");
			}
			catch (Exception ex)
			{
				OnFinished(ex);
			}
		}

		void TunnelChannel.Initialize(ITunnelMessageContext connection, string request)
		{
			// Initialize may run only once. A second call throws instead of replacing the
			// connection.
			if (this.connection != null)
				throw new InvalidOperationException("Already initialized.");

			this.connection = connection;
			receiveBuffer = new byte[65536];

			LogWrite(LogLevel.Debug, "Tunnel initialized.");
		}

		/// <summary>
		/// Writes the channel data to the socket in a blocking loop, because Send may accept fewer
		/// bytes than asked. Shutdown is checked each time round so a close stops the loop early.
		/// </summary>
		void TunnelChannel.DataReceived(byte[] data, int offset, int length)
		{
			if (Shutdown)
				return;

			// A disconnected socket ends the tunnel quietly, with no error.
			if (!tunnel.Connected)
			{
				OnFinished(null);
				return;
			}

			if (length > 0)
				LogWrite(LogLevel.Debug, "Passing {0} bytes of data received via SSH channel to a socket.", length);

			try
			{
				int sent;
				while (length > 0)
				{
					if (Shutdown)
						return;
					sent = tunnel.Send(data, offset, length, SocketFlags.None);
					offset += sent;
					length -= sent;
					LogWrite(LogLevel.Verbose, "Passed {0} bytes of data received via SSH channel to a socket.", sent);
				}
			}
			catch (Exception ex)
			{
				OnFinished(ex);
			}
		}

		void TunnelChannel.ExtendedDataReceived(string dataTypeName, int offset, int length)
		{
		}

		/// <summary>
		/// The channel has been closed.
		/// </summary>
		void TunnelChannel.CloseReceived()
		{
			OnFinished(null);
		}

		#region Local methods (initiated by events)

		/// <summary>
		/// Finishes the communication, stops the receive operation.
		/// </summary>
		public void OnFinished(Exception ex)
		{
			lock (lockObj)
			{
				if (Shutdown)
					return;

				Shutdown = true;
			}

			// shutdown the socket now, so the other side knows about it
			// must be done here, since there may be no subscribers to tcpChannel.Finished ep.
			try { tunnel.Close(); }
			catch { }

			// The event is copied into a local first, so a subscriber removed at the same moment
			// cannot cause a null call.
			EventHandler<NetworkResultEventArgs<Exception>> finished;

			try
			{
				// Any failure while closing the channel is only logged, so the Finished event is
				// still raised.
				connection.CloseChannel(null);
			}
			catch (Exception xex)
			{
				LogWrite(LogLevel.Error, "Error when closing channel: {0}", xex);
			}

			// closing tunnel will raise ObjectDisposedException, report it as null,
			// which means tunnel with no errors
			if (ex is ObjectDisposedException)
			{
				ex = null;
			}

			// notify the Tunneling instance that the tunnel has been closed

			finished = Finished;
			if (finished != null)
				finished(this, new NetworkResultEventArgs<Exception>(ex));

			LogWrite(LogLevel.Debug, "Shutting down tunnel.");
		}

        #endregion

        #region Private methods

        #region Data passing

        /// <summary>
        /// Initialize must run first; otherwise there is no connection to send to and no receive
        /// buffer.
        /// </summary>
        void TunnelChannel.Start()
		{
			if (connection == null)
				throw new InvalidOperationException("Not initialized.");

			LogWrite(LogLevel.Debug, "Starting tunnel.");

			BeginReceive();
		}

		private void BeginReceive()
		{
			if (Shutdown)
				return;

			if (!tunnel.Connected)
			{
				OnFinished(null);
				return;
			}

			try
			{
				tunnel.BeginReceive(receiveBuffer, 0, receiveBuffer.Length, SocketFlags.None, ReceiveFromSocketCallback, null);
			}
			catch (Exception ex)
			{
				OnFinished(ex);
			}
		}

		/// <summary>
		/// Moves one socket read to the channel and then starts the next read. Receiving 0 bytes
		/// means the peer closed, and the tunnel ends without an error.
		/// </summary>
		private void ReceiveFromSocketCallback(IAsyncResult ar)
		{
			int received;

			try
			{
				if (ar.CompletedSynchronously)
					nesting++;
				else
					nesting = 0;

				received = tunnel.EndReceive(ar);
			}
			catch (Exception ex)
			{
				OnFinished(ex);
				return;
			}

			if (received == 0)
			{
				OnFinished(null);
				return;
			}

			LogWrite(LogLevel.Debug, "Passing {0} bytes of data received via socket to an SSH channel.", received);

			try
			{
				// The three-minute timer starts at the first send that passes 0 bytes. It is not
				// reset when a later send makes progress, so stalls add up over one buffer.
				bool timeoutStarted = false;
				int timeoutStartTickCount = 0;

				// we need a loop here, beacuse sending may passes less data then we expect
				int pos = 0;
				int sent;

				while (received > 0)
				{
					if (Shutdown)
						return;

					sent = connection.Send(receiveBuffer, pos, received);

					pos += sent;
					received -= sent;

					// A 0-byte send means the channel cannot take data right now. Sleeping 1 ms
					// avoids a tight spin while waiting.
					if (sent == 0)
					{
						if (timeoutStarted)
						{
							if (Environment.TickCount - timeoutStartTickCount > 180000) //three minutes
								throw new SshTimeoutException("Timed out while sending data.");
						}
						else
						{
							timeoutStartTickCount = Environment.TickCount;
							timeoutStarted = true;
						}

						Thread.Sleep(1);
					}
					else
					{
						LogWrite(LogLevel.Verbose, "Passed {0} bytes of data received via socket to an SSH channel.", sent);
					}
				}
			}
			catch (Exception ex)
			{
				OnFinished(ex);
				return;
			}

			// Below the limit the next receive starts on this stack. When it completes
			// synchronously the nesting goes deeper, which is why there is a cap.
			if (nesting < MaxNestedReceiveOperation)
			{
				BeginReceive();
			}
			else
			{
				// PR 5058 - If the data are getting into the application deep enough (synchronously!), the
				// stack probably fills before we catch the next packets from the channel. 
				// On the other hand, if we call the receive asynchronously (Servers.Core.RobustThreadPool.QueueUserWorkItem()), 
				// we lose the well-tuned gzip compression. Another option would be to wait for receiving 
				// until all data are sent to the socket receiver (Thread.Sleep()), 
				// but that would have very bad impact on memory requirements.
				LogWrite(LogLevel.Debug, "Max limit of nested receive operations has been reached. The next receive operation will be posted to the ThreadPool.");

				// The counter is reset so that the pooled receive starts counting from zero.
				nesting = 0;
                // The delegate is created once and reused, so a new one is not allocated on each
                // reschedule.
                receiveLoopCallback = receiveLoopCallback ?? ReceiveLoopCallback;
                RobustThreadPool.QueueUserWorkItem(receiveLoopCallback);
            }
		}

		private void ReceiveLoopCallback(object ignored)
		{
			BeginReceive();
		}

		#endregion

		#endregion

		#endregion
	}
}
