namespace blqzs {
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Tunnel validation event.
    /// </summary>
    public class TunnelRequestedEventArgs: EventArgs {
        private wumlz direction;
        private string host;
        private int port;
        private xnjcj session;
        private prdtx client;
        private bool allow;

        /// <summary>
        /// Gets a value indicating whether the tunnel request is for an incoming connection.
        /// </summary>
        public bool IsIncoming { get { return this.Direction == wumlz.uiewh; } }

        /// <summary>
        /// Gets a value indicating whether the tunnel is for an outgoing connection.
        /// </summary>
        public bool IsOutgoing { get { return this.Direction == wumlz.ojdfc; } }

        /// <summary>
        /// Gets the direction of the tunnel to be established.
        /// </summary>
        public wumlz Direction { get { return direction; } private set { direction = value; } }

        /// <summary>
        /// Gets the target hostname.
        /// </summary>
        public string Host { get { return host; } private set { host = value; } }

        /// <summary>
        /// Gets the target port.
        /// </summary>
        public int Port { get { return port; } private set { port = value; } }

        /// <summary>
        /// Gets the target hostname.
        /// It is kept for backwards compatibility.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)] public string HostName { get { return Host; } }

        /// <summary>
        /// Gets the target port.
        /// It is kept for backwards compatibility.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)] public int PortNumber { get { return Port; } }

        /// <summary>
        /// Gets the SSH session that requested the tunnel.
        /// </summary>
        public xnjcj Session { get { return session; } private set { session = value; } }

        /// <summary>
        /// Gets the client that requested the tunnel.
        /// May be null for a server not using the client-server terminology.
        /// </summary>
        public prdtx Client { get { return client; } private set { client = value; } }

        /// <summary>
        /// Gets or sets a value indicating whether the tunnel is allowed.
        /// </summary>
        public bool Allow { get { return allow; } set { allow = value; } }

        /// <summary>
        /// The client is kept only when it is a prdtx; any other hvyit leaves Client null.
        /// </summary>
        internal TunnelRequestedEventArgs(hvyit client, xnjcj session, string host, int port, wumlz direction) {
            this.Client = client as prdtx;
            this.Session = session;
            this.Host = host;
            this.Port = port;
            this.Direction = direction;
            // Tunnels start allowed, so a handler that does not touch Allow permits the request.
            this.Allow = true;
        }
    }
}
