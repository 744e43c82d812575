using System;
using System.Net;
using System.Threading;

namespace Rebex.Net.Servers
{
	/// <summary>
	/// Provides information about the session served on the current thread.
	/// </summary>
	public class SftpCurrentSessionContext
	{
		#region static members

		/// <summary>
		/// ThreadLocal gives each thread its own context, so a value set on one thread is not seen
		/// by another.
		/// </summary>
		private static readonly ThreadLocal<SftpCurrentSessionContext> perThreadContext = new ThreadLocal<SftpCurrentSessionContext>();
		private const string SessionAlreadyAttachedErrorMessage = "Could not attach new session on this thread. Found existing and unexpected foreign session. This can be sign of the significant problems in the server (UserfileSystem class) logic.";


		/// <summary>
		/// The context associated with the current session.
		/// </summary>
		public static SftpCurrentSessionContext Current => perThreadContext.Value;

		/// <summary>
		/// Attaches this context to the current thread.
		/// </summary>
		internal IDisposable Attach()
		{
			// A different session already on this thread throws; the same one attached again gets
			// a no-op disposable, so only the outermost Attach clears the slot.
			EnsureNoForeignSession();
			return perThreadContext.Value == null
				? (IDisposable) new ThreadStaticSession<SftpCurrentSessionContext>(this, perThreadContext)
				: new NullDisposable();

		}

		private void EnsureNoForeignSession()
		{
			void Throw()
			{
				throw new Exception(SessionAlreadyAttachedErrorMessage);
			}

			var s = perThreadContext.Value;

			if (s != null && s != this) Throw();
		}
		#endregion
		private readonly SessionChannel session;

		internal SessionChannel SessionChannel => session;

		/// <summary>
		/// Gets the channel identifier.
		/// </summary>
		public Int32 ChannelID => session.ChannelID;

		public object  UserData
		{
			get;
			internal set;
		}

		/// <summary>
		/// Gets the SSH session.
		/// </summary>
		public SshSession SshSessionObject => (SshSession) session.SshSessionObject;

		/// <summary>
		/// Gets the channel mode, or <c>ChannelMode.None</c> when not available.
		/// </summary>
		public ChannelMode ChannelMode
		{
			get
			{
				// Channels that are not TCP/IP report ChannelMode.None rather than throwing.
				var channel = (object)session as TcpIpChannel;
				if (channel == null) return ChannelMode.None;
				return channel.ChannelMode;
			}
		}
		public SftpUser SftpUser
		{
			get
			{
				// Null when no one has logged in or the user object is not an SftpUser.
				var user = session.UserObject as SftpUser;
				return user;
			}
		}

		public string Username
		{
			get
			{
				var user = session.UserObject as SftpUser;
				return user?.UserName;
			}
		}

		public IPAddress RemoteIP => Utils.GetIPAddress(session.RemoteEndPoint);
		public EndPoint RemoteEndPoint => session.RemoteEndPoint;
		public IPAddress LocalIP => Utils.GetIPAddress(session.LocalEndPoint);
		public EndPoint LocalEndPoint => session.LocalEndPoint;

		/// <summary>
		/// Get the uptime of the current session.
		/// </summary>
		public TimeSpan Uptime => DateTime.UtcNow - session.CreationTime;

		internal string UserUniqueId => session.UserUniqueId;

		internal SftpCurrentSessionContext(SessionChannel session)
		{
			this.session = session;
		}

		/// <summary>
		/// Shuts down the underlying session.
		/// </summary>
		public void ShutdownSession()
		{
			session.ShutdownSessionByServer();
		}

		/// <summary>
		/// Disposes the underlying session.
		/// </summary>
		internal void Dispose()
		{
			session.Dispose();
		}
		/// <summary>
		/// Sends data to the client through all allocated channels.
		/// </summary>
		/// <param name="text">The text to be sent to the remote.</param>
		public void SendSessionText(String text)
		{
			// Text is encoded once and the same bytes go to each shell channel; other channel
			// types and shells without an output stream are skipped.
			if (text is null) throw new ArgumentNullException("text");
			var encoded = EncodingExtensions.DefaultEncoding.GetBytes(text);
			var channels = session.GetChannels();
			for (var  i = 0; i < channels.Length; i++)
			{
				var channel = (object)channels[i].ChannelApi as ShellChannel;
				if (channel == null) continue;
				var out0 = channel.OutputStream;
				if (out0 is null) continue;

				out0.Write(encoded, 0, encoded.Length);
			}
		}
	}
}
