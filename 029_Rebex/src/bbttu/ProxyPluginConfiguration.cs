namespace bbttu {
    using System;
    using System.Net;
    using System.Security.Cryptography.X509Certificates;

    using Rebex;
    using Rebex.Net;

    /// <summary>
    /// Represents configuration of the proxy plug-in.
    /// </summary>
    internal class ProxyPluginConfiguration {
        /// <summary>
        /// When true, connections are forwarded as plain TCP and the secure-connection settings and
        /// certificate below are not what carries the traffic.
        /// </summary>
        bool useTransparentProxy;
        System.Net.IPEndPoint clientListeningEndPoint;
        /// <summary>
        /// These settings, the server, its interface, the error handler and the certificate start
        /// as null and are never checked here, so consumers must handle an unset value.
        /// </summary>
        npcjf secureConnectionSettings;
        hwnpq server;
        lydsb serverInterface;
        Action<Exception> errorHandler;
        private vamhw logger;
        raofo certificate;
        TimeSpan inactivityTimeout;

        /// <summary>
        /// Creates a new instance of the <see cref="ProxyPluginConfiguration"/> class.
        /// </summary>
        /// <param name="clientListeningEndPoint">Endpoint (IP and port) where our data socket should listen for the client.</param>
        public ProxyPluginConfiguration(IPEndPoint clientListeningEndPoint) {
            // Fails fast so every instance always has a listening endpoint; the setter is private,
            // so this is the only place it is assigned.
            if (clientListeningEndPoint == null) throw new ArgumentNullException(nameof(clientListeningEndPoint));

            ClientListeningEndPoint = clientListeningEndPoint;
            // Logger is created here and never replaced from outside, so LogWriter can read and
            // write through it without a null check.
            Logger = new vamhw(typeof(bstum), null, null);
            // Default idle limit of one minute; the setter accepts any TimeSpan, including zero or
            // negative, without checking.
            InactivityTimeout = TimeSpan.FromSeconds(60);
        }

        /// <summary>
        /// Gets or sets a value indicating whether to use plain non-encrypted connection enabling transparent proxy.
        /// </summary>
        /// <value>If true, TCP proxy is used instead of the protocol plugin.</value>
        public bool UseTransparentProxy {
            get { return useTransparentProxy; }
            set { useTransparentProxy = value; }
        }

        /// <summary>
        /// Gets the <see cref="System.Net.IPEndPoint"/> where our data socket should listen for the client.
        /// </summary>
        /// <value>The <see cref="System.Net.IPEndPoint"/> where our data socket should listen for the client.</value>
        public System.Net.IPEndPoint ClientListeningEndPoint {
            get { return clientListeningEndPoint; }
            private set { clientListeningEndPoint = value; }
        }

        /// <summary>
        /// Gets or sets the settings to use for encrypted connections.
        /// </summary>
        /// <value>The settings to use for encrypted connections.</value>
        public npcjf SecureConnectionSettings {
            get { return secureConnectionSettings; }
            set { secureConnectionSettings = value; }
        }

        /// <summary>
        /// Gets or sets the server used to service all connections.
        /// </summary>
        /// <value>A server used to service all connections.</value>
        public hwnpq Server {
            get { return server; }
            set { server = value; }
        }

        /// <summary>
        /// Gets or sets the server interface used to service all connections.
        /// </summary>
        /// <value>A server interface used to service all connections.</value>
        public lydsb ServerInterface {
            get { return serverInterface; }
            set { serverInterface = value; }
        }

        /// <summary>
        /// Gets or sets the error handling routine.
        /// </summary>
        /// <value>The error handling routine.</value>
        public Action<Exception> ErrorHandler {
            get { return errorHandler; }
            set { errorHandler = value; }
        }

        /// <summary>
        /// Gets or sets the <see cref="Rebex.ILogWriter"/> to use for logging plug-in activity.
        /// </summary>
        /// <value>The <see cref="Rebex.ILogWriter"/> to use for logging plug-in activity.</value>
        public Rebex.ILogWriter LogWriter {
            // The writer is stored on the logger rather than in a field of its own, so setting
            // LogWriter changes what an already-handed-out Logger writes to.
            get { return Logger.tnflv; }
            set { Logger.tnflv = value; }
        }

        internal vamhw Logger {
            get { return logger; }
            private set { logger = value; }
        }

        /// <summary>
        /// Gets or sets the certificate to use for secure connections.
        /// </summary>
        /// <value>The certificate to use for secure connections.</value>
        public raofo Certificate {
            get { return certificate; }
            set { certificate = value; }
        }

        /// <summary>
        /// Gets or sets the session inactivity timeout.
        /// </summary>
        /// <value>The session inactivity timeout.</value>
        public TimeSpan InactivityTimeout {
            get { return inactivityTimeout; }
            set { inactivityTimeout = value; }
        }
    }
}
