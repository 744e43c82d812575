/*
 * TLS-capable socket surface built on wzvnh. Members marked new hide same-named inherited ones, so
 * which one a call binds to depends on the static type of the reference, although one public
 * method with a matching signature can implement both. Beyond socket basics it exposes the
 * session, cipher, certificates, protocol version, compression, parameters and logging, plus
 * synchronous, Begin/End and negotiation calls.
 */
using System;
using System.Net;
using System.Net.Sockets;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex;

namespace tomjb;

internal interface ITlsSocketCore : wzvnh, IDisposable, IAsyncDisposable
{
    /// <summary>
    /// A System.Net.Sockets.Socket, separate from the Rebex ISocket that ISocketSource returns.
    /// </summary>
    Socket UnderlyingSocket { get; }
    new int Timeout { get; set; }
    new int SendTimeout { get; set; }
    new int ReceiveTimeout { get; set; }
    new EndPoint RemoteEndPoint { get; }
    new EndPoint LocalEndPoint { get; }
    new Rebex.Net.SocketInformation Information { get; }
    new bool Connected { get; }
    new int Available { get; }
    string ServerName { get; }
    TlsSession Session { get; }
    TlsCipher Cipher { get; }
    byte[] GetChannelBinding();
    string ApplicationProtocol { get; }
    /// <summary>
    /// Has the same ynwaa&lt;TlsVersion&gt; shape that ITlsEngine.NegotiateAsync yields.
    /// </summary>
    new ynwaa<TlsVersion> GetProtocolVersion();
    CertificateChain ServerCertificate { get; }
    CertificateChain ClientCertificate { get; }
    bool IsSecure { get; }
    TlsConnectionEnd Entity { get; }
    TlsCompressionMethod Compression { get; }
    TlsParameters Parameters { get; set; }
    ILogWriter LogWriter { get; set; }
    new SocketState GetConnectionState();
    new bool Poll(int microSeconds, SocketSelectMode mode);
    /// <summary>
    /// The Send and Receive overloads follow the System.Net.Sockets.Socket signatures and return an
    /// int.
    /// </summary>
    new int Send(byte[] buffer);
    new int Send(byte[] buffer, SocketFlags socketFlags);
    new int Send(byte[] buffer, int size, SocketFlags socketFlags);
    new int Send(byte[] buffer, int offset, int size);
    new int Send(ArraySegment<byte> buffer);
    new int Receive(byte[] buffer);
    new int Receive(byte[] buffer, SocketFlags socketFlags);
    new int Receive(byte[] buffer, int size, SocketFlags socketFlags);
    new int Receive(byte[] buffer, int offset, int size);
    new int Receive(ArraySegment<byte> buffer);
    new void Secure();
    new void Unsecure();
    new void Renegotiate();
    new void Connect(EndPoint remoteEP);
    new void Connect(string serverName, int serverPort);
    /// <summary>
    /// Begin/End pairs follow the APM pattern: each IAsyncResult from a Begin call must be passed
    /// to the matching End call.
    /// </summary>
    new IAsyncResult BeginConnect(EndPoint remoteEP, AsyncCallback callback, object state);
    new IAsyncResult BeginConnect(string serverName, int serverPort, AsyncCallback callback, object state);
    new void EndConnect(IAsyncResult asyncResult);
    new int Send(byte[] buffer, int offset, int size, SocketFlags socketFlags);
    new IAsyncResult BeginSend(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback callback, object state);
    new int EndSend(IAsyncResult asyncResult);
    new int Receive(byte[] buffer, int offset, int size, SocketFlags socketFlags);
    new IAsyncResult BeginReceive(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback callback, object state);
    new int EndReceive(IAsyncResult asyncResult);
    new IAsyncResult BeginNegotiate(AsyncCallback callback, object state);
    new void EndNegotiate(IAsyncResult asyncResult);
    new void Shutdown(SocketShutdown how);
    new void Close();
    string Name { get; set; }
}
