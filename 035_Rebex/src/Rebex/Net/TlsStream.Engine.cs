// Written from its callers (TlsStream): what the stream runs on. The protocol is a hand-on to 029's built TlsSocket and
// its engine (TlsCoreConnection, on .NET's SslStream): no second TLS engine. The transport (a socket, or a stream) is
// handed to the TlsSocket as its ISocket; the options, the parameters' resolution, the certificate check that raises
// the stream's ServerCertificateValidation event and the logger are the members TlsStream calls.
// The engine tells the parameters' ClientHello receiver of the client's greeting; it does no renegotiation and no
// client certificates, so the renegotiation event and the client certificate dispatcher are never reached.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Threading.Tasks;
using Rebex.Security.Certificates;
using IX509Certificate = Rebex.Security.Certificates.CertificateChain;
using LogWriter = Rebex.ILogWriter;

namespace Rebex
{
	internal static class MemUtils
	{
		public static BufferSlice<T> AsMemory<T>(T[] buffer, int offset, int count)
		{
			return new BufferSlice<T>(buffer, offset, count);
		}
	}

	internal static class SocketUtils
	{
		/// <summary>
		/// The Windows Sockets error code of the exception (10060 for a timeout).
		/// </summary>
		public static int ToWin32Error(SocketException e)
		{
			return (int)e.SocketErrorCode;
		}
	}
}

namespace Rebex.Net
{
	public enum NetworkSessionExceptionStatus
	{
		UnknownError = 0,
		Timeout = 1,
		// the statuses of 017's TelnetException and its channel
		UnclassifiableError = 2,
		ConnectFailure = 3,
		NameResolutionFailure = 4,
		ProxyNameResolutionFailure = 5,
		ProtocolError = 6,
		AsyncError = 7,
	}

	/// <summary>
	/// How strong the negotiated protection is: None before a handshake, Secure for TLS 1.2 and 1.3, Medium for TLS
	/// 1.0 and 1.1.
	/// </summary>
	public enum TlsConnectionStrength
	{
		None = 0,
		Weak = 1,
		Medium = 2,
		Secure = 3,
	}

	/// <summary>
	/// Whether a server asks the client for a certificate.
	/// </summary>
	public enum TlsCertificatePolicy
	{
		None = 0,
		Request = 1,
		Require = 2,
	}

	/// <summary>
	/// The options of a client authentication.
	/// </summary>
	public class TlsClientAuthenticationOptions
	{
		/// <summary>
		/// The server's name, checked against its certificate.
		/// </summary>
		public string CommonName { get; set; }

		public IX509Certificate ClientCertificate { get; set; }

		public string[] ApplicationProtocols { get; set; }
	}

	/// <summary>
	/// The options of a server authentication.
	/// </summary>
	public class TlsServerAuthenticationOptions
	{
		/// <summary>
		/// The server's certificate chain; its leaf certificate must hold the private key.
		/// </summary>
		public IX509Certificate Certificate { get; set; }

		public TlsCertificatePolicy? CertificatePolicy { get; set; }

		public string[] AcceptableAuthorities { get; set; }
	}

	/// <summary>
	/// The server's certificate chain to be validated; a handler accepts or rejects it (not accepted is refused).
	/// </summary>
	public class CertificateValidationEventArgs : EventArgs
	{
		private TlsCertificateAcceptance _result = TlsCertificateAcceptance.Bad;

		public CertificateValidationEventArgs(IX509Certificate certificateChain, string serverName)
		{
			CertificateChain = certificateChain;
			ServerName = serverName;
		}

		public IX509Certificate CertificateChain { get; private set; }

		public string ServerName { get; private set; }

		public TlsCertificateAcceptance Result => _result;

		public void Accept()
		{
			_result = TlsCertificateAcceptance.Accept;
		}

		public void Reject(TlsCertificateAcceptance reason)
		{
			_result = reason == TlsCertificateAcceptance.Accept ? TlsCertificateAcceptance.Bad : reason;
		}
	}

	/// <summary>
	/// A client asked an established server connection for a new handshake.
	/// </summary>
	public class RenegotiationRequestedEventArgs : EventArgs
	{
		/// <summary>
		/// Set to refuse the new handshake.
		/// </summary>
		public bool Refuse { get; set; }
	}

	/// <summary>
	/// Told of each ClientHello a server receives, with the server name the client asked for (SNI, or null);
	/// renegotiation is true when the connection is secured already.
	/// </summary>
	public abstract class TlsClientHelloReceiver
	{
		public abstract void OnClientHello(string serverName, bool renegotiation);
	}

	/// <summary>
	/// Raises the stream's RenegotiationRequested event on a renegotiating ClientHello, after the receiver the
	/// parameters held.
	/// </summary>
	internal class TlsHandshakeRenegotiationReceiver : TlsClientHelloReceiver
	{
		private readonly ServerProtocol _protocol;
		private readonly ITlsServerSupport _owner;
		private readonly TlsClientHelloReceiver _inner;

		public TlsHandshakeRenegotiationReceiver(ServerProtocol protocol, ITlsServerSupport owner, TlsClientHelloReceiver inner)
		{
			_protocol = protocol;
			_owner = owner;
			_inner = inner;
		}

		public override void OnClientHello(string serverName, bool renegotiation)
		{
			if (_inner != null)
				_inner.OnClientHello(serverName, renegotiation);
			if (!renegotiation || !_owner.HasRenegotiationHandlers)
				return;

			RenegotiationRequestedEventArgs e = new RenegotiationRequestedEventArgs();
			_owner.OnRenegotiationRequested(e);
			if (e.Refuse)
				throw new TlsException("Renegotiation refused.");
		}
	}

	/// <summary>
	/// Answers a server's certificate request; the handler the parameters held answers when this one has none.
	/// </summary>
	public class TlsCertificateRequestHandler
	{
		public virtual IX509Certificate Request(string[] acceptableAuthorities)
		{
			return null;
		}
	}

	internal class TlsDefaultCertificateDispatcher : TlsCertificateRequestHandler
	{
		private readonly IX509Certificate _certificate;
		private readonly TlsCertificateRequestHandler _inner;

		public TlsDefaultCertificateDispatcher(IX509Certificate certificate, TlsCertificateRequestHandler inner)
		{
			_certificate = certificate;
			_inner = inner;
		}

		public override IX509Certificate Request(string[] acceptableAuthorities)
		{
			if (_certificate != null)
				return _certificate;
			return _inner == null ? null : _inner.Request(acceptableAuthorities);
		}
	}

	/// <summary>
	/// TlsStream's members of 029's TlsParameters (the TLS settings under the clients' name).
	/// </summary>
	public partial class TlsParameters
	{
		private string[] _acceptableAuthorities = new string[0];

		/// <summary>
		/// The TLS versions allowed.
		/// </summary>
		public TlsVersion Version { get; set; } = TlsVersion.Any;

		/// <summary>
		/// Which side of the connection these parameters are for (as <see cref="TlsSettings.ConnectionEnd"/>).
		/// </summary>
		public TlsConnectionEnd Entity
		{
			get => ConnectionEnd;
			set => ConnectionEnd = value;
		}

		/// <summary>
		/// The server's name a client checks the server's certificate against.
		/// </summary>
		public string CommonName { get; set; }

		public TlsClientHelloReceiver ClientHelloReceiver { get; set; }

		public TlsCertificateRequestHandler CertificateRequestHandler { get; set; }

		/// <summary>
		/// The server's certificates (as <see cref="TlsSettings.Certificate"/>, the first one).
		/// </summary>
		public IX509Certificate[] Certificates
		{
			get => Certificate == null ? new IX509Certificate[0] : new[] { Certificate };
			set => Certificate = value == null || value.Length == 0 ? null : value[0];
		}

		public TlsCertificatePolicy CertificatePolicy { get; set; }

		public string[] AcceptableAuthorities
		{
			get => _acceptableAuthorities;
			set => _acceptableAuthorities = value ?? new string[0];
		}

		public void SetApplicationLayerProtocols(string[] protocols)
		{
			ApplicationProtocols = protocols;
		}

		/// <summary>
		/// An unlocked copy with TlsStream's members; the certificates and handlers are shared.
		/// </summary>
		public TlsParameters CloneParameters()
		{
			TlsParameters clone = new TlsParameters();
			clone.ConnectionEnd = ConnectionEnd;
			clone.Certificate = Certificate;
			clone.CertificateVerifier = CertificateVerifier;
			clone.ApplicationProtocols = ApplicationProtocols;
			clone.Version = Version;
			clone.CommonName = CommonName;
			clone.ClientHelloReceiver = ClientHelloReceiver;
			clone.CertificateRequestHandler = CertificateRequestHandler;
			clone.CertificatePolicy = CertificatePolicy;
			clone.AcceptableAuthorities = AcceptableAuthorities;
			return clone;
		}
	}

	/// <summary>
	/// The owner of a server's certificate check (TlsStream): its event and resolver.
	/// </summary>
	internal interface IX509ValidationSupport
	{
		bool HasServerCertificateValidationHandlers { get; }

		void OnServerCertificateValidation(CertificateValidationEventArgs e);

		TlsParametersResolver ParametersResolver { get; }
	}

	/// <summary>
	/// The owner of a server-side protocol (TlsStream): its logger and renegotiation event.
	/// </summary>
	internal interface ITlsServerSupport
	{
		TlsLogger Logger { get; }

		bool HasRenegotiationHandlers { get; }

		void OnRenegotiationRequested(RenegotiationRequestedEventArgs e);
	}

	/// <summary>
	/// Makes the parameters of one session from the owner's: a copy, with the owner's certificate event as the
	/// certificate check when it has handlers.
	/// </summary>
	internal abstract class TlsParametersResolver
	{
		internal abstract BindingSpec GetBindingSpec();

		public TlsParameters Resolve(TlsParameters parameters, IX509ValidationSupport owner, object context, Func<string, Exception> createException)
		{
			if (parameters == null)
				throw createException("TLS parameters are missing.");

			TlsParameters resolved = parameters.CloneParameters();
			if (owner != null && owner.HasServerCertificateValidationHandlers)
				resolved.CertificateVerifier = new EventCertificateVerifier(owner, resolved);
			return resolved;
		}

		/// <summary>
		/// The server's chain goes to the owner's ServerCertificateValidation event, which decides.
		/// </summary>
		private class EventCertificateVerifier : ICertificateVerifier
		{
			private readonly IX509ValidationSupport _owner;
			private readonly TlsParameters _parameters;

			public EventCertificateVerifier(IX509ValidationSupport owner, TlsParameters parameters)
			{
				_owner = owner;
				_parameters = parameters;
			}

			public TlsCertificateAcceptance Verify(TlsSocket socket, string commonName, CertificateChain certificateChain)
			{
				CertificateValidationEventArgs e = new CertificateValidationEventArgs(certificateChain, commonName ?? _parameters.CommonName);
				_owner.OnServerCertificateValidation(e);
				return e.Result;
			}
		}
	}

	public enum BindingKind
	{
		/// <summary>
		/// tls-unique (RFC 5929): the first Finished message of the connection.
		/// </summary>
		Unique = 0,

		/// <summary>
		/// tls-server-end-point (RFC 5929): the hash of the server's certificate.
		/// </summary>
		EndPoint = 1,
	}

	/// <summary>
	/// A channel binding asked for.
	/// </summary>
	public class BindingSpec
	{
		private BindingSpec(BindingKind kind)
		{
			Kind = kind;
		}

		public BindingKind Kind { get; private set; }

		public static BindingSpec FromBinding(BindingKind kind)
		{
			return new BindingSpec(kind);
		}
	}

	/// <summary>
	/// The answer to a channel binding request: the binding's data, or none.
	/// </summary>
	public class BindingServicePack
	{
		private BindingServicePack(BindingSpec spec, byte[] data)
		{
			Spec = spec;
			Data = data;
		}

		public BindingSpec Spec { get; private set; }

		public byte[] Data { get; private set; }

		public bool IsEmpty => Data == null;

		public static BindingServicePack MakeEmpty(BindingSpec spec)
		{
			return new BindingServicePack(spec, null);
		}
	}

	internal interface IBindingServiceProvider
	{
		BindingServicePack RequestBindingSpec(BindingSpec bindingSpecification);

		bool HasBindingSpecRequest(BindingSpec bindingSpecification);
	}

	/// <summary>
	/// The log writer of a TLS stream, as an ILogWriter that hands on to the writer set (none: nothing is written).
	/// </summary>
	internal class TlsLogger : ILogWriter
	{
		private readonly Type _type;
		private readonly int _id;

		public TlsLogger(Type type, int id, LogWriter writer)
		{
			_type = type;
			_id = id;
			LogWriter = writer;
		}

		public LogWriter LogWriter { get; set; }

		public LogLevel Level
		{
			get => LogWriter == null ? LogLevel.Off : LogWriter.Level;
			set
			{
				if (LogWriter != null)
					LogWriter.Level = value;
			}
		}

		public void Write(LogLevel level, Type objectType, int objectId, string area, string message)
		{
			LogWriter writer = LogWriter;
			if (writer != null && level >= writer.Level)
				writer.Write(level, objectType, objectId, area, message);
		}

		public void Write(LogLevel level, Type objectType, int objectId, string area, string message, byte[] buffer, int offset, int length)
		{
			LogWriter writer = LogWriter;
			if (writer != null && level >= writer.Level)
				writer.Write(level, objectType, objectId, area, message, buffer, offset, length);
		}

		public void WriteException(LogLevel level, string area, string format, Exception e)
		{
			Write(level, _type, _id, area, string.Format(format, e));
		}
	}

	/// <summary>
	/// The transport a TLS stream runs over, as the ISocket a TlsSocket takes.
	/// </summary>
	internal abstract class ProtocolIO
	{
		internal abstract ISocket Transport { get; }

		public void Close()
		{
			Transport.Close();
		}
	}

	internal sealed class SocketProtocolIO : ProtocolIO
	{
		private readonly ISocket _transport;

		public SocketProtocolIO(Socket socket)
		{
			_transport = new TransportSocket(socket);
		}

		internal override ISocket Transport => _transport;
	}

	/// <summary>
	/// A connected stream as a socket: sending writes to it, receiving reads from it.
	/// </summary>
	internal sealed class StreamProtocolIO : ProtocolIO, ISocket
	{
		private readonly Stream _stream;
		private readonly EndPoint _localEndPoint;
		private readonly EndPoint _remoteEndPoint;
		private int _timeout = System.Threading.Timeout.Infinite;
		private bool _closed;

		public StreamProtocolIO(Stream stream, EndPoint localEndPoint, EndPoint remoteEndPoint)
		{
			_stream = stream;
			_localEndPoint = localEndPoint;
			_remoteEndPoint = remoteEndPoint;
		}

		internal override ISocket Transport => this;

		public int Timeout
		{
			get => _timeout;
			set
			{
				_timeout = value;
				if (_stream.CanTimeout)
				{
					int ms = value <= 0 ? System.Threading.Timeout.Infinite : value;
					_stream.ReadTimeout = ms;
					_stream.WriteTimeout = ms;
				}
			}
		}

		public bool Connected => !_closed;

		public EndPoint LocalEndPoint => _localEndPoint;

		public EndPoint RemoteEndPoint => _remoteEndPoint;

		public bool Poll(int microSeconds, SocketSelectMode mode)
		{
			throw new NotSupportedException("A stream cannot be polled.");
		}

		public void Connect(EndPoint remoteEP)
		{
			throw new NotSupportedException("The stream is connected already.");
		}

		public void Connect(string serverName, int serverPort)
		{
			throw new NotSupportedException("The stream is connected already.");
		}

		public int Send(byte[] buffer, int offset, int count, SocketFlags socketFlags)
		{
			_stream.Write(buffer, offset, count);
			_stream.Flush();
			return count;
		}

		public int Receive(byte[] buffer, int offset, int count, SocketFlags socketFlags)
		{
			return _stream.Read(buffer, offset, count);
		}

		/// <summary>
		/// A stream has no half-close; only closing it ends both ways.
		/// </summary>
		public void Shutdown(SocketShutdown how)
		{
		}

		void ISocket.Close()
		{
			_closed = true;
			_stream.Dispose();
		}
	}

	/// <summary>
	/// One side of a TLS stream's connection, handed on to a TlsSocket over the stream's transport.
	/// </summary>
	internal abstract class TlsStreamProtocol : IBindingServiceProvider
	{
		private readonly ProtocolIO _io;
		private readonly TlsSocket _socket;
		private readonly TlsConnectionEnd _end;
		private TlsParameters _parameters;
		private IX509Certificate _peerCertificate;
		private int _writeTimeout = System.Threading.Timeout.Infinite;

		protected TlsStreamProtocol(ProtocolIO io, TlsConnectionEnd end)
		{
			_io = io;
			_end = end;
			_socket = new TlsSocket(io.Transport);
		}

		public TlsConnectionEnd ConnectionEnd => _end;

		/// <summary>
		/// The session's parameters; set before the handshake.
		/// </summary>
		public TlsParameters Parameters
		{
			get => _parameters;
			set => _parameters = value;
		}

		public TlsLogger LogWriter
		{
			set => _socket.Logger = value;
		}

		public int ReadTimeout
		{
			get => _socket.ReadTimeout;
			set => _socket.ReadTimeout = value;
		}

		/// <summary>
		/// Kept for the stream; the transport takes one time-out for both ways (the read time-out).
		/// </summary>
		public int WriteTimeout
		{
			get => _writeTimeout;
			set => _writeTimeout = value;
		}

		public string ProtocolName
		{
			get
			{
				TlsSessionInformation session = _socket.IsSecured ? _socket.Session : null;
				if (session == null)
					return null;
				switch (session.Protocol)
				{
					case SslProtocols.Tls13: return "TLS 1.3";
					case SslProtocols.Tls12: return "TLS 1.2";
#pragma warning disable SYSLIB0039
					case SslProtocols.Tls11: return "TLS 1.1";
					case SslProtocols.Tls: return "TLS 1.0";
#pragma warning restore SYSLIB0039
					default: return session.Protocol.ToString();
				}
			}
		}

		public TlsConnectionStrength ConnectionStrength
		{
			get
			{
				TlsSessionInformation session = _socket.IsSecured ? _socket.Session : null;
				if (session == null)
					return TlsConnectionStrength.None;
				if (session.Protocol == SslProtocols.Tls13 || session.Protocol == SslProtocols.Tls12)
					return TlsConnectionStrength.Secure;
#pragma warning disable SYSLIB0039
				if (session.Protocol == SslProtocols.Tls11 || session.Protocol == SslProtocols.Tls)
#pragma warning restore SYSLIB0039
					return TlsConnectionStrength.Medium;
				return TlsConnectionStrength.Weak;
			}
		}

		/// <summary>
		/// The server's certificate chain: its own on the server side, the one it sent on the client side.
		/// </summary>
		public IX509Certificate ServerCertificate => _end == TlsConnectionEnd.Server ? (_parameters == null ? null : _parameters.Certificate) : _peerCertificate;

		/// <summary>
		/// The engine does no client certificates: none on either side.
		/// </summary>
		public IX509Certificate ClientCertificate => null;

		public void PerformHandshake()
		{
			TlsParameters parameters = (_parameters ?? new TlsParameters()).CloneParameters();
			parameters.ConnectionEnd = _end;
			if (_end == TlsConnectionEnd.Client && parameters.CertificateVerifier != null)
				parameters.CertificateVerifier = new PeerCertificateRecorder(this, parameters.CertificateVerifier);
			_socket.Settings = parameters;
			_socket.RemoteHostname = parameters.CommonName;
			try
			{
				_socket.Negotiate();
			}
			catch (Exception e) when (IsTransportError(e))
			{
				throw Wrap(e);
			}
		}

		public Task PerformHandshakeAsync()
		{
			return Task.Run(new Action(PerformHandshake));
		}

		public int Read(byte[] buffer, int offset, int count)
		{
			try
			{
				return _socket.Receive(buffer, offset, count);
			}
			catch (Exception e) when (IsTransportError(e))
			{
				throw Wrap(e);
			}
		}

		/// <summary>
		/// Sends the data and returns how much of it was sent.
		/// </summary>
		public int Write(BufferSlice<byte> data)
		{
			try
			{
				return _socket.Send(data.Buffer, data.Start, data.Length);
			}
			catch (Exception e) when (IsTransportError(e))
			{
				throw Wrap(e);
			}
		}

		public Task<int> ReadAsync(ArraySegment<byte> buffer)
		{
			return Task.Run(() => Read(buffer.Array, buffer.Offset, buffer.Count));
		}

		public Task<int> WriteAsync(BufferSlice<byte> data)
		{
			return Task.Run(() => Write(data));
		}

		public void Shutdown(SocketShutdown how)
		{
			_socket.Shutdown(how);
		}

		public Task ShutdownSendAsync()
		{
			return Task.Run(() => Shutdown(SocketShutdown.Send));
		}

		/// <summary>
		/// Ends the TLS session (sending its closure alert) and closes the transport.
		/// </summary>
		public void Close()
		{
			try
			{
				_socket.Close();
			}
			finally
			{
				_io.Close();
			}
		}

		public Task CloseAsync()
		{
			return Task.Run(new Action(Close));
		}

		/// <summary>
		/// The built engine exposes neither the Finished messages nor the certificate hash: no binding is given.
		/// </summary>
		public BindingServicePack RequestBindingSpec(BindingSpec bindingSpecification)
		{
			return BindingServicePack.MakeEmpty(bindingSpecification);
		}

		public bool HasBindingSpecRequest(BindingSpec bindingSpecification)
		{
			return false;
		}

		private static bool IsTransportError(Exception e)
		{
			return e is IOException || e is AuthenticationException || e is SocketException || e is InvalidOperationException;
		}

		private static TlsException Wrap(Exception e)
		{
			for (Exception cur = e; cur != null; cur = cur.InnerException)
			{
				SocketException se = cur as SocketException;
				if (se != null && se.SocketErrorCode == SocketError.TimedOut)
					return new TlsException(e.Message, e, NetworkSessionExceptionStatus.Timeout);
			}
			return new TlsException(e.Message, e);
		}

		/// <summary>
		/// Keeps the chain the server sent, then lets the check the parameters held decide. Without one the platform's
		/// check decides and the chain is not kept.
		/// </summary>
		private class PeerCertificateRecorder : ICertificateVerifier
		{
			private readonly TlsStreamProtocol _owner;
			private readonly ICertificateVerifier _inner;

			public PeerCertificateRecorder(TlsStreamProtocol owner, ICertificateVerifier inner)
			{
				_owner = owner;
				_inner = inner;
			}

			public TlsCertificateAcceptance Verify(TlsSocket socket, string commonName, CertificateChain certificateChain)
			{
				_owner._peerCertificate = certificateChain;
				return _inner.Verify(socket, commonName, certificateChain);
			}
		}
	}

	internal sealed class ClientProtocol : TlsStreamProtocol
	{
		public ClientProtocol(ProtocolIO io)
			: base(io, TlsConnectionEnd.Client)
		{
		}
	}

	internal sealed class ServerProtocol : TlsStreamProtocol
	{
		public ServerProtocol(ProtocolIO io)
			: base(io, TlsConnectionEnd.Server)
		{
		}
	}
}
