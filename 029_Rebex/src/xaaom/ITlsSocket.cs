/*
 * Socket-like TLS endpoint that connects, negotiates protection and transfers data, in blocking
 * form and in Begin/End asynchronous form, while exposing endpoints, buffer sizes, session,
 * cipher, certificate chains, protocol and compression details.
 */
using System;
using System.Net;
using System.Net.Sockets;

using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;

using xaaom;

namespace xaaom
{
	internal interface ITlsSocket : pzfmx, System.IDisposable, System.IAsyncDisposable
	{
		Socket InnerSocket { get; }

		int Timeout { get; set; }

		int ReceiveBufferSize { get; set; }
		int SendBufferSize { get; set; }
		EndPoint RemoteEndPoint { get; }
		EndPoint LocalEndPoint { get; }
		Rebex.Net.SocketInformation Information { get; }
		bool Connected { get; }
		int Available { get; }
		string ProtocolName { get; }
		TlsSession Session { get; }
		TlsCipher Cipher { get; }
		/// <summary>
		/// Channel binding bytes tie a higher-level authentication to this specific protected
		/// connection.
		/// </summary>
		byte[] GetChannelBinding();
		string ApplicationProtocol { get; }
		flxgp<TlsVersion> GetProtocolVersion();
		CertificateChain LocalCertificate { get; }
		CertificateChain RemoteCertificate { get; }
		bool IsSecure { get; }
		TlsConnectionEnd Entity { get; }
		TlsCompressionMethod Compression { get; }
		TlsParameters Parameters { get; set; }
		ILogWriter LogWriter { get; set; }
		SocketState GetConnectionState();
		/// <summary>
		/// Poll takes a microsecond wait and a select mode, as in Socket.Poll.
		/// </summary>
		bool Poll(int microSeconds, SocketSelectMode mode);
		/// <summary>
		/// Send and Receive overloads mirror Socket: they return the number of bytes moved, and the
		/// offset and size forms work on a slice of the buffer.
		/// </summary>
		int Send(byte[] buffer);
		int Send(byte[] buffer, SocketFlags socketFlags);
		int Send(byte[] buffer, int size, SocketFlags socketFlags);
		int Send(byte[] buffer, int offset, int size);
		int Send(ArraySegment<byte> buffer);
		int Receive(byte[] buffer);
		int Receive(byte[] buffer, SocketFlags socketFlags);
		int Receive(byte[] buffer, int size, SocketFlags socketFlags);
		int Receive(byte[] buffer, int offset, int size);
		int Receive(ArraySegment<byte> buffer);
		void Negotiate();
		void Renegotiate();
		void Unprotect();
		void Connect(EndPoint remoteEP);
		void Connect(string serverName, int serverPort);
		/// <summary>
		/// Each Begin call returns an IAsyncResult that must be passed to its matching End call to
		/// get the result or any exception.
		/// </summary>
		IAsyncResult BeginConnect(EndPoint remoteEP, AsyncCallback callback, object state);
		IAsyncResult BeginConnect(string serverName, int serverPort, AsyncCallback callback, object state);
		void EndConnect(IAsyncResult asyncResult);
		int Send(byte[] buffer, int offset, int size, SocketFlags socketFlags);
		IAsyncResult BeginSend(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback callback, object state);
		int EndSend(IAsyncResult asyncResult);
		int Receive(byte[] buffer, int offset, int size, SocketFlags socketFlags);
		IAsyncResult BeginReceive(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback callback, object state);
		int EndReceive(IAsyncResult asyncResult);
		IAsyncResult BeginNegotiate(AsyncCallback callback, object state);
		void EndNegotiate(IAsyncResult asyncResult);
		/// <summary>
		/// Shutdown takes a SocketShutdown direction to stop sending, receiving or both.
		/// </summary>
		void Shutdown(SocketShutdown how);
		void Close();
		string HostName { get; set; }
	}
}
