/*
 * Copies bytes both ways between a local TCP socket and an SSH channel, and also offers a
 * task-based wrapper for a channel used as a SOCKS5 tunnel. In SshTunnelChannel, socket data flows
 * through a BeginReceive loop into channel.Send. Channel data flows into channelBuffer and out
 * through BeginSend, one pass at a time, guarded by the sending flag under syncRoot. A run of
 * synchronous completions is broken after MaxNestedOperations by handing the next step to
 * gjlbr.cwbba. Any failure ends with Close, which closes the socket and then the channel.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net;

namespace xaaom
{
	internal class SshTunnelChannel : ITunnelChannel
	{
		/// <summary>
		/// Cap on consecutive synchronously completed socket operations. After it, the next step is
		/// queued instead of recursing. Sends switch on the 101st completion (count &gt; 100);
		/// receives switch at the 100th (count &gt;= 100).
		/// </summary>
		private const int MaxNestedOperations = 100;

		private readonly WaitCallback receiveCallback;

		private readonly WaitCallback sendCallback;

		private int nestedReceiveCount;

		private int nestedSendCount;

		private readonly int channelId;

		private readonly Ssh ssh;

		private readonly Socket socket;

		private readonly SshChannel channel;

		private readonly SshTunnel tunnel;

		/// <summary>
		/// Holds one socket read, up to 16384 bytes, until all of it has been passed to
		/// channel.Send.
		/// </summary>
		private readonly byte[] socketBuffer;

		/// <summary>
		/// Channel data waiting for the socket. The unsent part lies between sendOffset and
		/// dataEnd.
		/// </summary>
		private readonly byte[] channelBuffer;

		private readonly object syncRoot;

		private int sendOffset;

		private int dataEnd;

		/// <summary>
		/// True while a ProxyChannelToSocket pass or its BeginSend is in progress. A second caller
		/// seeing it true returns at once, so only one send runs at a time.
		/// </summary>
		private bool sending;

		private bool channelClosed;

		public int ChannelId => channelId;

		/// <summary>
		/// Starts the socket read loop first. It then runs one proxy pass so that channel data
		/// already waiting is forwarded without waiting for an event.
		/// </summary>
		public SshTunnelChannel(Ssh ssh, Socket socket, SshChannel channel, SshTunnel tunnel)
		{
			channelId = channel.betaf;
			this.ssh = ssh;
			this.socket = socket;
			this.channel = channel;
			this.tunnel = tunnel;
			syncRoot = new object();
			channelBuffer = new byte[16384];
			socketBuffer = new byte[16384];
			// With AllStreams, incoming channel data is announced through ExtendedDataReceived.
			// The handler acts only on type code 0.
			this.channel.ExtendedDataMode = SshChannelExtendedDataMode.AllStreams;
			this.channel.ExtendedDataReceived += OnExtendedDataReceived;
			nestedReceiveCount = 0;
			nestedSendCount = 0;
			sendCallback = ContinueSending;
			receiveCallback = ContinueReceiving;
			this.socket.BeginReceive(socketBuffer, 0, socketBuffer.Length, SocketFlags.None, OnSocketReceived, null);
			ProxyChannelToSocket();
		}

		private void ReportError(string message, Exception error)
		{
			ssh.vggsq(LogLevel.Error, "SSH", "{0}: {1}", new object[2] { message, error });
			tunnel.xyyod(error);
		}

		private void OnExtendedDataReceived(object sender, SshExtendedDataReceivedEventArgs e)
		{
			try
			{
				if (e.TypeCode != 0)
				{
					return;
				}
				lock (syncRoot)
				{
					// A zero-length event marks the end of the channel. Setting channelClosed lets
					// the next proxy pass reach the branch that shuts down the socket.
					if (e.Length == 0)
					{
						ssh.orcwh(LogLevel.Info, "SSH", "Tunnel's SSH channel has been closed.");
						if (channel.State == SshChannelState.Closed)
						{
							ssh.vtlfp(this);
						}
						channelClosed = true;
					}
				}
				ProxyChannelToSocket();
			}
			catch (Exception ex)
			{
				try
				{
					try
					{
						if (!IsExpectedException(ex))
						{
							ReportError(qugru.pvzkw("Error while proxying data - channel ID: {0}.", ChannelId), ex);
						}
					}
					catch (Exception reportError)
					{
						ssh.vggsq(LogLevel.Error, "SSH", "SshTunnelChannel-ReceivedChannelData-Exception handler-ProcessReportError exception: {0}", new object[1] { reportError });
					}
					Close();
				}
				catch (Exception closeError)
				{
					ReportError("Error while closing tunnel.", closeError);
				}
			}
		}

		/// <summary>
		/// Uses two short locked sections around unlocked I/O. The first claims the sending flag
		/// and reads the buffer window. The second stores the new window and whether a send was
		/// started. Channel.Receive runs outside the lock, and the sending flag keeps other callers
		/// out meanwhile.
		/// </summary>
		private void ProxyChannelToSocket()
		{
			try
			{
				int end = -1;
				int start = -1;
				object obj = syncRoot;
				bool lockTaken = false;
				try
				{
					Monitor.Enter(obj, ref lockTaken);
					if (sending)
					{
						return;
					}
					sending = true;
					// Leaves early when there is nothing to read or send. A closed channel still
					// passes through so that the shutdown branch below runs.
					if (channel.Available <= 0 && !channelClosed && sendOffset == dataEnd)
					{
						sending = false;
						return;
					}
					if (sendOffset == dataEnd)
					{
						// Once everything is sent, the window rewinds to the start. For example,
						// 500/500 becomes 0/0, so the next receive can fill all 16384 bytes.
						sendOffset = (dataEnd = 0);
					}
					start = sendOffset;
					end = dataEnd;
				}
				finally
				{
					if (lockTaken)
					{
						Monitor.Exit(obj);
					}
				}
				if (channel.Available > 0 || channelClosed)
				{
					// Appends after the unsent data, limited to the space left. With end 1000, at
					// most 15384 bytes are read.
					end += channel.Receive(channelBuffer, end, channelBuffer.Length - end);
				}
				bool startSend;
				if (!socket.Connected)
				{
					startSend = false;
				}
				else if (end > start)
				{
					startSend = true;
				}
				else
				{
					// Nothing to send after reading means the channel has ended with no data left.
					// The socket's send side is shut down and the socket closed.
					socket.Shutdown(SocketShutdown.Send);
					socket.Close();
					startSend = false;
				}
				obj = syncRoot;
				lockTaken = false;
				try
				{
					Monitor.Enter(obj, ref lockTaken);
					sendOffset = start;
					dataEnd = end;
					sending = startSend;
				}
				finally
				{
					if (lockTaken)
					{
						Monitor.Exit(obj);
					}
				}
				if (startSend)
				{
					// OnSocketSent advances sendOffset and calls this method again. That repeats
					// until the buffer is drained.
					socket.BeginSend(channelBuffer, start, end - start, SocketFlags.None, OnSocketSent, null);
				}
			}
			catch (Exception ex)
			{
				ssh.vggsq(LogLevel.Error, "SSH", "Error while proxying data from channel to socket: {0}", new object[1] { ex });
				object obj = syncRoot;
				bool lockTaken2 = false;
				try
				{
					Monitor.Enter(obj, ref lockTaken2);
					sending = false;
				}
				finally
				{
					if (lockTaken2)
					{
						Monitor.Exit(obj);
					}
				}
				Close();
			}
		}

		private void OnSocketSent(IAsyncResult result)
		{
			try
			{
				object obj = syncRoot;
				bool lockTaken = false;
				bool postToThreadPool;
				try
				{
					Monitor.Enter(obj, ref lockTaken);
					// Only synchronous completions nest on the same stack, so an asynchronous one
					// resets the count.
					if (result.CompletedSynchronously)
					{
						nestedSendCount++;
					}
					else
					{
						nestedSendCount = 0;
					}
					postToThreadPool = nestedSendCount > MaxNestedOperations;
					if (postToThreadPool)
					{
						nestedSendCount = 0;
					}
				}
				finally
				{
					if (lockTaken)
					{
						Monitor.Exit(obj);
					}
				}
				if (socket.Connected)
				{
					// EndSend may report fewer bytes than requested. The remainder stays between
					// sendOffset and dataEnd for the next pass.
					sendOffset += socket.EndSend(result);
				}
				else
				{
					try
					{
						socket.EndSend(result);
					}
					catch
					{
					}
				}
				obj = syncRoot;
				lockTaken = false;
				try
				{
					Monitor.Enter(obj, ref lockTaken);
					// Must be cleared before calling ProxyChannelToSocket, or that call would see
					// sending set and return without sending.
					sending = false;
				}
				finally
				{
					if (lockTaken)
					{
						Monitor.Exit(obj);
					}
				}
				if (!socket.Connected)
				{
					return;
				}
				if (!postToThreadPool)
				{
					ProxyChannelToSocket();
					return;
				}
				ssh.orcwh(LogLevel.Info, "SSH", "Max limit of nested send operations has been reached. The next send operation will be posted to the ThreadPool.");
				// A false return becomes an SshException. The catch below then reports it and
				// closes the tunnel.
				if (!gjlbr.cwbba(sendCallback, null))
				{
					throw new SshException("SshTunnelChannel-SentChannelData-SendCallback-QueueWorkItem failed.");
				}
			}
			catch (Exception ex)
			{
				try
				{
					if (!IsExpectedException(ex))
					{
						ReportError(qugru.pvzkw("Error while proxying data - channel ID: {0}.", ChannelId), ex);
					}
				}
				catch (Exception reportError)
				{
					ssh.vggsq(LogLevel.Error, "SSH", "Error while reporting exception: {0}", new object[1] { reportError });
				}
				Close();
				object obj = syncRoot;
				bool lockTaken2 = false;
				try
				{
					Monitor.Enter(obj, ref lockTaken2);
					sending = false;
				}
				finally
				{
					if (lockTaken2)
					{
						Monitor.Exit(obj);
					}
				}
			}
		}

		/// <summary>
		/// Forwards each socket read fully to the channel, then starts the next read. It starts it
		/// directly, or through gjlbr.cwbba after too many synchronous completions. A disposed
		/// socket counts as a zero-byte read.
		/// </summary>
		private void OnSocketReceived(IAsyncResult result)
		{
			try
			{
				int received;
				try
				{
					if (result.CompletedSynchronously)
					{
						nestedReceiveCount++;
					}
					else
					{
						nestedReceiveCount = 0;
					}
					if (socket.Connected)
					{
						received = socket.EndReceive(result);
					}
					else
					{
						received = 0;
						try
						{
							socket.EndReceive(result);
						}
						catch
						{
						}
					}
				}
				catch (ObjectDisposedException)
				{
					received = 0;
				}
				// A zero-byte read means the peer has stopped sending. The channel is shut down
				// and the socket closed, but the channel-to-socket side is not stopped here.
				if (received == 0)
				{
					ssh.orcwh(LogLevel.Info, "SSH", "Socket receive operation on tunnel returned 0 bytes.");
					channel.Shutdown();
					CloseSocket();
					return;
				}
				int offset = 0;
				// channel.Send can accept fewer bytes than offered. The loop repeats on the rest,
				// checking before each call that the channel can still be used.
				while (received > 0)
				{
					if (!IsChannelUsable())
					{
						Close();
						return;
					}
					int sent = channel.Send(socketBuffer, offset, received);
					offset += sent;
					received -= sent;
				}
				try
				{
					if (socket.Connected)
					{
						if (nestedReceiveCount < MaxNestedOperations)
						{
							socket.BeginReceive(socketBuffer, 0, socketBuffer.Length, SocketFlags.None, OnSocketReceived, null);
						}
						else
						{
							ssh.orcwh(LogLevel.Info, "SSH", "Max limit of nested receive operations has been reached. The next receive operation will be posted to the ThreadPool.");
							nestedReceiveCount = 0;
							if (!gjlbr.cwbba(receiveCallback, null))
							{
								throw new SshException("SshTunnelChannel-ReceivedSocketData-ReceiveCallback-QueueWorkItem failed.");
							}
						}
						return;
					}
				}
				catch (Exception ex)
				{
					ssh.vggsq(LogLevel.Error, "SSH", "Error while receiving tunnel data from socket: {0}", new object[1] { ex });
				}
				// Reached when the socket is no longer connected or starting the next read threw.
				Close();
			}
			catch (Exception ex2)
			{
				try
				{
					if (!IsExpectedException(ex2))
					{
						ReportError(qugru.pvzkw("Error while proxying data - channel ID: {0}.", ChannelId), ex2);
					}
				}
				catch (Exception reportError)
				{
					ssh.vggsq(LogLevel.Error, "SSH", "Error while reporting exception: {0}", new object[1] { reportError });
				}
				Close();
			}
		}

		private bool IsChannelUsable()
		{
			// Usable only if no end or close has been seen, the channel state is Open and
			// ssh.hxeky is true.
			if (!channelClosed && channel.State == SshChannelState.Open)
			{
				return ssh.hxeky;
			}
			return false;
		}

		private bool IsExpectedException(Exception exception)
		{
			// Exceptions classed as expected are not reported, though the caller still closes.
			// This covers SshExceptions once the channel is unusable, ObjectDisposedException and
			// SocketException code 10053.
			bool flag = (exception is SshException && !IsChannelUsable()) || exception is ObjectDisposedException;
			if (!flag && exception is SocketException ex && ex.ErrorCode == 10053)
			{
				flag = true;
			}
			return flag;
		}

		public void CloseSocket()
		{
			try
			{
				socket.Close();
			}
			catch (Exception ex)
			{
				ssh.vggsq(LogLevel.Error, "SSH", "Error while closing tunnel's socket: {0}", new object[1] { ex });
			}
		}

		public void CloseChannel()
		{
			try
			{
				ssh.orcwh(LogLevel.Info, "SSH", "Closing tunnel's SSH channel.");
				try
				{
					channel.SendEof();
				}
				catch (Exception ex)
				{
					ssh.vggsq(LogLevel.Error, "SSH", "Error while sending EOF: {0}", new object[1] { ex });
				}
				channel.Shutdown();
			}
			catch (Exception ex2)
			{
				ssh.vggsq(LogLevel.Error, "SSH", "Error while closing tunnel's SSH channel: {0}", new object[1] { ex2 });
			}
			finally
			{
				// Runs in finally, so the channel counts as closed even if EOF or shutdown threw.
				channelClosed = true;
			}
		}

		public void Close()
		{
			// The socket goes first, then the channel. Each step catches its own errors, so the
			// channel is closed even if closing the socket fails.
			CloseSocket();
			CloseChannel();
		}

		[wqjki(2)]
		private void ContinueSending(object state)
		{
			ProxyChannelToSocket();
		}

		[wqjki(2)]
		private void ContinueReceiving(object state)
		{
			try
			{
				socket.BeginReceive(socketBuffer, 0, socketBuffer.Length, SocketFlags.None, OnSocketReceived, null);
			}
			catch (Exception ex)
			{
				ssh.vggsq(LogLevel.Error, "SSH", "SshTunnelChannel-ReceivedSocketData-ReceiveCallback: {0}", new object[1] { ex });
				Close();
				ssh.orcwh(LogLevel.Error, "SSH", "SshTunnelChannel-ReceivedSocketData-ReceiveCallback: After Close");
			}
		}
	}
	/// <summary>
	/// Exposes an SSH channel through task-based receive, send and shutdown calls, each run through
	/// lkjse.ooqsk or lkjse.zpqvu. Disposal disposes the channel.
	/// </summary>
	internal class SshSocksTunnelChannel : wsmhh, ghmev, wvtvj, IDisposable, IAsyncDisposable, gdsmg, ITunnelChannel
	{
		private readonly Ssh ssh;

		private readonly SshChannel channel;

		private readonly int channelId;

		public int ChannelId => channelId;

		public SshSocksTunnelChannel(Ssh ssh, SshChannel channel)
		{
			this.ssh = ssh;
			this.channel = channel;
			channelId = channel.betaf;
		}

		public void Dispose()
		{
			ssh.vggsq(LogLevel.Warning, "SSH", "Closing tunnel {0} (SOCKS5).", new object[1] { channelId });
			channel.Dispose();
		}

		public async ValueTask DisposeAsync()
		{
			await lkjse.zpqvu(DisposeCore).ConfigureAwait(continueOnCapturedContext: false);
		}

		public Task<int> ReceiveAsync(ArraySegment<byte> data)
		{
			return lkjse.ooqsk(() => channel.wbqqt(data.Array, data.Offset, data.Count));
		}

		public Task<int> SendAsync(ArraySegment<byte> data)
		{
			return lkjse.ooqsk(() => channel.qjapu(data.Array, data.Offset, data.Count));
		}

		public Task ShutdownAsync()
		{
			return lkjse.zpqvu(ShutdownCore);
		}

		/// <summary>
		/// Left empty because this wrapper holds no socket of its own.
		/// </summary>
		void ITunnelChannel.CloseSocket()
		{
		}

		public void Close()
		{
			Dispose();
		}

		private void DisposeCore()
		{
			Dispose();
		}

		private void ShutdownCore()
		{
			channel.owufk();
		}
	}
	/// <summary>
	/// Common surface the tunnel code uses to identify a channel and tear it down.
	/// </summary>
	internal interface ITunnelChannel
	{
		int ChannelId { get; }

		void CloseSocket();

		void Close();
	}
}
