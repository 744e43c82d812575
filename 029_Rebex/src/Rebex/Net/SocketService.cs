/*
 * Builds the socket that carries a protocol connection, either straight to the destination or to
 * an HTTP CONNECT or SOCKS proxy. The static Create factory picks the subclass from the connection
 * type, honours the bypass rule and copies the settings into the shared protected fields.
 * Subclasses implement Connect, Bind and Accept on top of the helpers here: CreateConnectedSocket
 * or its async twin opens and registers the socket, ResolveHost turns names into addresses, and
 * SendInt writes whole buffers. The socket reference and the disposed flag are shared state
 * guarded by m_socket_sync. Close and StealSocket both mark the service disposed, so a later
 * CreateConnectedSocket call throws instead of attaching a new socket.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Rebex.Net
{
	/// @exclude
	internal abstract class SocketService
	{
		/// <summary>
		/// Guards socket and disposed; it is held only while these fields are swapped, never during
		/// network I/O.
		/// </summary>
		protected readonly object m_socket_sync;

		protected ProxySettings m_proxy_settings;

		protected string? host;

		protected ConnectionType connection_type;

		protected string? connect_username;

		protected string? connect_password;

		protected string? connect_domain;

		protected string? proxy_host;

		/// <summary>
		/// Stays -1 for direct connections; Create copies the real value only for proxy types.
		/// </summary>
		protected int proxy_port;

		protected AddressFamilyPolicy address_family_policy;

		protected IPAddress? source_address;

		protected Encoding line_encoding;

		/// <summary>
		/// Defaults to 8192, but Create overwrites it with the settings value; a null value leaves
		/// the socket's own size.
		/// </summary>
		protected int? receive_buffer;

		protected int? send_buffer;

		private SocketWrapper? socket;

		/// <summary>
		/// Set by Close and StealSocket; once true, CreateConnectedSocket refuses to register a new
		/// socket.
		/// </summary>
		private bool disposed;

		/// <summary>
		/// Milliseconds, as passed to WaitOne in ResolveHost; a value of zero or less means the DNS
		/// lookup waits without limit.
		/// </summary>
		protected int Timeout;

		private DiagnosticsLogger? diag_logger;

		private static int next_instance;

		/// <summary>
		/// Taken from next_instance and passed to the logger, so that lines from several services
		/// can be told apart.
		/// </summary>
		private readonly int instance;

		/// <summary>
		/// Null before a connect and after Close or StealSocket.
		/// </summary>
		protected SocketWrapper? SocketInt => socket;

		public abstract EndPoint Connect(EndPoint remoteEP);

		public abstract EndPoint Bind(ProtocolSocket controlSocket);

		public abstract EndPoint Accept();

		protected SocketService()
		{
			m_socket_sync = new object();
			// Interlocked gives concurrent constructors distinct numbers; the first service gets
			// 1.
			instance = Interlocked.Increment(ref next_instance);
			proxy_port = -1;
			address_family_policy = AddressFamilyPolicy.Default;
			line_encoding = Utils.LatinEncoding;
			receive_buffer = 8192;
			send_buffer = 8192;
		}

		protected void diag_log(LogLevel level, string? subject1, string? subject2, byte[] buf, int offset, int count)
		{
			// The field is read once into a local, so the null check and the call see the same
			// logger.
			DiagnosticsLogger? diagnosticsLogger = diag_logger;
			// A message is logged only when its level's numeric value is at least the logger's
			// level.
			if (diagnosticsLogger != null && (int)diagnosticsLogger.Level <= (int)level)
			{
				diagnosticsLogger.LogMessage(level, typeof(ProtocolSocket), instance, subject1, subject2, buf, offset, count);
			}
		}

		protected void diag_log(LogLevel level, string? subject1, string? subject2, params object[]? args)
		{
			DiagnosticsLogger? diagnosticsLogger = diag_logger;
			if (diagnosticsLogger != null && (int)diagnosticsLogger.Level <= (int)level)
			{
				// Formatting runs only when arguments are given; otherwise subject2 is logged
				// verbatim, and braces in it are not treated as placeholders.
				string? text = ((args != null && args.Length != 0) ? StringUtils.Format(subject2, args) : subject2);
				diagnosticsLogger.LogMessage(level, typeof(ProtocolSocket), instance, subject1, text);
			}
		}

		/// <summary>
		/// The socket is detached under the lock but closed outside it, so a slow close never
		/// blocks other callers of the lock. The service is marked disposed even when no socket
		/// exists.
		/// </summary>
		public virtual void Close()
		{
			SocketWrapper? obj;
			lock (m_socket_sync)
			{
				obj = socket;
				socket = null;
				disposed = true;
			}
			obj?.Close();
		}

		/// <summary>
		/// Hands ownership of the socket to the caller and leaves this service disposed. If no
		/// socket exists, it still marks the service disposed and then throws.
		/// </summary>
		public SocketWrapper StealSocket()
		{
			lock (m_socket_sync)
			{
				SocketWrapper? obj = socket;
				socket = null;
				disposed = true;
				return obj ?? throw new InvalidOperationException(Res.GetString("ErrorNoSocket"));
			}
		}

		/// <summary>
		/// Does not check disposed, unlike CreateConnectedSocket.
		/// </summary>
		protected void SetSocket(SocketWrapper value)
		{
			lock (m_socket_sync)
			{
				socket = value;
			}
		}

		protected void CreateConnectedSocket(IPEndPoint destination)
		{
			SocketWrapper socket = new SocketWrapper();
			// Buffer sizes are applied only when neither runtime option asks for system or
			// unlimited buffers.
			if (!RuntimeOptions.UseSystemSocketBuffers && !RuntimeOptions.FallbackToUnlimitedSocketBuffers)
			{
				if (receive_buffer.HasValue)
				{
					socket.ReceiveBufferSize = receive_buffer.Value;
				}
				if (send_buffer.HasValue)
				{
					socket.SendBufferSize = send_buffer.Value;
				}
			}
			socket.Timeout = Timeout;
			socket.LingerState = true;
			// The socket is registered before binding and connecting, so a concurrent Close can
			// reach it while the connect is in progress.
			lock (m_socket_sync)
			{
				if (disposed)
				{
					throw new NetworkException(Res.GetString("ErrorIO1Closing"), RebexError.Closing);
				}
				this.socket = socket;
			}
			// With a non-default policy, the policy binds to the source address or to the wildcard
			// of the destination's family; for example, an IPv6 destination with no source address
			// binds to IPv6Any.
			if (address_family_policy != AddressFamilyPolicy.Default)
			{
				socket.SetAddressFamily(destination.AddressFamily);
				IPAddress anyAddress = destination.AddressFamily == AddressFamily.InterNetworkV6
					? IPAddress.IPv6Any : IPAddress.Any;
				address_family_policy.AdjustBind(socket.Socket, source_address ?? anyAddress);
			}
			else if (source_address != null)
			{
				socket.SetAddressFamily(destination.AddressFamily);
				socket.Socket.Bind(new IPEndPoint(source_address, 0));
			}
			bool flag = destination.AddressFamily == AddressFamily.InterNetworkV6;
			string text = ((connection_type == ConnectionType.Direct) ? "connecting socket to {0} ({1}:{2}{3}/{4})" : "connecting to the proxy through which we will connect to {0} ({1}:{2}{3}/{4})");
			diag_log(LogLevel.Info, "SocketService", text, ProtocolSettings.GetConnectionTypeName(connection_type), destination.Address, destination.Port, flag ? " IPv6" : "", flag ? " IPv6" : "");
			socket.Connect(destination);
			diag_log(LogLevel.Info, "SocketService", "connected", new object[0]);
		}

		/// <summary>
		/// Follows the same steps as CreateConnectedSocket, but the connect is awaited without
		/// capturing the synchronization context.
		/// </summary>
		protected async Task CreateConnectedSocketAsync(IPEndPoint destination)
		{
			SocketWrapper socket = new SocketWrapper();
			if (!RuntimeOptions.UseSystemSocketBuffers && !RuntimeOptions.FallbackToUnlimitedSocketBuffers)
			{
				if (send_buffer.HasValue)
				{
					socket.SendBufferSize = send_buffer.Value;
				}
				if (receive_buffer.HasValue)
				{
					socket.ReceiveBufferSize = receive_buffer.Value;
				}
			}
			socket.Timeout = Timeout;
			socket.LingerState = true;
			lock (m_socket_sync)
			{
				if (disposed)
				{
					throw new NetworkException(Res.GetString("ErrorIO1Closing"), RebexError.Closing);
				}
				this.socket = socket;
			}
			if (address_family_policy != AddressFamilyPolicy.Default)
			{
				socket.SetAddressFamily(destination.AddressFamily);
				IPAddress anyAddress = destination.AddressFamily == AddressFamily.InterNetworkV6
					? IPAddress.IPv6Any : IPAddress.Any;
				address_family_policy.AdjustBind(socket.Socket, source_address ?? anyAddress);
			}
			else if (source_address != null)
			{
				socket.SetAddressFamily(destination.AddressFamily);
				socket.Socket.Bind(new IPEndPoint(source_address, 0));
			}
			bool isV6 = destination.AddressFamily == AddressFamily.InterNetworkV6;
			string message = ((connection_type == ConnectionType.Direct) ? "connecting socket to {0} ({1}:{2}{3}/{4})" : "connecting to the proxy through which we will connect to {0} ({1}:{2}{3}/{4})");
			diag_log(LogLevel.Info, "SocketService", message, ProtocolSettings.GetConnectionTypeName(connection_type), destination.Address, destination.Port, isV6 ? " IPv6" : "", isV6 ? " IPv6" : "");
			await socket.ConnectAsync(destination).ConfigureAwait(false);
			diag_log(LogLevel.Info, "SocketService", "connected", new object[0]);
		}

		/// <summary>
		/// Send may accept fewer bytes than asked, so the loop advances offset until all are
		/// written. For example, 10000 bytes might go out as 8192 and then 1808. The whole buffer
		/// is logged once before sending, and a socket must already be set.
		/// </summary>
		protected void SendInt(byte[] buf)
		{
			diag_log(LogLevel.Debug, "SocketService", "SENDING", buf, 0, buf.Length);
			int offset = 0;
			int remaining = buf.Length;
			while (remaining > 0)
			{
				int sent = SocketInt.Send(buf, offset, remaining, SocketFlags.None);
				offset += sent;
				remaining -= sent;
			}
		}

		/// <summary>
		/// An IPEndPoint becomes its address text here, which ResolveHost then parses back without
		/// any DNS lookup.
		/// </summary>
		protected IPEndPoint ResolveHost(DnsEndPoint destination, RebexError err)
		{
			GetHostAndPort(destination, out var host, out var port);
			return ResolveHost(host, port, err);
		}

		/// <summary>
		/// Literal addresses return at once. Names are looked up, with a Timeout-bounded wait when
		/// Timeout is positive. Both a timeout and a SocketException surface as NetworkException
		/// carrying err.
		/// </summary>
		protected IPEndPoint? ResolveHost(string host, int port, RebexError err)
		{
			IPEndPoint? endPoint = DnsResolver.ParseEndPoint(host, port);
			if (endPoint != null)
			{
				return endPoint;
			}
			diag_log(LogLevel.Info, "SocketService", "resolving host name \"{0}\"", host);
			try
			{
				IPHostEntry hostEntry;
				if (Timeout <= 0)
				{
					hostEntry = DnsResolver.GetHostEntry(host);
				}
				else
				{
					IAsyncResult asyncResult = DnsResolver.BeginGetHostEntry(host, null);
					// The wait gives up after Timeout milliseconds; the pending lookup is not
					// ended here.
					if (!asyncResult.AsyncWaitHandle.WaitOne(Timeout, exitContext: false))
					{
						throw new NetworkException(Res.GetString("ErrorConnectTimeout"), err);
					}
					hostEntry = DnsResolver.EndGetHostEntry(asyncResult);
				}
				return DnsResolver.ToIPEndPoint(hostEntry, port);
			}
			catch (SocketException ex)
			{
				throw new NetworkException(Res.GetString("ErrorConnect"), err, ex);
			}
		}

		protected async Task<IPEndPoint?> ResolveHostAsync(string host, int port, RebexError err)
		{
			IPEndPoint? endPoint = DnsResolver.ParseEndPoint(host, port);
			if (endPoint != null)
			{
				return endPoint;
			}
			diag_log(LogLevel.Info, "SocketService", "resolving host name \"{0}\"", host);
			try
			{
				// The Begin/End lookup is wrapped as a task so it can be awaited under
				// TaskTimeout.
				Task<IPHostEntry> lookup = AsyncPattern.FromBeginEnd<IPHostEntry>(callback => DnsResolver.BeginGetHostEntry(host, callback), DnsResolver.EndGetHostEntry);
				IPHostEntry hostEntry = await TaskTimeout.WithTimeout<IPHostEntry>(lookup, Timeout).ConfigureAwait(false);
				return DnsResolver.ToIPEndPoint(hostEntry, port);
			}
			catch (TimeoutException)
			{
				throw new NetworkException(Res.GetString("ErrorConnectTimeout"), err);
			}
			catch (SocketException ex)
			{
				throw new NetworkException(Res.GetString("ErrorConnect"), err, ex);
			}
		}

		/// <summary>
		/// Writes 4 bytes for IPv4 or 16 for IPv6 at offset; the caller must leave room for them.
		/// </summary>
		protected static void AddressToBytes(IPAddress address, byte[] buf, int offset)
		{
			address.GetAddressBytes().CopyTo(buf, offset);
		}

		/// <summary>
		/// Only IPEndPoint and DnsEndPoint are accepted; any other endpoint type throws
		/// OperationNotSupported.
		/// </summary>
		protected static void GetHostAndPort(EndPoint endpoint, out string host, out int port)
		{
			if (endpoint is IPEndPoint iPEndPoint)
			{
				host = iPEndPoint.Address.ToString();
				port = iPEndPoint.Port;
			}
			else
			{
				if (!(endpoint is DnsEndPoint dnsEndPoint))
				{
					throw new NetworkException(Res.GetString("ErrorInvalidEndPoint"), RebexError.OperationNotSupported);
				}
				host = dnsEndPoint.Host;
				port = dnsEndPoint.Port;
			}
		}

		/// <summary>
		/// resolved is null when a DnsEndPoint host is not a literal address; no DNS query is made
		/// here.
		/// </summary>
		protected static void AdjustEndpoint(EndPoint endpoint, out IPAddress? resolved, out string host, out int port)
		{
			if (endpoint is IPEndPoint iPEndPoint)
			{
				IPAddress address = iPEndPoint.Address;
				resolved = address;
				host = address.ToString();
				port = iPEndPoint.Port;
				return;
			}
			if (!(endpoint is DnsEndPoint dnsEndPoint))
			{
				throw new NetworkException(Res.GetString("ErrorInvalidEndPoint"), RebexError.OperationNotSupported);
			}
			host = dnsEndPoint.Host;
			port = dnsEndPoint.Port;
			IPEndPoint? endpoint2 = DnsResolver.ParseEndPoint(host, port);
			resolved = endpoint2?.Address;
		}

		/// <summary>
		/// Takes no destination, so the proxy bypass list is never consulted.
		/// </summary>
		public static SocketService Create(ProtocolSettings settings, int timeout)
		{
			return Create(settings, timeout, false);
		}

		public static SocketService Create(ProtocolSettings settings, int timeout, EndPoint destination)
		{
			GetHostAndPort(destination, out var host, out var port);
			// The bypass decision uses the destination's host and port; an IPEndPoint is checked
			// by its address text.
			bool bypass = settings.IsBypassed(host, port);
			return Create(settings, timeout, bypass);
		}

		private static SocketService Create(ProtocolSettings settings, int timeout, bool bypass)
		{
			ConnectionType connectionType = settings.ConnectionType;
			string? proxyHost = settings.ProxyHost;
			// A bypassed destination is always connected directly, whatever the configured proxy
			// type.
			if (bypass)
			{
				connectionType = ConnectionType.Direct;
			}
			if (connectionType != ConnectionType.Direct)
			{
				// Proxy types need a proxy host: a null host throws one error, and an empty or
				// whitespace-only host such as "  " throws another.
				if (proxyHost == null)
				{
					throw new NetworkException(Res.GetString("ErrorInvalidSocketServiceSettings1"), RebexError.InvalidConfiguration);
				}
				if (proxyHost.Trim().Length == 0)
				{
					throw new NetworkException(Res.GetString("ErrorInvalidSocketServiceSettings2"), RebexError.InvalidConfiguration);
				}
			}
			SocketService socketService;
			switch (connectionType)
			{
			case ConnectionType.Direct:
				socketService = new DirectConnection();
				break;
			case ConnectionType.HttpConnect:
				socketService = new HTTPConnect(false);
				break;
			case ConnectionType.HttpConnectTls:
				socketService = new HTTPConnect(true);
				break;
			case ConnectionType.Socks4A:
				socketService = new SOCKS4Connection();
				break;
			case ConnectionType.Socks5:
				socketService = new SOCKS5Connection();
				break;
			default:
				throw new InvalidOperationException(Res.GetString("ErrorInvalidSocketServiceSettings0"));
			}
			// The common settings are copied after the subclass is constructed, overriding the
			// constructor defaults.
			socketService.address_family_policy = settings.AddressFamilyPolicy;
			socketService.source_address = settings.SourceAddress;
			socketService.Timeout = timeout;
			socketService.line_encoding = settings.LineEncoding;
			socketService.diag_logger = settings.Logger;
			socketService.connection_type = connectionType;
			socketService.send_buffer = settings.SendBufferSize;
			socketService.receive_buffer = settings.ReceiveBufferSize;
			// Proxy fields are filled only for proxy types; a missing username, password or domain
			// becomes an empty string.
			if (connectionType != ConnectionType.Direct)
			{
				socketService.m_proxy_settings = settings.ProxySettings;
				socketService.host = settings.TargetHost;
				socketService.proxy_host = proxyHost;
				socketService.proxy_port = settings.ProxyPort;
				socketService.connect_username = settings.ProxyUsername ?? "";
				socketService.connect_password = settings.ProxyPassword ?? "";
				socketService.connect_domain = settings.ProxyDomain ?? "";
			}
			return socketService;
		}
	}
}
