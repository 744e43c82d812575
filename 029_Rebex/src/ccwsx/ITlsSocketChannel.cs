/*
 * Describes a socket-style channel that layers TLS over an inner Socket. It mirrors the socket
 * calls for connect, send, receive, shutdown and close in blocking and Begin/End forms, and adds
 * negotiate, renegotiate and unprotect calls. It exposes read-only session, cipher, certificate
 * and version details, while Parameters, LogWriter, Timeout and TargetHostName can be set.
 */
using System;
using System.Net.Sockets;

namespace ccwsx
{
	internal interface ITlsSocketChannel : xaupt, IDisposable, ltdef
	{
		Socket InnerSocket { get; }
		int Timeout { get; set; }
		System.Net.EndPoint RemoteEndPoint { get; }
		System.Net.EndPoint LocalEndPoint { get; }
		Rebex.Net.SocketInformation Information { get; }
		bool Connected { get; }
		int Available { get; }
		string ProtocolName { get; }
		Rebex.Net.TlsSession Session { get; }
		Rebex.Net.TlsCipher Cipher { get; }
		byte[] GetSessionId();
		string ApplicationProtocol { get; }
		fkoqn<Rebex.Net.TlsVersion> GetSupportedVersions();
		Rebex.Security.Certificates.CertificateChain ServerCertificate { get; }
		Rebex.Security.Certificates.CertificateChain ClientCertificate { get; }
		bool IsSecure { get; }
		Rebex.Net.TlsConnectionEnd Entity { get; }
		Rebex.Net.TlsCompressionMethod Compression { get; }
		Rebex.Net.TlsParameters Parameters { get; set; }
		Rebex.ILogWriter LogWriter { get; set; }
		Rebex.Net.ISocketFactory Factory { get; }
		Rebex.Net.SocketState GetConnectionState();
		/// <summary>
		/// The wait is given in microseconds, e.g. 1000000 for one second.
		/// </summary>
		bool Poll(int microSeconds, Rebex.Net.SocketSelectMode mode);
		int Send(byte[] buffer);
		int Send(byte[] buffer, System.Net.Sockets.SocketFlags socketFlags);
		int Send(byte[] buffer, int offset, System.Net.Sockets.SocketFlags socketFlags);
		int Send(byte[] buffer, int offset, int size);
		int Send(ArraySegment<byte> buffer);
		int Receive(byte[] buffer);
		int Receive(byte[] buffer, System.Net.Sockets.SocketFlags socketFlags);
		int Receive(byte[] buffer, int offset, System.Net.Sockets.SocketFlags socketFlags);
		int Receive(byte[] buffer, int offset, int size);
		int Receive(ArraySegment<byte> buffer);
		void Negotiate();
		void Renegotiate();
		void Unprotect();
		void Connect(System.Net.EndPoint remoteEP);
		void Connect(string serverName, int serverPort);
		/// <summary>
		/// Each BeginConnect must be ended by EndConnect with the IAsyncResult it returned,
		/// following the Begin/End asynchronous pattern; errors from the call surface there.
		/// </summary>
		IAsyncResult BeginConnect(System.Net.EndPoint remoteEP, AsyncCallback callback, object state);
		IAsyncResult BeginConnect(string serverName, int serverPort, AsyncCallback callback, object state);
		void EndConnect(IAsyncResult asyncResult);
		int Send(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags socketFlags);
		/// <summary>
		/// Finish with EndSend on the returned IAsyncResult; the int result is available only from
		/// that call.
		/// </summary>
		IAsyncResult BeginSend(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags socketFlags, AsyncCallback callback, object state);
		int EndSend(IAsyncResult asyncResult);
		int Receive(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags socketFlags);
		/// <summary>
		/// Finish with EndReceive on the returned IAsyncResult to get the int result.
		/// </summary>
		IAsyncResult BeginReceive(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags socketFlags, AsyncCallback callback, object state);
		int EndReceive(IAsyncResult asyncResult);
		/// <summary>
		/// Finish with EndNegotiate on the returned IAsyncResult.
		/// </summary>
		IAsyncResult BeginNegotiate(AsyncCallback callback, object state);
		void EndNegotiate(IAsyncResult asyncResult);
		void Shutdown(System.Net.Sockets.SocketShutdown how);
		void Close();
		string TargetHostName { get; set; }
	}
}
