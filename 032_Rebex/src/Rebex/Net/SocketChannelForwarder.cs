/*
 * Pumps bytes both ways between a socket and an SSH channel. Socket-to-channel runs as a chain of
 * BeginReceive callbacks, and each callback pushes the whole received chunk into the channel
 * before posting the next receive. Channel-to-socket is driven by the channel's
 * ExtendedDataReceived event: ForwardChannelData reads into channelBuffer and keeps at most one
 * BeginSend outstanding, continuing from OnSocketSent. syncRoot guards the channel-side buffer
 * state shared by the event handler and the send callback. End of data on one side shuts down the
 * other side.
 */
using System;
using System.Net.Sockets;

using Rebex.Net;

namespace Rebex.Net
{
	internal class SocketChannelForwarder
	{
		private static int instanceCounter;
		private readonly int id;
		private readonly Ssh ssh;
		private readonly Socket socket;
		private readonly SshChannel channel;
		private readonly byte[] socketBuffer;
		private readonly byte[] channelBuffer;
		private readonly object syncRoot;
		/// <summary>
		/// The bytes from channelBufferOffset up to channelBufferLength have been read from the
		/// channel but not yet written to the socket.
		/// </summary>
		private int channelBufferOffset;
		private int channelBufferLength;
		/// <summary>
		/// True while a BeginSend is outstanding; ForwardChannelData returns early then, so sends
		/// never overlap on the shared buffer.
		/// </summary>
		private bool sending;
		private bool endOfData;

		public SocketChannelForwarder(Ssh ssh, Socket socket, SshChannel channel)
		{
			id = System.Threading.Interlocked.Increment(ref instanceCounter);
			this.ssh = ssh;
			this.socket = socket;
			this.channel = channel;
			syncRoot = new object();
			channelBuffer = new byte[16384];
			socketBuffer = new byte[16384];
			this.channel.ExtendedDataMode = (SshChannelExtendedDataMode)42;
			this.channel.ExtendedDataReceived += new EventHandler<SshExtendedDataReceivedEventArgs>(OnExtendedDataReceived);
			this.socket.BeginReceive(socketBuffer, 0, socketBuffer.Length, SocketFlags.None, new AsyncCallback(OnSocketReceived), null);
			lock (syncRoot)
			{
				// Forwards channel data that was already waiting when the handler was attached,
				// under the same lock the callbacks use.
				ForwardChannelData();
			}
		}

		public int Id
		{
			get
			{
				return id;
			}
		}

		private void LogError(string message, Exception error)
		{
			ssh.SM(LogLevel.Error, "SSH", "{0}: {1}", message, error);
		}

		private void OnExtendedDataReceived(object sender, SshExtendedDataReceivedEventArgs e)
		{
			// Only events with TypeCode 0 are forwarded.
			if (e.TypeCode != 0)
			{
				return;
			}
			try
			{
				lock (syncRoot)
				{
					// A zero-length event marks the end of channel data. If the channel is already
					// closed, this forwarder is also passed to ssh.YQV.
					if (e.Length == 0)
					{
						if (channel.State == SshChannelState.Closed)
						{
							ssh.YQV(this);
						}
						endOfData = true;
					}
					ForwardChannelData();
				}
			}
			catch (Exception ex)
			{
				try
				{
					if (!IsExpectedError(ex))
					{
						LogError("Error while proxying data", ex);
					}
					CloseSocket();
				}
				catch (Exception ex2)
				{
					LogError("Error while closing socket", ex2);
				}
			}
		}

		private void ForwardChannelData()
		{
			if (sending)
			{
				return;
			}
			if (channel.Available > 0 || endOfData)
			{
				// A fully sent buffer is rewound: for example, offset 100 and length 100 both
				// become 0, so the next Receive may fill all 16384 bytes.
				if (channelBufferOffset == channelBufferLength)
				{
					channelBufferOffset = (channelBufferLength = 0);
				}
				// Received bytes are appended after any unsent bytes, into the space left at the
				// end of the buffer.
				channelBufferLength += channel.Receive(channelBuffer, channelBufferLength, channelBuffer.Length - channelBufferLength);
				if (!socket.Connected)
				{
					return;
				}
				if (channelBufferLength > channelBufferOffset)
				{
					sending = true;
					socket.BeginSend(channelBuffer, channelBufferOffset, channelBufferLength - channelBufferOffset, SocketFlags.None, new AsyncCallback(OnSocketSent), null);
					return;
				}
				// Nothing left to send here means the channel has ended (endOfData with no new
				// bytes), so the socket is shut for sending and then closed.
				socket.Shutdown(SocketShutdown.Send);
				socket.Close();
			}
		}

		private void OnSocketSent(IAsyncResult result)
		{
			try
			{
				lock (syncRoot)
				{
					sending = false;
					if (!socket.Connected)
					{
						return;
					}
					// Adds the bytes the socket accepted to the offset before trying to forward
					// more.
					channelBufferOffset += socket.EndSend(result);
					ForwardChannelData();
				}
			}
			catch (Exception ex)
			{
				if (!IsExpectedError(ex))
				{
					LogError("Error while proxying data", ex);
				}
				CloseSocket();
			}
		}

		private void OnSocketReceived(IAsyncResult result)
		{
			try
			{
				int num;
				try
				{
					// A disconnected or disposed socket counts as zero bytes, which is treated as
					// end of stream.
					num = ((!socket.Connected) ? 0 : socket.EndReceive(result));
				}
				catch (ObjectDisposedException)
				{
					num = 0;
				}
				if (num == 0)
				{
					if (IsChannelOpen())
					{
						channel.Shutdown();
					}
					return;
				}
				int num2 = 0;
				// channel.Send may accept fewer bytes than offered, so the loop resends from num2
				// until the chunk is gone, and stops if the channel stops being open.
				while (num > 0)
				{
					if (!IsChannelOpen())
					{
						return;
					}
					int num3 = channel.Send(socketBuffer, num2, num);
					num2 += num3;
					num -= num3;
				}
				try
				{
					if (socket.Connected)
					{
						socket.BeginReceive(socketBuffer, 0, socketBuffer.Length, SocketFlags.None, new AsyncCallback(OnSocketReceived), null);
						return;
					}
				}
				catch
				{
				}
				// Reached when the socket is no longer connected or BeginReceive threw.
				CloseChannel();
			}
			catch (Exception ex)
			{
				if (!IsExpectedError(ex))
				{
					LogError("Error while proxying data", ex);
				}
				CloseChannel();
			}
		}

		private bool IsChannelOpen()
		{
			// The channel counts as open only before end of data, while it is Connected and while
			// ssh.ZZ is true.
			if (!endOfData)
			{
				return channel.State == SshChannelState.Connected && ssh.ZZ;
			}
			return false;
		}

		private bool IsExpectedError(Exception error)
		{
			// SshExceptions after the channel is no longer open, ObjectDisposedExceptions and
			// socket error code 10053 are not logged.
			bool flag = error is SshException && !IsChannelOpen();
			if (!flag)
			{
				flag = error is ObjectDisposedException;
			}
			if (!flag)
			{
				SocketException socketException = error as SocketException;
				if (socketException != null)
				{
					if (socketException.ErrorCode == 10053)
					{
						flag = true;
					}
				}
			}
			return flag;
		}

		/// <summary>
		/// Swallows every error, so callers inside catch blocks cannot throw again from here.
		/// </summary>
		internal void CloseSocket()
		{
			try
			{
				if (socket.Connected)
				{
					socket.Close();
				}
			}
			catch
			{
			}
		}

		internal void CloseChannel()
		{
			try
			{
				if (IsChannelOpen())
				{
					// EOF is sent before Shutdown, and only while the channel is still open;
					// errors are swallowed.
					channel.SendEof();
					channel.Shutdown();
				}
			}
			catch
			{
			}
		}
	}
}
