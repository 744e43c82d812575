/*
 * Contract for a socket that layers TLS over an InnerSocket. It has Socket-style members such as
 * timeouts, endpoints, Poll, Shutdown and Close, and offers synchronous calls, Begin/End pairs and
 * several Send and Receive overloads. It also exposes the negotiated session, cipher,
 * certificates, application protocol and parameters, while Negotiate, Renegotiate and Unprotect
 * control the secure layer.
 */
namespace snsrg
{
using System;
using System.Net;
using System.Net.Sockets;

using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;

internal interface ITlsSocket : cmbyw, IDisposable, calgq
{
Socket InnerSocket { get; }

int Timeout { get; set; }

int SendTimeout { get; set; }

int ReceiveTimeout { get; set; }

EndPoint RemoteEndPoint { get; }

EndPoint LocalEndPoint { get; }

Rebex.Net.SocketInformation Information { get; }

bool Connected { get; }

int Available { get; }

string ServerName { get; }

TlsSession Session { get; }

TlsCipher Cipher { get; }

byte[] GetSessionId();

string ApplicationProtocol { get; }

/// <summary>
/// This form is synchronous; IAsyncTlsSocket adds GetSupportedVersionsAsync.
/// </summary>
djsrt<TlsVersion> GetSupportedVersions();

CertificateChain LocalCertificate { get; }

CertificateChain RemoteCertificate { get; }

bool IsSecure { get; }

TlsConnectionEnd Entity { get; }

TlsCompressionMethod Compression { get; }

TlsParameters Parameters { get; set; }

ILogWriter LogWriter { get; set; }

ISocketFactory Factory { get; }

SocketState GetConnectionState();

bool Poll(int microSeconds, SocketSelectMode mode);

/// <summary>
/// The Send overloads take a buffer alone, with flags, with size and flags, with offset and size,
/// or as an ArraySegment; the full offset, size and flags form appears below next to BeginSend.
/// </summary>
int Send(byte[] buffer);

int Send(byte[] buffer, SocketFlags socketFlags);

int Send(byte[] buffer, int size, SocketFlags socketFlags);

int Send(byte[] buffer, int offset, int size);

int Send(System.ArraySegment<byte> buffer);

/// <summary>
/// Each Receive overload matches a Send overload, so every buffer form can be used for both reading
/// and writing.
/// </summary>
int Receive(byte[] buffer);

int Receive(byte[] buffer, SocketFlags socketFlags);

int Receive(byte[] buffer, int size, SocketFlags socketFlags);

int Receive(byte[] buffer, int offset, int size);

int Receive(System.ArraySegment<byte> buffer);

void Negotiate();

void Renegotiate();

void Unprotect();

void Connect(EndPoint remoteEP);

void Connect(string serverName, int serverPort);

/// <summary>
/// These follow the Begin/End pattern: each Begin call returns an IAsyncResult, which callers pass
/// to the matching End method to finish the operation.
/// </summary>
IAsyncResult BeginConnect(EndPoint remoteEP, AsyncCallback callback, object state);

IAsyncResult BeginConnect(
string serverName, int serverPort, AsyncCallback callback, object state);

void EndConnect(IAsyncResult asyncResult);

int Send(byte[] buffer, int offset, int size, SocketFlags socketFlags);

IAsyncResult BeginSend(byte[] buffer, int offset, int size, SocketFlags socketFlags,
AsyncCallback callback, object state);

int EndSend(IAsyncResult asyncResult);

int Receive(byte[] buffer, int offset, int size, SocketFlags socketFlags);

IAsyncResult BeginReceive(byte[] buffer, int offset, int size, SocketFlags socketFlags,
AsyncCallback callback, object state);

int EndReceive(IAsyncResult asyncResult);

IAsyncResult BeginNegotiate(AsyncCallback callback, object state);

void EndNegotiate(IAsyncResult asyncResult);

void Shutdown(SocketShutdown how);

void Close();

string TargetHost { get; set; }
}
}
