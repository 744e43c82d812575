/*
 * Socket-like interface that layers TLS over the System.Net.Sockets.Socket exposed as InnerSocket.
 * It mirrors Socket's synchronous Send, Receive and Connect overloads and their Begin/End pairs.
 * It adds TLS details: session, cipher, certificates, negotiated version and application protocol.
 * Negotiate, BeginNegotiate, Renegotiate and Unprotect act on the TLS layer itself.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace idwzl
{

	internal interface ISecureSocket : drnjg, IDisposable, dfofa
	{
		Socket InnerSocket { get; }
		int Timeout { get; set; }
		EndPoint RemoteEndPoint { get; }
		EndPoint LocalEndPoint { get; }
		Rebex.Net.SocketInformation Information { get; }
		bool Connected { get; }
		int Available { get; }
		string ProtocolDescription { get; }
		TlsSession Session { get; }
		TlsCipher Cipher { get; }
		byte[] GetSessionId();
		string ApplicationProtocol { get; }
		pkmnu<TlsVersion> GetNegotiatedVersion();
		CertificateChain ServerCertificate { get; }
		CertificateChain ClientCertificate { get; }
		bool IsSecured { get; }
		TlsConnectionEnd Entity { get; }
		TlsCompressionMethod Compression { get; }
		TlsParameters Parameters { get; set; }
		ILogWriter LogWriter { get; set; }
		ISocketFactory Factory { get; }
		SocketState GetConnectionState();
		/// <summary>
		/// Takes the wait in microseconds and a SocketSelectMode, with the same shape as
		/// Socket.Poll.
		/// </summary>
		bool Poll(int microSeconds, SocketSelectMode mode);
		/// <summary>
		/// The Send and Receive overloads use Socket's parameter pattern of buffer, offset, size
		/// and SocketFlags, or an ArraySegment in place of the buffer.
		/// </summary>
		int Send(byte[] buffer);
		int Send(byte[] buffer, SocketFlags socketFlags);
		int Send(byte[] buffer, int offset, SocketFlags socketFlags);
		int Send(byte[] buffer, int offset, int size);
		int Send(ArraySegment<byte> buffer);
		int Receive(byte[] buffer);
		int Receive(byte[] buffer, SocketFlags socketFlags);
		int Receive(byte[] buffer, int offset, SocketFlags socketFlags);
		int Receive(byte[] buffer, int offset, int size);
		int Receive(ArraySegment<byte> buffer);
		void Negotiate();
		void Renegotiate();
		void Unprotect();
		void Connect(EndPoint remoteEP);
		void Connect(string serverName, int serverPort);
		/// <summary>
		/// In the asynchronous programming model, each Begin method returns an IAsyncResult that
		/// the caller passes to the matching End method to complete the call.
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
		void Shutdown(SocketShutdown how);
		void Close();
		string ServerName { get; set; }
	}
}
