// Written from its callers (TlsSocket, TlsCoreConnection): the plain TCP transport under a TLS socket and the helpers
// TlsSocket reads it through.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using ITransportSocket = Rebex.Net.ISocket;
using IAsyncTransportSocket = Rebex.Net.ISocketExt;

namespace Rebex.Net
{
	/// <summary>
	/// A transport socket over a System.Net.Sockets.Socket; without one given, the socket is made on Connect.
	/// </summary>
	internal class TransportSocket : ITransportSocket, IAsyncTransportSocket
	{
		private Socket _socket;
		private int _timeout = -1;

		public TransportSocket()
		{
		}

		public TransportSocket(Socket socket)
		{
			_socket = socket ?? throw new ArgumentNullException(nameof(socket));
		}

		public Socket Socket => _socket;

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

		private void ApplyTimeout()
		{
			int ms = _timeout <= 0 ? -1 : _timeout;
			_socket.ReceiveTimeout = ms;
			_socket.SendTimeout = ms;
		}

		private Socket Create()
		{
			if (_socket == null)
			{
				_socket = new Socket(SocketType.Stream, ProtocolType.Tcp);
				ApplyTimeout();
			}
			return _socket;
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
			// SocketSelectMode's values are those of System.Net.Sockets.SelectMode.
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

		public void Close()
		{
			_socket?.Close();
		}
	}

	/// <summary>
	/// A stream over a transport socket: reads receive, writes send all of the data.
	/// </summary>
	public class TransportStream : Stream
	{
		private readonly ITransportSocket _socket;

		public TransportStream(ITransportSocket socket)
		{
			_socket = socket;
		}

		public override bool CanRead => true;

		public override bool CanSeek => false;

		public override bool CanWrite => true;

		public override long Length => throw new NotSupportedException();

		public override long Position
		{
			get => throw new NotSupportedException();
			set => throw new NotSupportedException();
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			return _socket.Receive(buffer, offset, count, SocketFlags.None);
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			while (count > 0)
			{
				int n = _socket.Send(buffer, offset, count, SocketFlags.None);
				offset += n;
				count -= n;
			}
		}

		public override void Flush()
		{
		}

		public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();

		public override void SetLength(long value) => throw new NotSupportedException();
	}

	/// <summary>
	/// Finds the System.Net.Sockets.Socket under a transport socket, through nested TLS sockets.
	/// </summary>
	internal struct SocketProvider
	{
		public Optional<Socket> Socket;

		public static SocketProvider Get(ITransportSocket socket)
		{
			Socket raw = null;
			if (socket is TransportSocket transport)
				raw = transport.Socket;
			else if (socket is TlsSocket tls)
				raw = tls.Socket;

			SocketProvider provider;
			provider.Socket = raw == null ? Optional.None<Socket>() : Optional.Some(raw);
			return provider;
		}
	}

	internal static class SocketHelper
	{
		public static string GetHostName(EndPoint endPoint)
		{
			if (endPoint is DnsEndPoint dns)
				return dns.Host;
			if (endPoint is IPEndPoint ip)
				return ip.Address.ToString();
			return null;
		}

		/// <summary>
		/// Read when the transport has data (or its end) to read at once, Timeout otherwise.
		/// </summary>
		public static TransportAvailability GetAvailability(ITransportSocket socket)
		{
			return socket.Poll(0, SocketSelectMode.SelectRead) ? TransportAvailability.Read : TransportAvailability.Timeout;
		}
	}

	/// <summary>
	/// Counts the bytes a socket can read without blocking: the TLS connection's decrypted data once
	/// it is secured, the transport's bytes before.
	/// </summary>
	internal class AvailableDataProbe
	{
		private readonly ITransportSocket _socket;

		private AvailableDataProbe(ITransportSocket socket)
		{
			_socket = socket;
		}

		public static AvailableDataProbe Create(ITransportSocket socket)
		{
			return new AvailableDataProbe(socket);
		}

		public TlsCoreConnection Connection { get; set; }

		public Task<int> GetAvailableAsync()
		{
			TlsCoreConnection connection = Connection;
			if (connection != null)
				return Task.FromResult(connection.BufferedDataLength);

			IAsyncTransportSocket ext = _socket as IAsyncTransportSocket;
			return Task.FromResult(ext == null ? 0 : ext.Available);
		}
	}

	/// <summary>
	/// Read and write time-outs in milliseconds; zero or less means no time-out (-1 for the transport).
	/// </summary>
	internal class SocketTimeouts
	{
		private int _readTimeout;
		private int _writeTimeout;

		public SocketTimeouts(int timeout)
		{
			_readTimeout = timeout;
			_writeTimeout = timeout;
		}

		public int ReadTimeout => _readTimeout;

		public int WriteTimeout => _writeTimeout;

		public int EffectiveReadTimeout => _readTimeout <= 0 ? -1 : _readTimeout;

		public int EffectiveWriteTimeout => _writeTimeout <= 0 ? -1 : _writeTimeout;

		public void SetReadTimeout(int value)
		{
			_readTimeout = value;
		}

		public void UpdateReadTimeout(int value)
		{
			_readTimeout = value;
		}

		public void UpdateWriteTimeout(int value)
		{
			_writeTimeout = value;
		}
	}

	public enum TransportAvailability
	{
		Timeout = 0,
		Read = 1,
	}

	public enum TransportLayer
	{
		Tls = 1,
	}

	internal interface IPollableSocket
	{
		bool Poll(int microSeconds);
	}

	/// <summary>
	/// TlsSocket is its one implementer; nothing calls through it.
	/// </summary>
	internal interface ITaskTransportSocket
	{
	}

	/// <summary>
	/// What a secured transport socket offers beyond its plain members.
	/// </summary>
	internal interface ISecureTransportSocket
	{
		int ReadTimeout { get; set; }

		int WriteTimeout { get; set; }

		string ServerName { get; }
	}
}
