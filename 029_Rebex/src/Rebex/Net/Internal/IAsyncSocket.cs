using System;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;

namespace Rebex.Net.Internal
{
	/// <summary>
	/// Interface for a socket variant. It is the equivalent of a <see cref="System.Net.Sockets.Socket"/> base class.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
	public interface IAsyncSocket : IBasicSocket
	{
		/// <summary>
		/// Settings applied to this socket. Its type is separate from the System.Net.Sockets socket
		/// settings.
		/// </summary>
		SocketSettings Settings { get; }

		/// <summary>
		/// Current connection state of this socket.
		/// </summary>
		SocketState State { get; }

		/// <summary>
		/// Gets the address family of the socket.
		/// </summary>
		int AddressFamily { get; }

		/// <summary>
		/// Disconnects the socket.
		/// </summary>
		DisconnectResult Disconnect();

		/// <summary>
		/// Begins an asynchronous request to Connect the socket to a specific EndPoint.
		/// </summary>
		/// <param name="endPoint">An EndPoint containing the port and IP address of the server to connect to.</param>
		/// <param name="callback">An optional delegate that references the method to invoke when the operation is complete.</param>
		/// <param name="state">An optional object containing information specific to this request.</param>
		/// <returns>Returns an AsyncResult object that reflects the status of this async call.</returns>
		IAsyncResult BeginConnect(EndPoint endPoint, AsyncCallback? callback, object? state);
		
		/// <summary>
		/// Begins an asynchronous request to Connect the socket to a specific host and port.
		/// </summary>
		/// <param name="host">The name of the server to connect to.</param>
		/// <param name="port">The port number of the remote server.</param>
		/// <param name="callback">An optional delegate that references the method to invoke when the operation is complete.</param>
		/// <param name="state">An optional object containing information specific to this request.</param>
		/// <returns>Returns an AsyncResult object that reflects the status of this async call.</returns>
		IAsyncResult BeginConnect(string host, int port, AsyncCallback? callback, object? state);

		/// <summary>
		/// Ends an asynchronous request to Connect a socket.
		/// </summary>
		/// <param name="asyncResult">The IAsyncResult returned by BeginConnect.</param>
		void EndConnect(IAsyncResult asyncResult);

		/// <summary>
		/// Returns a <see cref="EndPoint"/> for the specified <see cref="IBasicSocket"/>.
		/// </summary>
		/// <param name="socket">Specified <see cref="IBasicSocket"/> to return endpoint for.</param>
		/// <returns>A <see cref="EndPoint"/> for the specified <see cref="IBasicSocket"/>.</returns>
		EndPoint GetEndPoint(IBasicSocket socket);

		/// <summary>
		/// Creates a new socket of the same type.
		/// </summary>
		/// <returns>Returns a new socket.</returns>
		IBasicSocket SocketFactory();

		/// <summary>
		/// Asynchronous Programming Model pair. Pass EndSend exactly the IAsyncResult that
		/// BeginSend returned. Unlike BeginConnect, the callback and state here are not nullable.
		/// </summary>
		IAsyncResult BeginSend(byte[] buffer, int offset, int count, SocketFlags flags, AsyncCallback callback, object state);
		/// <summary>
		/// Returns the number of bytes sent. This can be fewer than the count passed to BeginSend.
		/// </summary>
		int EndSend(IAsyncResult asyncResult);
		/// <summary>
		/// The received data is written into buffer, starting at offset and holding at most count
		/// bytes. Pass EndReceive the IAsyncResult returned by this call.
		/// </summary>
		IAsyncResult BeginReceive(byte[] buffer, int offset, int count, SocketFlags flags, AsyncCallback callback, object state);
		/// <summary>
		/// Returns the number of bytes received into the buffer passed to BeginReceive.
		/// </summary>
		int EndReceive(IAsyncResult asyncResult);

		/// <summary>
		/// Listening is started relative to a control socket, which is passed in here rather than a
		/// local endpoint.
		/// </summary>
		IAsyncResult BeginListen(IBasicSocket controlSocket, AsyncCallback? callback, object? state);
		/// <summary>
		/// Returns the endpoint the socket is listening on, so the caller can learn the address and
		/// port actually bound.
		/// </summary>
		EndPoint EndListen(IAsyncResult asyncResult);

		/// <summary>
		/// Accepts one incoming connection on a socket already set up by BeginListen.
		/// </summary>
		IAsyncResult BeginAccept(AsyncCallback? callback, object? state);
		/// <summary>
		/// The accepted connection comes back as a new IBasicSocket. This socket keeps listening.
		/// </summary>
		IBasicSocket EndAccept(IAsyncResult asyncResult);
	}
}
