using System;
using System.Net;

namespace Rebex.Net.Rendezvous
{
    /// <summary>
    /// Configuration of a PunchingRendezvous client-side.
    /// </summary>
    internal class ClientPunchingRendezvousConfiguration
    {
        bool clientLocalPeerTcpEndpointSupport;
        IPEndPoint clientListeningEndPoint;
        RendezvousServerConfiguration rendezvousServerConfiguration;
        UdpNetwork udpNetwork;
        PunchingRendezvousIdentity localIdentity;
        Action<Exception> handleException;
        LogWriter logWriter;
        PunchingRendezvousLocalPeerSocketFactory localPeerSocketProvider;
        TimeSpan stunPollIntervalForUdp;

        /// <summary>
        /// Initializes a new instance of the <see cref="ClientPunchingRendezvousConfiguration"/> class.
        /// </summary>
        /// <param name="clientListeningEndPoint">Specifies the local endpoint that is passed to 
        ///   a rendezvous server. This endpoint cannot be changed later.</param>
        public ClientPunchingRendezvousConfiguration(IPEndPoint clientListeningEndPoint)
        {
            // A null endpoint is rejected here because the private setter offers no later chance
            // to supply one, so a constructed instance always holds a non-null endpoint.
            if (clientListeningEndPoint == null)
                throw new ArgumentNullException("clientListeningEndPoint");

            this.ClientListeningEndPoint = clientListeningEndPoint;
            // LogWriter's getter and setter go through InnerLogWriter, so it must exist before any
            // caller can set or read LogWriter; building it here keeps that property from failing
            // on a fresh instance.
            this.InnerLogWriter = new LogWriter(typeof(PunchingRendezvousConnection), null, null);
            // Polling defaults to once every 60 seconds; callers who want no polling must set
            // TimeSpan.Zero explicitly.
            this.StunPollIntervalForUdp = TimeSpan.FromSeconds(60.0);
        }

        /// <summary>
        /// Gets or sets value indicating whether or not local peer support is enabled.
        /// </summary>
        /// <value>
        ///   <c>true</c> if local peer support is enabled; otherwise, <c>false</c>.
        /// </value>
        public bool ClientLocalPeerTcpEndpointSupport
        {
            get { return this.clientLocalPeerTcpEndpointSupport; }
            set { this.clientLocalPeerTcpEndpointSupport = value; }
        }

        /// <summary>
        /// Gets or sets local endpoint that is registered to rendezvous server to be contacted by remote peer.
        /// This endpoint cannot be changed after it is set.
        /// </summary>
        public IPEndPoint ClientListeningEndPoint
        {
            get { return this.clientListeningEndPoint; }
            // Only the constructor assigns this, which is what keeps the endpoint fixed after
            // construction.
            private set { this.clientListeningEndPoint = value; }
        }

        /// <summary>
        /// Gets or sets the settings of the rendezvous server to contact.
        /// </summary>
        public RendezvousServerConfiguration RendezvousServerConfiguration
        {
            get { return this.rendezvousServerConfiguration; }
            set { this.rendezvousServerConfiguration = value; }
        }

        /// <summary>
        /// Gets or sets the UDP network.
        /// </summary>
        public UdpNetwork UdpNetwork
        {
            get { return this.udpNetwork; }
            set { this.udpNetwork = value; }
        }

        /// <summary>
        /// Gets or sets the local identity.
        /// </summary>
        public PunchingRendezvousIdentity LocalIdentity
        {
            get { return this.localIdentity; }
            set { this.localIdentity = value; }
        }

        /// <summary>
        /// Gets or sets the exception handler.
        /// </summary>
        public Action<Exception> HandleException
        {
            get { return this.handleException; }
            set { this.handleException = value; }
        }

        /// <summary>
        /// Gets or sets the log writer.
        /// </summary>
        public ILogWriter LogWriter
        {
            // The public log writer is only the inner writer of the wrapper created in the
            // constructor; replacing it keeps the wrapper and its PunchingRendezvousConnection
            // type, so reassignment never swaps the wrapper itself.
            get { return this.InnerLogWriter.InnerWriter; }
            set { this.InnerLogWriter.InnerWriter = value; }
        }

        internal LogWriter InnerLogWriter
        {
            get { return this.logWriter; }
            // The setter is private so the wrapper created in the constructor stays the one
            // instance that LogWriter reads and writes through.
            private set { this.logWriter = value; }
        }

        /// <summary>
        /// Gets or sets an optional provider of local peer UDP sockets.
        /// </summary>
        public PunchingRendezvousLocalPeerSocketFactory LocalPeerSocketFactory
        {
            // Null is allowed and stored as is, since this factory is optional.
            get { return this.localPeerSocketProvider; }
            set { this.localPeerSocketProvider = value; }
        }

        /// <summary>
        /// Gets or sets the interval of polling for valid public endpoint.
        /// It can be disabled by setting TimeSpan.Zero.
        /// </summary>
        /// <value>
        /// The interval of polling.
        /// </value>
        public TimeSpan StunPollIntervalForUdp
        {
            // The value is stored as given, with no range check; TimeSpan.Zero disables polling,
            // and negative values are not rejected here.
            get { return this.stunPollIntervalForUdp; }
            set { this.stunPollIntervalForUdp = value; }
        }
    }
}
