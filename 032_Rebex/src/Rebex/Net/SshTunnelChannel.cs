using System;
using System.Net.Sockets;
using System.Threading;

namespace Rebex.Net
{
	/// <summary>
	/// Encapsulates single SSH-proxied connection.
	/// </summary>
	internal class SshTunnelChannel
	{
		private static int _nextId;
		private readonly int _id;
		private readonly Ssh _ssh;
		private readonly Socket _socket;
		private readonly SshChannel _channel;
		private readonly byte[] _outgoing, _incoming;
		private readonly object _sync;
		private int _start, _end;
		private bool _sending;
		private bool _channelClosed;

		/// <summary>
		/// Initializes new <see cref="SshTunnelChannel"/> instance using the specified
		/// channel and socket.
		/// </summary>
		/// <param name="ssh">An <see cref="Ssh"/> instance providing logging services.</param>
		/// <param name="socket">A socket associated with this channel.</param>
		/// <param name="channel">A channel associated with this socket.</param>
		public SshTunnelChannel(Ssh ssh, Socket socket, SshChannel channel)
		{
			// Ids start at 1 and stay unique until the counter wraps after Int32.MaxValue
			// channels.
			_id = NextId();
			_ssh = ssh;
			_socket = socket;
			_channel = channel;
			_sync = new object();
			// _incoming holds channel-to-socket data and _outgoing holds socket-to-channel data;
			// each is 16 KB.
			_incoming = new byte[16384];
			_outgoing = new byte[16384];

			// Channel data arrives through events, so data and close are both handled in
			// ReceivedChannelData.
			_channel.ExtendedDataMode = SshChannelExtendedDataMode.RaiseEvents;
			_channel.ExtendedDataReceived += ReceivedChannelData;
			_socket.BeginReceive(_outgoing, 0, _outgoing.Length, SocketFlags.None, ReceivedSocketData, null);

			// Flushes any data already buffered on the channel before the first event comes in, unless an event
			// has started sending already.
			lock (_sync)
			{
				if (!_sending)
				{
					_sending = true;
					Send();
				}
			}
		}

		/// <summary>
		/// Gives the next tunnel ID (Socks5Tunnel takes its IDs from the same counter).
		/// </summary>
		internal static int NextId()
		{
			return Interlocked.Increment(ref _nextId);
		}

		/// <summary>
		/// Gets an ID (in range 1..Int32.MaxValue) of this channel.
		/// </summary>
		/// <value>A unique identifier for this channel within current process.</value>
		public int Id
		{
			get { return _id; }
		}

		private void ReportError(string description, System.Exception error)
		{
			_ssh.Log(LogLevel.Error, "SSH", "{0}: {1}", description, error);
		}

		private void ReceivedChannelData(object sender, SshExtendedDataReceivedEventArgs e)
		{
			try
			{
				// Only type code 0 is forwarded; other extended streams are dropped.
				if (e.TypeCode != 0)
				{
					return;
				}
				lock (_sync)
				{
					// A zero-length event signals end of stream; the channel drains and then the
					// socket shuts down.
					if (e.Length == 0)
					{
						if (_channel.State == SshChannelState.Closed)
						{
							// channel close has been acknowledged -- it can be removed now
							_ssh.RemoveTunnelChannel(this);
						}
						_channelClosed = true;
					}
					// _sending ensures only one BeginSend chain is active, so writes to the socket
					// cannot overlap or reorder.
					if (_sending)
						return;
					_sending = true;
					Send();
				}
			}
			catch (System.Exception ex)
			{
				try
				{
					bool quietFailure = Process(ex);
					if (!quietFailure)
						ReportError("Error while proxying data", ex);
					CloseSocket();
				}
				catch (System.Exception closeError)
				{
					ReportError("Error while closing socket", closeError);
				}
			}
		}

		private void Send()
		{
			if (_channel.Available > 0 || _channelClosed || _start < _end)
			{
				// Rewinds an empty buffer so the whole 16 KB can be reused. Example: start 500,
				// end 500 becomes 0, 0.
				if (_start == _end)
					_start = _end = 0;
				// A full buffer asks for zero bytes, which is also how end of stream is seen
				// below.
				if (_channel.Available > 0 || _channelClosed)
					_end += _channel.Receive(_incoming, _end, _incoming.Length - _end);
				if (_socket.Connected)
				{
					if (_end > _start)
					{
						_socket.BeginSend(_incoming, _start, _end - _start, SocketFlags.None, SentChannelData, null);
						return;
					}

					// no more data to receive from this channel
					// socket can be shutdown now
					_socket.Shutdown(SocketShutdown.Send);
					// Shutting down the send side before closing lets the peer read all data
					// before it sees end of stream.
					_socket.Close();
				}
			}

			// no more data to send
			_sending = false;
		}

		private void SentChannelData(System.IAsyncResult ar)
		{
			try
			{
				if (!_socket.Connected)
				{
					return;
				}
				lock (_sync)
				{
					// EndSend may report fewer bytes than requested; Send then resends the rest
					// from _start.
					_start += _socket.EndSend(ar);
					Send();
				}
			}
			catch (System.Exception ex)
			{
				bool quietFailure = Process(ex);
				if (!quietFailure)
					ReportError("Error while proxying data", ex);
				CloseSocket();
			}
		}

		private void ReceivedSocketData(System.IAsyncResult ar)
		{
			try
			{
				int received;
				try
				{
					if (!_socket.Connected)
						received = 0;
					else
						received = _socket.EndReceive(ar);
				}
				catch (ObjectDisposedException)
				{
						// EndReceive disposes the socket even when Connected is true (Mono on Android).
						received = 0;
				}

				// Zero bytes from the socket means the peer stopped sending, so the channel is
				// shut down too.
				if (received == 0)
				{
					if (IsChannelConnected())
					{
						// this effectively changes channel state from Open to Closed
						_channel.Shutdown();
					}
					return;
				}

				// _socket data received (probably uncompleted frame)
				int offset = 0;
				// Channel.Send can accept part of the data, so this loops until all received bytes
				// are forwarded.
				while (received > 0)
				{
					if (!IsChannelConnected())
					{
						return;
					}
					int sent = _channel.Send(_outgoing, offset, received);
					offset += sent;
					received -= sent;
				}
				try
				{
					if (_socket.Connected)
					{
						// The next receive is started only after the buffer has been forwarded,
						// because _outgoing is reused.
						_socket.BeginReceive(_outgoing, 0, _outgoing.Length, SocketFlags.None, ReceivedSocketData, null);
						return;
					}
				}
				catch
				{
					// ignore exceptions
				}
				// Reached when the socket is no longer connected or the next receive could not be
				// started.
				CloseChannel();
			}
			catch (System.Exception ex)
			{
				bool quietFailure = Process(ex);
				if (!quietFailure)
					ReportError("Error while proxying data", ex);
				CloseChannel();
			}
		}

		private bool IsChannelConnected()
		{
			return !_channelClosed && _channel.State == SshChannelState.Open && _ssh.IsReady;
		}

		/// <summary>
		/// Processes the error occurred during data proxying.
		/// </summary>
		/// <param name="error">Error that has been encountered.</param>
		/// <returns>True if the error is "quiet" failure, e.g. channel was closed.
		/// The caller can use it to decide if he needs to report the error to the user.</returns>
		private bool Process(System.Exception error)
		{
			// SSH errors after the channel has already closed are expected during teardown.
			bool quietFailure = error is SshException && !IsChannelConnected();
			if (!quietFailure)
			{
				if (error is ObjectDisposedException)
					quietFailure = true;
				// connection aborted by the host
				else if (error is SocketException && ((SocketException)error).ErrorCode == 10053)
					quietFailure = true;
			}
			return quietFailure;
		}
		
		internal void CloseSocket()
		{
			try
			{
				if (_socket.Connected)
				{
					_socket.Close();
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
				if (IsChannelConnected())
				{
					// EOF is sent before shutdown so the remote side sees the stream end normally.
					_channel.SendEof();
					_channel.Shutdown();
				}
			}
			catch
			{
			}
		}
	}
}
