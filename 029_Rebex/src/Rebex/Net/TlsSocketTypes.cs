// Written from its callers (TlsSocket, TlsCoreConnection): the small types a TLS socket names, and its texts.
using System;
using System.Security.Authentication;
using System.Threading.Tasks;
using ITransportSocket = Rebex.Net.ISocket;
using TaskApm = przdo.TaskAsyncResultHelper;

namespace Rebex.Net
{
	internal enum ReadWriteType
	{
		None = 0,
		Read = 1,
		Write = 2,
	}

	internal enum TlsConnectionState
	{
		Unsecured = 0,
		Negotiating = 1,
		Secure = 2,
		Closed = 3,
	}

	/// <summary>
	/// A handshake message as the debug log receives it.
	/// </summary>
	internal interface ITlsHandshakeMessage
	{
	}

	/// <summary>
	/// The cipher a TLS connection agreed on, named as the platform names its cipher suite.
	/// </summary>
	public class TlsCipher
	{
		public static readonly TlsCipher None = new TlsCipher("None");

		public TlsCipher(string name)
		{
			Name = name;
		}

		public string Name { get; private set; }

		public override string ToString()
		{
			return Name;
		}
	}

	/// <summary>
	/// What an established TLS session is: its protocol version and cipher.
	/// </summary>
	public class TlsSessionInformation
	{
		internal TlsSessionInformation(SslProtocols protocol, TlsCipher cipher)
		{
			Protocol = protocol;
			Cipher = cipher;
		}

		public SslProtocols Protocol { get; private set; }

		public TlsCipher Cipher { get; private set; }
	}

	/// <summary>
	/// Item names for <see cref="TlsSocket.GetApplicationLayerProtocol"/>.
	/// </summary>
	internal static class Tlsel
	{
		public const string LocalAppLayerProtocols = "LocalAppLayerProtocols";
		public const string RemoteAppLayerProtocols = "RemoteAppLayerProtocols";
	}

	/// <summary>
	/// Traces a socket's communication events; the caller hands one in and the socket disposes it on Close.
	/// </summary>
	public abstract class EventLogger : IDisposable
	{
		public abstract void Dispose();
	}

	public interface IAsyncContext
	{
		bool IsSynchronousOnly { get; }
	}

	/// <summary>
	/// A transport socket as a TLS socket wraps it; its type names the TLS socket's log entries.
	/// </summary>
	internal class TlsSocketWrapper
	{
		public TlsSocketWrapper(ITransportSocket socket)
		{
			Socket = socket;
		}

		public ITransportSocket Socket { get; private set; }
	}

	/// <summary>
	/// Runs a blocking call on the thread pool, as a task or in the Begin/End pattern.
	/// </summary>
	internal static class AsyncHelper
	{
		public static IAsyncResult BeginInvoke<T>(Func<T> func, AsyncCallback callback, object state)
		{
			return TaskApm.Begin(callback, state, Task.Run(func));
		}

		public static T EndInvoke<T>(IAsyncResult asyncResult)
		{
			return TaskApm.End<T>(asyncResult);
		}

		public static Task Run(Action action)
		{
			return Task.Run(action);
		}
	}

	internal static class Strings
	{
		public const string SettingsLocked = "Cannot change parameters that are being used for a socket at the moment.";
		public const string AlreadySecured = "Socket is already secured.";
		public const string NotSecured = "Socket has not been secured yet.";
		public const string NotInitialized = "TLS connection has not been initialized.";
		public const string RenegotiationNotSupported = "Renegotiation is not supported.";
		public const string NoServerCertificate = "No server certificate with a private key is set.";
		public const string CertificateRefused = "Server certificate was refused: {0}.";
		public const string DebugInformation = "Information.";
		public const string InfoPrefix = "Info ";
		public const string SecuredCipher = "Connection secured using cipher: {0}.";
		public const string ReadSuffix = " (received)";
		public const string WriteSuffix = " (sent)";
		public const string Info = "Info";
		public const string HandshakeMessage = "HandshakeMessage";
		public const string Alert = "Alert";
		public const string StateChange = "StateChange";
		public const string CiperSpec = "CipherSpec";
		public const string UnknownGroup = "UnknownGroup:";
		public const string Event_Information = "Information";
		public const string Event_Warning = "Warning";
		public const string Event_Error = "Error";
		public const string Event_HelloRequest = "HelloRequest";
		public const string Event_ClientHello = "ClientHello";
		public const string Event_ServerHello = "ServerHello";
		public const string Event_Certificate = "Certificate";
		public const string Event_ServerKeyExchange = "ServerKeyExchange";
		public const string Event_CertificateRequest = "CertificateRequest";
		public const string Event_ServerHelloDone = "ServerHelloDone";
		public const string Event_CertificateVerify = "CertificateVerify";
		public const string Event_ClientKeyExchange = "ClientKeyExchange";
		public const string Event_Finished = "Finished";
		public const string Event_UnknownHandshakeMessage = "UnknownHandshakeMessage";
		public const string Event_Negotiating = "Negotiating";
		public const string Event_Secured = "Secured";
		public const string Event_Closed = "Closed";
		public const string Event_ChangeCipherSpec = "ChangeCipherSpec";
		public const string Event_Unknown = "Unknown:";
	}
}
