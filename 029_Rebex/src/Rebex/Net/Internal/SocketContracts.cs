/*
 * Declares the contracts that socket-level code depends on instead of concrete classes. ITlsSocket
 * exposes a TLS-capable socket in three styles: blocking calls, Begin/End pairs and properties.
 * IAsyncTlsSocket adds task-based versions of the same operations. The smaller interfaces describe
 * where a socket comes from, how it is released, how to wait for readiness, how buffered data is
 * read and how items carry an order.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Rebex.Security.Certificates;

namespace Rebex.Net.Internal
{
	/// <summary>
	/// Connecting and securing are declared as separate steps. Connect sets up the connection,
	/// Negotiate, Protect and Unprotect control protection, and IsSecure, Session, Cipher and the
	/// certificate properties report the outcome.
	/// </summary>
	internal interface ITlsSocket : ISocketCore, IDisposable, IAsyncDisposable
	{
		System.Net.Sockets.Socket BaseSocket { get; }
		int Timeout { get; set; }
		int SendTimeout { get; set; }
		int ReceiveTimeout { get; set; }
		EndPoint RemoteEndPoint { get; }
		EndPoint LocalEndPoint { get; }
		Rebex.Net.SocketInformation Information { get; }
		bool Connected { get; }
		int Available { get; }
		string HostName { get; }
		Rebex.Net.TlsSession Session { get; }
		Rebex.Net.TlsCipher Cipher { get; }
		byte[] GetSessionId();
		string ApplicationProtocol { get; }
		Result<Rebex.Net.TlsVersion> GetProtocolVersion();
		CertificateChain RemoteCertificate { get; }
		CertificateChain LocalCertificate { get; }
		bool IsSecure { get; }
		Rebex.Net.TlsConnectionEnd Entity { get; }
		Rebex.Net.TlsCompressionMethod Compression { get; }
		Rebex.Net.TlsParameters Parameters { get; set; }
		Rebex.ILogWriter LogWriter { get; set; }
		Rebex.Net.SocketState GetConnectionState();
		bool Poll(int microSeconds, Rebex.Net.SocketSelectMode mode);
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
		void Protect();
		void Unprotect();
		void Connect(EndPoint remoteEP);
		void Connect(string serverName, int serverPort);
		/// <summary>
		/// Each Begin call returns an IAsyncResult that must be handed to the matching End call
		/// (EndConnect, EndSend, EndReceive or EndNegotiate), and that End call is where the
		/// outcome or any error is observed.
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

	/// <summary>
	/// Adds task-returning counterparts. ReceiveAsync and SendAsync take an ArraySegment, so the
	/// offset and count of the buffer window travel with the array.
	/// </summary>
	internal interface IAsyncTlsSocket : ITlsSocket, ISocketCore, IDisposable, IAsyncDisposable
	{
		Task NegotiateAsync();
		Task<int> ReceiveAsync(ArraySegment<byte> buffer);
		Task<int> SendAsync(ArraySegment<byte> buffer);
		Task ShutdownAsync();
		Task<Result<Rebex.Net.TlsVersion>> GetProtocolVersionAsync();
		Task CloseAsync();
	}

	/// <summary>
	/// Both members are Optional, so a source may supply a wrapped socket, a native one, both or
	/// neither, and callers must check presence before use.
	/// </summary>
	internal interface ISocketSource
	{
		Optional<Rebex.Net.ISocket> Socket { get; }
		Optional<System.Net.Sockets.Socket> NativeSocket { get; }
	}

	internal interface ISocketHolder
	{
		/// <summary>
		/// Release returns a bool, letting the holder report whether releasing took place instead
		/// of the caller assuming it.
		/// </summary>
		bool Release();
		Rebex.Net.ISocket Socket { get; }
	}

	/// <summary>
	/// Combines readiness waiting with signaling, closing and both disposal styles. WaitAsync takes
	/// a WaitMode, and one overload also takes a timeout.
	/// </summary>
	internal interface IWaitable : ISignalSource, ICloseable, IDisposable, IAsyncDisposable
	{
		Task<int> WaitAsync(WaitMode mode);
		Task<int> WaitAsync(WaitMode mode, TimeSpan timeout);
	}

	internal interface IDataSource
	{
		/// <summary>
		/// GetData returns a BufferSequence, so the data may span several buffers. IsComplete,
		/// Length and IsEmpty report state without walking that sequence.
		/// </summary>
		BufferSequence<byte> GetData();
		bool IsComplete { get; }
		long Length { get; }
		bool IsEmpty { get; }
	}

	internal interface ISequenced
	{
		/// <summary>
		/// An unsigned 64-bit number is never negative and leaves a very wide range before it
		/// wraps.
		/// </summary>
		ulong SequenceNumber { get; }
	}
}
