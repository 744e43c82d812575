// Written from its callers (DataConnectionStream and the upload/download streams of backup_b1.cs, which open their
// socket through Ftp.DataSocketFactory.CreateSocket(Ftp.DataPortRange)): the socket of an FTP data connection, a
// socket over .NET's Socket (as 029's TransportSocket) that also listens for the server's connection (active mode) and
// sends asynchronously.
using System;
using System.Net;
using System.Net.Sockets;
using Rebex.Net;

namespace Ftp.Internal
{
	/// <summary>
	/// Makes the data connections' sockets.
	/// </summary>
	internal sealed class FtpDataSocketFactory
	{
		public FtpDataSocket CreateSocket(PortRange portRange)
		{
			return new FtpDataSocket(portRange);
		}
	}

	/// <summary>
	/// A data connection's socket: connected to the server (passive mode), or listening on the control connection's
	/// local address, at a port of the range, for the one connection the server makes (active mode).
	/// </summary>
	internal sealed class FtpDataSocket : ISocket, ISocketExt
	{
		private readonly PortRange _portRange;
		private Socket _socket;
		private int _timeout = -1;

		public FtpDataSocket(PortRange portRange)
		{
			_portRange = portRange ?? PortRange.Empty;
		}

		private FtpDataSocket(Socket socket)
		{
			_portRange = PortRange.Empty;
			_socket = socket;
		}

		private Socket Create()
		{
			if (_socket == null)
				_socket = new Socket(SocketType.Stream, ProtocolType.Tcp);
			ApplyTimeout();
			return _socket;
		}

		private void ApplyTimeout()
		{
			_socket.ReceiveTimeout = _timeout <= 0 ? -1 : _timeout;
			_socket.SendTimeout = _socket.ReceiveTimeout;
		}

		public int Timeout
		{
			get { return _timeout; }
			set
			{
				_timeout = value;
				if (_socket != null)
					ApplyTimeout();
			}
		}

		public bool Connected => _socket != null && _socket.Connected;

		public EndPoint LocalEndPoint => _socket?.LocalEndPoint;

		public EndPoint RemoteEndPoint => _socket?.RemoteEndPoint;

		public int Available => _socket == null ? 0 : _socket.Available;

		public SocketState GetConnectionState()
		{
			return Connected ? SocketState.Connected : SocketState.NotConnected;
		}

		public bool Poll(int microSeconds, SocketSelectMode mode)
		{
			return _socket != null && _socket.Poll(microSeconds, (SelectMode)(int)mode);
		}

		public void Connect(EndPoint remoteEP)
		{
			Create().Connect(remoteEP);
		}

		public void Connect(string serverName, int serverPort)
		{
			Create().Connect(serverName, serverPort);
		}

		public IAsyncResult BeginConnect(EndPoint remoteEP, AsyncCallback callback, object state)
		{
			return Create().BeginConnect(remoteEP, callback, state);
		}

		public IAsyncResult BeginConnect(string serverName, int serverPort, AsyncCallback callback, object state)
		{
			return Create().BeginConnect(serverName, serverPort, callback, state);
		}

		public void EndConnect(IAsyncResult asyncResult)
		{
			_socket.EndConnect(asyncResult);
		}

		public int Send(byte[] buffer, int offset, int count, SocketFlags socketFlags)
		{
			return _socket.Send(buffer, offset, count, socketFlags);
		}

		public int Receive(byte[] buffer, int offset, int count, SocketFlags socketFlags)
		{
			return _socket.Receive(buffer, offset, count, socketFlags);
		}

		public void Shutdown(SocketShutdown how)
		{
			_socket?.Shutdown(how);
		}

		/// <summary>
		/// Closes the connection gracefully: the sending side is shut down and what the server still sends (a TLS
		/// session ticket, its closure alert) is read until it closes its side, so that the close ends in FIN, not in
		/// a reset that would make the server drop the transfer.
		/// </summary>
		public void Close()
		{
			Socket socket = _socket;
			if (socket == null)
				return;
			try
			{
				if (socket.Connected)
				{
					socket.Shutdown(SocketShutdown.Send);
					byte[] rest = new byte[4096];
					int waited = 0;
					while (waited < 5000)
					{
						if (!socket.Poll(100000, SelectMode.SelectRead))
						{
							waited += 100;
							continue;
						}
						if (socket.Receive(rest) == 0)
							break;
					}
				}
			}
			catch (SocketException)
			{
				// the server has gone already
			}
			catch (ObjectDisposedException)
			{
			}
			socket.Close();
		}

		private sealed class Listening : IAsyncResult
		{
			public EndPoint EndPoint;
			public Exception Error;
			public object AsyncState { get; set; }
			public System.Threading.WaitHandle AsyncWaitHandle => null;
			public bool CompletedSynchronously => true;
			public bool IsCompleted => true;
		}

		/// <summary>
		/// Binds a listening socket to the address that the control connection uses locally; EndListen gives its end
		/// point, the one the PORT or EPRT command announces.
		/// </summary>
		public IAsyncResult BeginListen(ISocket controlSocket, AsyncCallback callback, object state)
		{
			Listening result = new Listening { AsyncState = state };
			try
			{
				IPAddress address = ((IPEndPoint)controlSocket.LocalEndPoint).Address;
				if (address.IsIPv4MappedToIPv6)
					address = address.MapToIPv4();
				Socket listener = new Socket(address.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
				_socket?.Close();
				_socket = listener;
				_portRange.Bind(listener, address);
				listener.Listen(1);
				result.EndPoint = listener.LocalEndPoint;
			}
			catch (Exception ex)
			{
				result.Error = ex;
			}
			if (callback != null)
				callback(result);
			return result;
		}

		public EndPoint EndListen(IAsyncResult asyncResult)
		{
			Listening result = (Listening)asyncResult;
			if (result.Error != null)
				throw result.Error;
			return result.EndPoint;
		}

		public IAsyncResult BeginAccept(AsyncCallback callback, object state)
		{
			return _socket.BeginAccept(callback, state);
		}

		/// <summary>
		/// The accepted connection, a new socket; this one keeps listening until it is closed.
		/// </summary>
		public FtpDataSocket EndAccept(IAsyncResult asyncResult)
		{
			FtpDataSocket accepted = new FtpDataSocket(_socket.EndAccept(asyncResult));
			accepted.Timeout = Timeout;
			return accepted;
		}

		public IAsyncResult BeginSend(byte[] buffer, int offset, int count, SocketFlags socketFlags, AsyncCallback callback, object state)
		{
			return _socket.BeginSend(buffer, offset, count, socketFlags, callback, state);
		}

		public int EndSend(IAsyncResult asyncResult)
		{
			return _socket.EndSend(asyncResult);
		}
	}
}
