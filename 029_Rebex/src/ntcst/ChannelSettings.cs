namespace ntcst
{

    /// <summary>
    /// Channel listener.
    /// </summary>
    internal class ChannelSettings
    {

        #region Properties

        /// <summary>
        /// Gets or sets whether the listener should return server certificate.
        /// </summary>
        public bool ReturnServerCertificate { get; set; }

        /// <summary>
        /// Client listening endpoint
        /// </summary>
        public System.Net.IPEndPoint ClientListeningEndPoint { get; private set; }

        /// <summary>
        /// Gets or sets channel acceptor.
        /// </summary>
        public ljtfk ChannelAcceptor { get; set; }

        /// <summary>
        /// Gets or sets channel draterior.
        /// </summary>
        public oggok ChannelDraterior { get; set; }

        public vqnln ChannelProvider { get; set; }

        /// <summary>
        /// TCP connect error handler.
        /// </summary>
        public System.Action<System.Exception> ConnectErrorHandler { get; set; }

        /// <summary>
        /// Nothing is stored here. Reads and writes go straight to HandlerFactory.wercb, which
        /// always has a target because the constructor creates HandlerFactory.
        /// </summary>
        public zisac HandlerFactoryProvider
        {
            get => this.HandlerFactory.wercb;
            set => this.HandlerFactory.wercb = value;
        }
        
        /// <summary>
        /// Assigned only in the constructor.
        /// </summary>
        internal vxeqi HandlerFactory { get; private set; }

        /// <summary>
        /// Gets or sets connection management provider.
        /// </summary>
        public tdrlf ConnectionManager { get; set; }

        /// <summary>
        /// Connection timeout.
        /// </summary>
        public System.TimeSpan ConnectionTimeout { get; set; }

        /// <summary>
        /// Suspend connection and retry after the specified delay after an error occurs.
        /// </summary>
        public int? RetryDelay { get; set; }

        /// <summary>
        /// Maximum numbers of errors.
        /// </summary>
        public int? MaxErrors { get; set; }

        /// <summary>
        /// True to use dual-mode socket.
        /// </summary>
        public bool? DualMode { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the ChannelSettings class.
        /// </summary>
        public ChannelSettings(System.Net.IPEndPoint clientListeningEndPoint)
        {
            // The endpoint is required, and its private setter keeps it fixed once constructed.
            if (clientListeningEndPoint == null) throw new System.ArgumentNullException(nameof(clientListeningEndPoint));
            this.ClientListeningEndPoint = clientListeningEndPoint;
            this.HandlerFactory = new vxeqi(typeof(eirwy), null, null);
            // Connections time out after 60 seconds by default. RetryDelay, MaxErrors and DualMode
            // stay null unless set, and ChannelObservable passes them to its listener unchanged.
            this.ConnectionTimeout = System.TimeSpan.FromSeconds(60);
        }

        #endregion

    }
}
