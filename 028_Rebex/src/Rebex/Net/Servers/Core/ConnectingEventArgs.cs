using System;
using System.Net;

using Rebex.Net;

namespace Rebex.Net.Servers.Core
{
	/// <summary>
	/// Provides data for the connecting event.
	/// </summary>
	public class ConnectingEventArgs : EventArgs
	{
		// Local endpoint.
		private readonly EndPoint localEndPoint;

		// Endpoint of remote host.
		private readonly EndPoint remoteEndPoint;

		// Tells if client is allowed to connect.
		private bool accept;

		// Application specific object.
		private object userState;

		// Reason for disabled connection to show to client. For HTTP this reason will be put to the deny page.
		private string denyReason;

		/// <summary>
		/// Gets the IP address of the remote endpoint of the client.
		/// </summary>
		public IPAddress RemoteAddress
		{
			get { return (remoteEndPoint as IPEndPoint)?.Address; }
		}

		/// <summary>
		/// Gets the remote endpoint of the client.
		/// </summary>
		public EndPoint RemoteEndPoint
		{
			get { return remoteEndPoint; }
		}

		/// <summary>
		/// Gets the IP address of the local endpoint of the client.
		/// </summary>
		public IPAddress LocalAddress
		{
			get { return (localEndPoint as IPEndPoint)?.Address; }
		}

		/// <summary>
		/// Gets the local endpoint of the client.
		/// </summary>
		public EndPoint LocalEndPoint
		{
			get { return localEndPoint; }
		}


		/// <summary>
		/// Gets or sets whether the connection attempt should be allowed.
		/// </summary>
		public bool Accept
		{
			get { return accept; }
			// Setting this to false refuses the connection; DenyReason can then carry the text
			// shown to the client.
			set { accept = value; }
		}

		/// <summary>
		/// Gets or sets an arbitrary object which will be associated with the connection attempt.
		/// </summary>
		public object UserState
		{
			get { return userState; }
			set { userState = value; }
		}

		/// <summary>
		/// Gets or sets reason for disabled connection to show to client. For HTTP this reason will be put to the deny page.
		/// </summary>
		public string DenyReason
		{
			get { return denyReason; }
			set { denyReason = value; }
		}

		internal ConnectingEventArgs(EndPoint remoteEndPoint, EndPoint localEndPoint)
		{
			// The endpoints are stored as given, with no null check; the address properties derive
			// from them on each read.
			this.remoteEndPoint = remoteEndPoint;
			this.localEndPoint = localEndPoint;

			// By default, connection atempt will be accepted.
			accept = true;
		}
	}
}
