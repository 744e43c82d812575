/*
 * Defines the event data a file server passes to its handlers for tunnel requests, file-system
 * access checks and finished transfers, plus a helper that vets and opens SSH tunnels. Each of
 * TunnelingHelper's three entry points builds a TunnelRequestEventArgs and asks
 * FileServerHost.OnTunnelRequested. A request proceeds only when both the handler's return value
 * and args.Allow are true, and any other server type is refused. For local forwarding,
 * ForwardingContext carries the request and logging data, ResolveContext turns the host name into
 * an endpoint, and ConnectContext finishes the socket connect and hands a SocketTunnelChannel to
 * the caller's callback.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using Rebex;
using Rebex.Net;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Core;
using Rebex.Security;
using Rebex.Security.Certificates;

namespace SftpServerCore
{
	public class TunnelRequestEventArgs : EventArgs
	{
		public bool IsLocalPortForwarding
		{
			get
			{
				return this.Type == TunnelType.LocalPortForwarding;
			}
		}

		public bool IsRemotePortForwarding
		{
			get
			{
				return this.Type == TunnelType.RemotePortForwarding;
			}
		}

		public TunnelType Type
		{
			get
			{
				return this.type;
			}
			private set
			{
				this.type = value;
			}
		}

		public string HostName
		{
			get
			{
				return this.hostName;
			}
			private set
			{
				this.hostName = value;
			}
		}

		public int Port
		{
			get
			{
				return this.port;
			}
			private set
			{
				this.port = value;
			}
		}

		/// <summary>
		/// Kept for older callers and returns HostName unchanged.
		/// </summary>
		[Browsable(false)]
		[Obsolete("This property has been deprecated. Use HostName instead.")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public string Host
		{
			get
			{
				return this.HostName;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("This property has been deprecated. Use Port instead.")]
		public int PortNumber
		{
			get
			{
				return this.Port;
			}
		}

		public SessionUser User
		{
			get
			{
				return this.user;
			}
			private set
			{
				this.user = value;
			}
		}

		public ClientSession Session
		{
			get
			{
				return this.session;
			}
			private set
			{
				this.session = value;
			}
		}

		public bool Allow
		{
			get
			{
				return this.allow;
			}
			set
			{
				this.allow = value;
			}
		}

		/// <summary>
		/// Allow starts true, so a handler that leaves it alone permits the tunnel. Session is null
		/// when the session is not a ClientSession, because of the as cast.
		/// </summary>
		internal TunnelRequestEventArgs(SessionBase session, SessionUser user, string hostName, int port, TunnelType type)
		{
			this.Session = (session as ClientSession);
			this.User = user;
			this.HostName = hostName;
			this.Port = port;
			this.Type = type;
			this.Allow = true;
		}

		private TunnelType type;

		private string hostName;

		private int port;

		private SessionUser user;

		private ClientSession session;

		private bool allow;
	}
	internal class TunnelingHelper
	{
		/// <summary>
		/// Asks whether a remote-forwarding listener may be opened on hostName and port. Refusals,
		/// including every call on a server that is not a FileServerHost, are logged at Debug level
		/// with host and port before returning false.
		/// </summary>
		public static bool CheckRemoteForwardingListener(ServerHost server, SessionBase session, SessionUser user, string hostName, int port)
		{
			Type moduleType = typeof(TunnelingModule);
			string area = ResourceStrings.Get(21036);
			string message = ResourceStrings.Get(17180);
			FileServerHost fileServer = server as FileServerHost;
			if (fileServer != null)
			{
				TunnelRequestEventArgs args = new TunnelRequestEventArgs(session, user, hostName, port, TunnelType.RemotePortForwardingListener);
				bool result = fileServer.OnTunnelRequested(user, args);
				if (args.Allow && result)
				{
					return true;
				}
			}
			server.Log(ServerLogLevel.Debug, moduleType, 0, area, message, new object[]
			{
				hostName,
				port
			});
			return false;
		}

        /// <summary>
        /// Asks whether an incoming connection on a remote-forwarding listener may be tunnelled,
        /// describing it by the socket's remote address and port. A non-IP endpoint is reported
        /// with a fixed resource string as the host and port 0.
        /// </summary>
        public static bool CheckRemoteForwardingConnection(ServerHost server, SessionBase session, SessionUser user, Socket socket)
        {
            IPEndPoint iPEndPoint = socket.RemoteEndPoint as IPEndPoint;
            string hostName;
            int port;

            if (iPEndPoint != null)
            {
                hostName = iPEndPoint.Address.ToString();
                port = iPEndPoint.Port;
            }
            else
            {
                hostName = ResourceStrings.Get(28474);
                port = 0;
            }

            Type moduleType = typeof(TunnelingModule);
            string area = ResourceStrings.Get(21036);
            string message = ResourceStrings.Get(17628);
            string loggedHost = hostName;
            int loggedPort = port;
            FileServerHost fileServer = server as FileServerHost;
            if (fileServer != null)
            {
                TunnelRequestEventArgs args = new TunnelRequestEventArgs(session, user, hostName, port, TunnelType.RemotePortForwarding);
                bool result = fileServer.OnTunnelRequested(user, args);
                if (args.Allow && result)
                {
                    return true;
                }
            }
            server.Log(ServerLogLevel.Debug, moduleType, 0, area, message, new object[]
            {
                loggedHost,
                loggedPort
            });
            return false;
        }

        /// <summary>
        /// Returns false when the request is refused, when setup throws, or when an immediate
        /// connect cannot start, and in these cases callback is never invoked. Returns true while a
        /// connect or DNS lookup is under way; the outcome then arrives through callback, which
        /// receives a channel on success or null on failure.
        /// </summary>
        public static bool OpenLocalForwardingConnection(ServerHost server, SessionBase session, SessionUser user, int channelId, string hostName, int port, Action<TunnelChannel> callback)
        {
            ForwardingContext context = new ForwardingContext();
            context.Callback = callback;
            context.Server = server;
            context.ModuleType = typeof(TunnelingModule);
            context.HostName = hostName;
            context.Port = port;
            context.ChannelId = channelId;
            context.Area = ResourceStrings.Get(21036);
            FileServerHost fileServer = context.Server as FileServerHost;
            if (fileServer != null)
            {
                TunnelRequestEventArgs args = new TunnelRequestEventArgs(session, user, context.HostName, context.Port, TunnelType.LocalPortForwarding);
                bool flag = fileServer.OnTunnelRequested(user, args);
                if (!args.Allow || !flag)
                {
                    context.Server.Log(ServerLogLevel.Debug, context.ModuleType, context.ChannelId, context.Area, ResourceStrings.Get(17545), new object[]
                    {
                        context.HostName,
                        context.Port
                    });
                    return false;
                }
            }
            try
            {
                ResolveContext resolve = new ResolveContext();
                resolve.Owner = context;
                // A literal address parses directly and needs no lookup; a null result means
                // hostName has to be resolved first.
                resolve.EndPoint = DnsHelper.TryParseEndPoint(resolve.Owner.HostName, resolve.Owner.Port);
                resolve.Complete = new Action<TunnelChannel>(resolve.Owner.InvokeCallback);
                resolve.ConnectHandler = new Func<bool>(resolve.Connect);
                if (resolve.EndPoint != null)
                {
                    return resolve.ConnectHandler();
                }
                // The lookup finishes in OnResolved, which either starts the connect or reports
                // null to the callback.
                DnsHelper.BeginResolve(resolve.Owner.HostName, new AsyncCallback(resolve.OnResolved));
            }
            catch (Exception ex)
            {
                server.LogError(user, context.ModuleType, ex);
                return false;
            }
            return true;
        }

		/// <summary>
		/// Carries one local-forwarding request's callback, server and logging details through the
		/// asynchronous resolve and connect steps.
		/// </summary>
		private sealed class ForwardingContext
		{
			/// <summary>
			/// Exceptions thrown by the caller's callback are logged at Info level, so they do not
			/// escape into the DNS or socket completion callback that runs it.
			/// </summary>
			internal void InvokeCallback(TunnelChannel channel)
			{
				try
				{
					this.Callback(channel);
				}
				catch (Exception ex)
				{
					this.Server.Log(ServerLogLevel.Info, this.ModuleType, this.ChannelId, this.Area, ResourceStrings.Get(17584), new object[]
					{
						ex
					});
				}
			}

			/// <summary>
			/// Logs the channel's closing, and includes the exception when the channel closed
			/// because of an error.
			/// </summary>
			internal void OnChannelClosed(object sender, ValueEventArgs<Exception> e)
			{
				if (e.Value != null)
				{
					this.Server.Log(ServerLogLevel.Debug, this.ModuleType, this.ChannelId, this.Area, ResourceStrings.Get(17508), new object[]
					{
						this.HostName,
						this.Port,
						e.Value
					});
					return;
				}
				this.Server.Log(ServerLogLevel.Debug, this.ModuleType, this.ChannelId, this.Area, ResourceStrings.Get(17411), new object[]
				{
					this.HostName,
					this.Port
				});
			}

			public Action<TunnelChannel> Callback;

			public ServerHost Server;

			public Type ModuleType;

			public int ChannelId;

			public string Area;

			public string HostName;

			public int Port;

			/// <summary>
			/// Cached delegate for OnChannelClosed, created on first use in
			/// ConnectContext.OnConnected.
			/// </summary>
			public EventHandler<ValueEventArgs<Exception>> ClosedHandler;
		}

		private sealed class ResolveContext
		{
			/// <summary>
			/// Starts an asynchronous TCP connect to EndPoint on a socket of the matching address
			/// family. Returns false only if starting it throws, which is logged. The connect's
			/// outcome arrives in ConnectContext.OnConnected.
			/// </summary>
			internal bool Connect()
			{
				try
				{
					ConnectContext connectContext = new ConnectContext();
					connectContext.Owner = this;
					connectContext.ClientSocket = new Socket(this.EndPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
					connectContext.ClientSocket.BeginConnect(this.EndPoint, new AsyncCallback(connectContext.OnConnected), null);
				}
				catch (Exception ex)
				{
					this.Owner.Server.Log(ServerLogLevel.Info, this.Owner.ModuleType, this.Owner.ChannelId, this.Owner.Area, ResourceStrings.Get(17446), new object[]
					{
						this.Owner.HostName,
						this.Owner.Port,
						ex
					});
					return false;
				}
				return true;
			}

			/// <summary>
			/// A failed lookup and a connect that cannot start both end with Complete(null), so on
			/// this path the callback hears back even on failure.
			/// </summary>
			internal void OnResolved(IAsyncResult result)
			{
				try
				{
					IPHostEntry iphostEntry = DnsHelper.EndResolve(result);
					this.EndPoint = DnsHelper.GetEndPoint(iphostEntry, this.Owner.Port);
				}
				catch (Exception ex)
				{
					this.Owner.Server.Log(ServerLogLevel.Info, this.Owner.ModuleType, this.Owner.ChannelId, this.Owner.Area, ResourceStrings.Get(17858), new object[]
					{
						this.Owner.HostName,
						ex
					});
					this.Complete(null);
					return;
				}
				if (!this.ConnectHandler())
				{
					this.Complete(null);
				}
			}

			public IPEndPoint EndPoint;

			public Action<TunnelChannel> Complete;

			public Func<bool> ConnectHandler;

			public ForwardingContext Owner;
		}

		/// <summary>
		/// Holds the socket of one connect attempt and the ResolveContext that started it.
		/// </summary>
		private sealed class ConnectContext
		{
			/// <summary>
			/// On failure the socket is closed and the callback receives null. On success the
			/// socket is wrapped in a SocketTunnelChannel using the server's settings, and its
			/// Closed event is wired to the shared close logger. The channel then goes to the
			/// callback before the success is logged.
			/// </summary>
			internal void OnConnected(IAsyncResult result)
			{
				SocketTunnelChannel channel;
				try
				{
					this.ClientSocket.EndConnect(result);
					channel = new SocketTunnelChannel(ResourceStrings.Get(28541), this.ClientSocket, this.Owner.Owner.ChannelId, this.Owner.Owner.Server.Settings);
					channel.Closed += (this.Owner.Owner.ClosedHandler ?? (this.Owner.Owner.ClosedHandler = new EventHandler<ValueEventArgs<Exception>>(this.Owner.Owner.OnChannelClosed)));
				}
				catch (Exception ex)
				{
					this.Owner.Owner.Server.Log(ServerLogLevel.Info, this.Owner.Owner.ModuleType, this.Owner.Owner.ChannelId, this.Owner.Owner.Area, ResourceStrings.Get(17446), new object[]
					{
						this.Owner.Owner.HostName,
						this.Owner.Owner.Port,
						ex
					});
					this.ClientSocket.Close();
					this.Owner.Complete(null);
					return;
				}
				this.Owner.Complete(channel);
				this.Owner.Owner.Server.Log(ServerLogLevel.Debug, this.Owner.Owner.ModuleType, this.Owner.Owner.ChannelId, this.Owner.Owner.Area, ResourceStrings.Get(17899), new object[]
				{
					this.Owner.Owner.HostName,
					this.Owner.Owner.Port
				});
			}

			public Socket ClientSocket;

			public ResolveContext Owner;
		}
	}
	/// <summary>
	/// Lets a handler permit or refuse one file-system operation. The answer starts as allowed, and
	/// each Allow or Deny call replaces the previous answer rather than combining with it.
	/// </summary>
	public class FileSystemAccessEventArgs : EventArgs
	{
		internal bool IsAllowed
		{
			get
			{
				return this.allowed;
			}
		}

		public Rebex.Net.Servers.FileServerAction Action
		{
			get
			{
				return this.action;
			}
		}

		public FileSystemOperation Operation
		{
			get
			{
				return this.operation;
			}
		}

		internal FileSystemAccessEventArgs(SessionUser user, ClientSession session, ServerPath path, FileSystemOperation operation, Rebex.Net.Servers.FileServerAction action)
		{
			this.user = user;
			this.session = session;
			this.path = path;
			this.allowed = true;
			this.operation = operation;
			this.action = action;
		}

		public void Allow()
		{
			this.allowed = true;
		}
		/// <summary>
		/// Allows the request only if every bit of the requested operation is among operations.
		/// With operation 0b011 and operations 0b001, ~operations &amp; operation is 0b010, so the
		/// request is denied; with operations 0b111 the result is 0 and it is allowed.
		/// </summary>
		public void Allow(FileSystemOperation operations)
		{
			this.allowed = ((~operations & this.operation) == 0);
		}

		public void Deny()
		{
			this.allowed = false;
		}
		/// <summary>
		/// Denies the request if it shares any bit with operations. Operation 0b011 with operations
		/// 0b010 gives 0b010, so allowed becomes false; operations 0b100 gives 0 and leaves the
		/// request allowed.
		/// </summary>
		public void Deny(FileSystemOperation operations)
		{
			this.allowed = ((operations & this.operation) == 0);
		}

		public SessionUser User
		{
			get
			{
				return this.user;
			}
		}

		public string FullPath
		{
			get
			{
				return this.path.FullPath;
			}
		}

		public string FileName
		{
			get
			{
				return this.path.FileName;
			}
		}

		public ClientSession Session
		{
			get
			{
				return this.session;
			}
		}

		private readonly SessionUser user;

		private readonly ClientSession session;

		private readonly ServerPath path;

		private readonly FileSystemOperation operation;

		private readonly FileServerAction action;

		private bool allowed;
	}
	/// <summary>
	/// Reports a finished file transfer with its byte count and success flag, all fixed at
	/// construction.
	/// </summary>
	public class FileTransferEventArgs : EventArgs
	{
		public SessionUser User
		{
			get
			{
				return this.user;
			}
		}

		public string FullPath
		{
			get
			{
				return this.path.FullPath;
			}
		}

		public string FileName
		{
			get
			{
				return this.path.FileName;
			}
		}

		public ClientSession Session
		{
			get
			{
				return this.session;
			}
		}

		public long BytesTransferred
		{
			get
			{
				return this.bytesTransferred;
			}
		}

		public bool Succeeded
		{
			get
			{
				return this.succeeded;
			}
		}

		internal FileTransferEventArgs(SessionUser user, ClientSession session, ServerPath path, long bytesTransferred, bool succeeded)
		{
			this.user = user;
			this.session = session;
			this.path = path;
			this.bytesTransferred = bytesTransferred;
			this.succeeded = succeeded;
		}

		private readonly SessionUser user;

		private readonly ClientSession session;

		private readonly ServerPath path;

		private readonly long bytesTransferred;

		private readonly bool succeeded;
	}
}
