using System;
using System.Net;

using Rebex.Net;

namespace grcdc
{
	/// <summary>
	/// Provides base data for session events.
	/// </summary>
	public abstract class SessionEventArgs : EventArgs
	{
		private readonly csecb server;
		private readonly string protocol;
		private readonly EndPoint remoteEndPoint;
		private readonly EndPoint localEndPoint;
		private readonly string sessionId;
		private readonly xgqgk reason;
		private object userState;


		/// <summary>
		/// Gets the server this session is associated with.
		/// </summary>
		public csecb Server
		{
			get { return server; }
		}


		/// <summary>
		/// Gets the protocol of the session.
		/// </summary>
		public string Protocol
		{
			get { return protocol; }
		}

		/// <summary>
		/// Gets the remote endpoint of the session.
		/// </summary>
		public EndPoint RemoteEndPoint
		{
			get { return remoteEndPoint; }
		}

		/// <summary>
		/// Gets the IP address of the remote endpoint of the session.
		/// </summary>
		public IPAddress RemoteAddress
		{
			// The address is derived from the endpoint on every read rather than stored.
			get { return tafms.cwqas(remoteEndPoint); }
		}

		/// <summary>
		/// Gets the local endpoint of the session.
		/// </summary>
		public EndPoint LocalEndPoint
		{
			get { return localEndPoint; }
		}

		/// <summary>
		/// Gets the IP address of the local endpoint of the session.
		/// </summary>
		public IPAddress LocalAddress
		{
			get { return tafms.cwqas(localEndPoint); }
		}

		/// <summary>
		/// Gets the protocol-specific session identifier.
		/// </summary>
		public string SessionId
		{
			get { return sessionId; }
		}

		/// <summary>
		/// Gets the reason associated with the event.
		/// </summary>
		public xgqgk Reason
		{
			get { return this.reason; }
		}

		/// <summary>
		/// Gets or sets an optional user-defined object which will be associated with the
		/// session.
		/// </summary>
		public object UserState
		{
			get { return userState; }
			set { userState = value; }
		}


		/// <summary>
		/// All session values are copied from the server when the event data is built, so later
		/// changes on the server are not seen here.
		/// </summary>
		internal SessionEventArgs(string protocol, csecb server, xgqgk reason)
		{
			this.protocol = protocol;
			this.server = server;
			// The remote endpoint comes from the server's fhlry and the local one from yrwzc.
			remoteEndPoint = server.fhlry;
			localEndPoint = server.yrwzc;
			sessionId = server.omhqk;
			this.reason = reason;
			// UserState starts as the server's stored object; handlers may replace it, and the
			// derived Allow, SetPath, Accept and Reject overloads with a state argument do.
			UserState = server.zxqfo;
		}
	}
}
