// Written from its callers (NetworkHelpers.GetConnectionState, the TLS sockets and the proxy helpers, which
// ask an ISocket for this extension) and from Tls12SocketSync, which implements it.
using System;
using System.Net;

namespace Rebex.Net
{
	/// <summary>
	/// Connection state of a socket as the callers report it.
	/// </summary>
	public enum SocketState
	{
		NotConnected = 0,
		Connected = 1,
	}

	/// <summary>
	/// What a socket offers beyond <see cref="ISocket"/>: its connection state, the bytes it can read
	/// without blocking, and an asynchronous connect.
	/// </summary>
	public interface ISocketExt
	{
		int Available { get; }

		SocketState GetConnectionState();

		IAsyncResult BeginConnect(EndPoint remoteEP, AsyncCallback callback, object state);

		IAsyncResult BeginConnect(string serverName, int serverPort, AsyncCallback callback, object state);

		void EndConnect(IAsyncResult asyncResult);
	}
}
