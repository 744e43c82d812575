// Written from its callers (the FTP control connection opens its socket as an ISocket with ISocketExt's BeginConnect;
// a proxy socket is what Ftp's proxy settings hand it): ProxySocket's ISocket form. Its own members stay as they are.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Rebex.Net
{
	internal partial class ProxySocket : ISocket, ISocketExt
	{
		private int _timeout = -1;

		/// <summary>
		/// A direct socket over a connected Socket (055's SSH session hands its own socket on as an ISocket).
		/// </summary>
		internal ProxySocket(Socket socket)
		{
			_socket = socket;
			_connected = socket.Connected;
		}

		/// <summary>
		/// Whether a server name is a valid host name or IP address (055's Sftp checks it before connecting).
		/// </summary>
		public static bool IsValidHost(string serverName)
		{
			return Uri.CheckHostName(serverName) != UriHostNameType.Unknown;
		}

		public int SendBufferSize
		{
			get { return _socket.SendBufferSize; }
			set { _socket.SendBufferSize = value; }
		}

		public int ReceiveBufferSize
		{
			get { return _socket.ReceiveBufferSize; }
			set { _socket.ReceiveBufferSize = value; }
		}

		/// <summary>
		/// Time-out of connecting, sending and receiving in milliseconds (-1: none).
		/// </summary>
		public int Timeout
		{
			get { return _timeout; }
			set
			{
				_timeout = value <= 0 ? -1 : value;
				_socket.ReceiveTimeout = _timeout;
				_socket.SendTimeout = _timeout;
			}
		}

		public bool Poll(int microSeconds, SocketSelectMode mode)
		{
			return _socket.Poll(microSeconds, (SelectMode)(int)mode);
		}

		public void Connect(EndPoint remoteEP)
		{
			Connect(remoteEP, _timeout);
		}

		public void Connect(string serverName, int serverPort)
		{
			Connect(serverName, serverPort, _timeout);
		}

		public void Shutdown(SocketShutdown how)
		{
			_socket.Shutdown(how);
		}

		public SocketState GetConnectionState()
		{
			return Connected ? SocketState.Connected : SocketState.NotConnected;
		}

		public IAsyncResult BeginConnect(EndPoint remoteEP, AsyncCallback callback, object state)
		{
			return Task.Run(() => Connect(remoteEP));
		}

		public IAsyncResult BeginConnect(string serverName, int serverPort, AsyncCallback callback, object state)
		{
			return Task.Run(() => Connect(serverName, serverPort));
		}

		public void EndConnect(IAsyncResult asyncResult)
		{
			((Task)asyncResult).GetAwaiter().GetResult();
		}
	}
}
