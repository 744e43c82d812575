using System;
using System.Net.Sockets;
using Rebex.Net;
namespace ipksn {
/// <summary>
/// TLS-capable socket contract that mirrors the System.Net.Sockets.Socket surface with TLS
/// additions.
/// </summary>
internal interface ISecureSocket : ddbfr, IDisposable, hgeop {
    /// <summary>
    /// The underlying network socket.
    /// </summary>
    Socket UnderlyingSocket { get; }
    /// <summary>
    /// Send/receive timeout in seconds.
    /// </summary>
    int Timeout { get; set; }
    /// <summary>
    /// Legacy close and shutdown settings are plain ints; ShutdownMode values run from Default = 0
    /// to Silent = 3.
    /// </summary>
    int LegacyCloseMode { get; set; }
    int ShutdownMode { get; set; }
    /// <summary>
    /// Gets the remote endpoint.
    /// </summary>
    /// <value>A <see cref="System.Net.EndPoint" /> that represents the remote endpoint or null if the socket is not connected.</value>
    System.Net.EndPoint RemoteEndPoint { get; }
    /// <summary>
    /// Gets the local endpoint.
    /// </summary>
    /// <value>A <see cref="System.Net.EndPoint" /> that represents the local endpoint or null if the socket is not connected.</value>
    System.Net.EndPoint LocalEndPoint { get; }
    /// <summary>
    /// Connection details gathered into one object.
    /// </summary>
    Rebex.Net.SocketInformation Information { get; }
    /// <summary>Indicates whether the socket is connected to the remote host since the last sent or received was completed.
    /// </summary>
    /// <value>True if the socket is connected to the remote host. Otherwise returns False.</value>
    bool Connected { get; }
    /// <summary>
    /// Returns the number of bytes of application data available to read on the <see cref="Rebex.Net.TlsSocket" />; otherwise 0.
    /// </summary>
    int Available { get; }
    /// <summary>
    /// Application protocol selected using ALPN for this connection.
    /// Will be empty string if ALPN extension was not used or no matching protocol was selected.
    /// </summary>
    string ApplicationProtocol { get; }
    /// <summary>
    /// Negotiated TLS session (can be saved for later resumption).
    /// </summary>
    TlsSession Session { get; }
    /// <summary>
    /// The cipher suite negotiated for this connection.
    /// </summary>
    TlsCipher Cipher { get; }
    /// <summary>
    /// Serialized form of the session, which can be stored to resume the session later.
    /// </summary>
    byte[] GetSessionData();
    /// <summary>
    /// Server name (null if not used or not provided by the client during negotiation).
    /// </summary>
    string ServerName { get; }
    /// <summary>
    /// The TLS versions this socket may negotiate.
    /// </summary>
    jjjtk<Rebex.Net.TlsVersion> GetSupportedVersions();
    Rebex.Security.Certificates.CertificateChain ServerCertificate { get; }
    Rebex.Security.Certificates.CertificateChain ClientCertificate { get; }
    bool IsSecure { get; }
    /// <summary>
    /// Tells whether this socket acts as the client or the server.
    /// </summary>
    TlsConnectionEnd Entity { get; }
    TlsCompressionMethod CompressionMethod { get; }
    TlsParameters Parameters { get; set; }
    /// <summary>
    /// Interface for sending operational, diagnostic, and representation logs.
    /// </summary>
    Rebex.ILogWriter LogWriter { get; set; }
    /// <summary>
    /// Socket factory.
    /// </summary>
    Rebex.Net.ISocketFactory Factory { get; }
    Rebex.Net.SocketState GetConnectionState();
    /// <summary>
    /// The timeout is in microseconds, following Socket.Poll.
    /// </summary>
    bool Poll(int microSeconds, SocketSelectMode mode);
    int Send(byte[] buffer);
    int Send(byte[] buffer, SocketFlags socketFlags);
    int Send(byte[] buffer, int size, SocketFlags socketFlags);
    int Send(byte[] buffer, int offset, int size);
    int Send(System.ArraySegment<byte> buffer);
    int Receive(byte[] buffer);
    int Receive(byte[] buffer, SocketFlags socketFlags);
    int Receive(byte[] buffer, int size, SocketFlags socketFlags);
    int Receive(byte[] buffer, int offset, int size);
    int Receive(System.ArraySegment<byte> buffer);
    /// <summary>
    /// Runs the TLS handshake; application data is secure only after this completes.
    /// </summary>
    void Negotiate();
    void Renegotiate();
    /// <summary>
    /// Drops the connection at once, unlike Close, which follows ShutdownMode.
    /// </summary>
    void Abort();
    void Connect(System.Net.EndPoint remoteEP);
    void Connect(string serverName, int serverPort);
    System.IAsyncResult BeginConnect(System.Net.EndPoint remoteEP, System.AsyncCallback callback, object state);
    System.IAsyncResult BeginConnect(string serverName, int serverPort, System.AsyncCallback callback, object state);
    void EndConnect(System.IAsyncResult asyncResult);
    int Send(byte[] buffer, int offset, int size, SocketFlags socketFlags);
    System.IAsyncResult BeginSend(byte[] buffer, int offset, int size, SocketFlags socketFlags, System.AsyncCallback callback, object state);
    int EndSend(System.IAsyncResult asyncResult);
    int Receive(byte[] buffer, int offset, int size, SocketFlags socketFlags);
    System.IAsyncResult BeginReceive(byte[] buffer, int offset, int size, SocketFlags socketFlags, System.AsyncCallback callback, object state);
    int EndReceive(System.IAsyncResult asyncResult);
    System.IAsyncResult BeginNegotiate(System.AsyncCallback callback, object state);
    void EndNegotiate(System.IAsyncResult asyncResult);
    void Shutdown(System.Net.Sockets.SocketShutdown how);
    void Close();
    string Name { get; set; }
}
}
