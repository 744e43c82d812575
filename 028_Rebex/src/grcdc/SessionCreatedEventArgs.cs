using System;
using Rebex;
using Rebex.Net;

using System.Net;

namespace grcdc
{
    /// <summary>
    /// Provides data for the SessionCreated event.
    /// </summary>
	public class SessionCreatedEventArgs : EventArgs
	{
        private readonly csecb server;
		private readonly EndPoint remoteEndPoint;
		private readonly EndPoint localEndPoint;

		/// <summary>
		/// Gets the server this session is associated with.
		/// </summary>
		public csecb Server
		{
			get { return server; }
		}

        /// <summary>
        /// Gets the virtual directory associated with the server the client has connected to.
        /// </summary>
        public rspmx VirtualRoot
        {
            // A null server gives a null virtual root instead of throwing.
            get { return server != null ? server.leece : null; }
        }

		/// <summary>
		/// Gets the IP address of the remote endpoint of the session.
		/// </summary>
		public IPAddress RemoteAddress
		{
			get { return tafms.cwqas(remoteEndPoint); }
		}

		/// <summary>
		/// Gets the remote endpoint of the session.
		/// </summary>
		public EndPoint RemoteEndPoint
		{
			get { return remoteEndPoint; }
		}

		/// <summary>
		/// Gets the IP address of the local endpoint of the session.
		/// </summary>
		public IPAddress LocalAddress
		{
			get { return tafms.cwqas(localEndPoint); }
		}

		/// <summary>
		/// Gets the local endpoint of the session.
		/// </summary>
		public EndPoint LocalEndPoint
		{
			get { return localEndPoint; }
		}


        /// <summary>
        /// Initializes new instance of EventArgs.
        /// </summary>
        /// <param name="server">The newly created session's server.</param>
		internal SessionCreatedEventArgs(csecb server)
		{
			// Only the endpoints and the server are stored; the addresses are derived from the
			// endpoints on each read.
			remoteEndPoint = server.yrwzc;
		    localEndPoint = server.fhlry;
			this.server = server;
		}
	}
}
