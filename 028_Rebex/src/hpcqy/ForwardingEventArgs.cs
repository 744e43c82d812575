namespace hpcqy {
	using System;
	using System.ComponentModel;

	/// <summary>
	/// Provides data for the tunneling forwarding events.
	/// </summary>
	/// <remarks>
	/// This class contains various properties that describe incoming (inbound) and outbound
	/// connection in tunneling scenarios.
	/// </remarks>
	public class ForwardingEventArgs : System.EventArgs {
		private gmlsp forwardingType;
		private string remoteHost;
		private int remotePort;
		private hknlu session;
		private yjqan user;
		private bool allow;
		/// <summary>
		/// Gets a value indicating whether this event is raised or handled to check if connection to remote site is allowed.
		/// </summary>
		/// <value></value>
		public bool IsOutgoingConnection {
			// Only the outgoing type makes this true; the remote-forwarding type used elsewhere
			// makes both this and IsIncomingConnection false.
			get { return ForwardingType == gmlsp.sdjmh; }
		}
		/// <summary>
		/// Gets a value indicating whether this event is raised or handled to check if incoming connection is allowed.
		/// </summary>
		/// <value></value>
		public bool IsIncomingConnection {
			get { return ForwardingType == gmlsp.zwees; }
		}
		/// <summary>
		/// Gets the type of forwarding to handle.
		/// </summary>
		/// <value></value>
		public gmlsp ForwardingType {
			get { return forwardingType; }
			private set { forwardingType = value; }
		}
		/// <summary>
		/// Gets the hostname of remote site.
		/// </summary>
		/// <value></value>
		public string RemoteHost {
			get { return remoteHost; }
			private set { remoteHost = value; }
		}
		/// <summary>
		/// Gets the port of remote site.
		/// </summary>
		/// <value></value>
		public int RemotePort {
			get { return remotePort; }
			private set { remotePort = value; }
		}
		/// <summary>
		/// Gets the hostname, see <see cref="RemoteHost"/> for more information.
		/// </summary>
		/// <value></value>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public string HostName {
			// Alias kept hidden from designers and IntelliSense; it always returns the same value
			// as RemoteHost.
			get { return RemoteHost; }
		}
		/// <summary>
		/// Gets the port, see <see cref="RemotePort"/> for more information.
		/// </summary>
		/// <value></value>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public int Port {
			// Hidden alias of RemotePort.
			get { return RemotePort; }
		}
		/// <summary>
		/// Gets the SSH session.
		/// </summary>
		/// <value></value>
		public hknlu Session {
			get { return session; }
			private set { session = value; }
		}
		/// <summary>
		/// Gets the object representing user whose connection originated this event.
		/// </summary>
		/// <value>The user.</value>
		public yjqan User {
			get { return user; }
			private set { user = value; }
		}
		/// <summary>
		/// Gets or sets value indicating whether forwarding is allowed.
		/// </summary>
		/// <value></value>
		public bool Allow {
			get { return allow; }
			set { allow = value; }
		}
		/// <summary>
		/// User becomes null when the given user is not a yjqan, because of the as cast.
		/// </summary>
		internal ForwardingEventArgs(xtgzw user, hknlu session, string hostName, int port, gmlsp type) {
			User = user as yjqan;
			Session = session;
			RemoteHost = hostName;
			RemotePort = port;
			ForwardingType = type;
			// Starts as allowed, so a handler that leaves Allow untouched permits forwarding; the
			// helper still also requires the event to report itself handled.
			Allow = true;
		}
	}
}
