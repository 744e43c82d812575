/*
 * Carries the details of a closed tunnel to event handlers. The internal constructor fills every
 * property once from a session, endpoint, id and request type, and the private setters keep the
 * values fixed afterwards. IsOutgoing and IsIncoming are derived from Type rather than stored.
 */
using System;

namespace Rebex.Net.Servers
{
	public class TunnelClosedEventArgs : System.EventArgs
	{
		private Rebex.Net.Servers.TunnelRequestType type;

		private Rebex.Net.Servers.ServerSession session;

		private Rebex.Net.Servers.FileServerUser user;

		private System.Net.EndPoint remoteEndPoint;

		private int id;

		public bool IsOutgoing
		{
			get
			{
				return Type == Rebex.Net.Servers.TunnelRequestType.OutgoingTunnel;
			}
		}

		public bool IsIncoming
		{
			get
			{
				return Type == Rebex.Net.Servers.TunnelRequestType.IncomingTunnel;
			}
		}

		public Rebex.Net.Servers.TunnelRequestType Type
		{
			get
			{
				return type;
			}
			private set
			{
				type = value;
			}
		}

		public Rebex.Net.Servers.ServerSession Session
		{
			get
			{
				return session;
			}
			private set
			{
				session = value;
			}
		}

		public Rebex.Net.Servers.FileServerUser User
		{
			get
			{
				return user;
			}
			private set
			{
				user = value;
			}
		}

		public System.Net.EndPoint RemoteEndPoint
		{
			get
			{
				return remoteEndPoint;
			}
			private set
			{
				remoteEndPoint = value;
			}
		}

		public int Id
		{
			get
			{
				return id;
			}
			private set
			{
				id = value;
			}
		}

		internal TunnelClosedEventArgs(Rebex.Net.Servers.ServerSession session, System.Net.EndPoint remoteEndPoint, int id, Rebex.Net.Servers.TunnelRequestType type)
		{
			Type = type;
			Session = session;
			// The session must not be null because its User is read here. User becomes null when
			// the session's user is not a FileServerUser, while Session still holds the session.
			User = session.User as Rebex.Net.Servers.FileServerUser;
			RemoteEndPoint = remoteEndPoint;
			Id = id;
		}
	}
}
