/*
 * Holds settings as plain properties over private fields: an endpoint, an enabled flag,
 * certificate and protocol values, a forensic logger, an error callback, a log writer and an
 * accept timeout. The constructor sets the endpoint, logger and timeout, and every other value
 * keeps its default until a setter assigns it.
 */
using System;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using Rebex;
using Rebex.Net;
namespace utmho
{
    internal class ServerConfiguration
    {
        public ServerConfiguration(IPEndPoint clientListeningEndPoint)
        {
            // The endpoint's setter is private, so this check keeps ClientListeningEndPoint
            // non-null for the object's whole life.
            if (clientListeningEndPoint == null)
            {
                throw new ArgumentNullException(nameof(clientListeningEndPoint));
            }

            this.ClientListeningEndPoint = clientListeningEndPoint;
            // Only this line assigns Logger, because its setter is private, so LogWriter always
            // has a logger to forward to.
            this.Logger = new bjgju(typeof(bryis));
            this.AcceptTimeout = TimeSpan.FromSeconds(60);
        }
        /// <summary>
        /// Starts as false, because the constructor never sets it.
        /// </summary>
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        /// <summary>Gets or sets the client listening end point.</summary>
        public IPEndPoint ClientListeningEndPoint
        {
            get { return clientListeningEndPoint; }
            private set { clientListeningEndPoint = value; }
        }

        public ecqos ServerCertificate
        {
            get { return serverCertificate; }
            set { serverCertificate = value; }
        }

        public ayjsc CertificationAuthorities
        {
            get { return certificationAuthorities; }
            set { certificationAuthorities = value; }
        }

        public onoas ForensicLogger
        {
            get { return forensicLogger; }
            set { forensicLogger = value; }
        }

        /// <summary>Gets or sets the listener error callback.</summary>
        public Action<Exception> ListenerErrorCallback
        {
            get { return listenerErrorCallback; }
            set { listenerErrorCallback = value; }
        }

        /// <summary>Gets or sets the log writer.</summary>
        public ILogWriter LogWriter
        {
            // LogWriter has no field of its own: reading and writing it goes straight to atimm on
            // Logger.
            get { return Logger.atimm; }
            set { Logger.atimm = value; }
        }

        /// <summary>Gets or sets the logger.</summary>
        internal bjgju Logger
        {
            get { return logger; }
            private set { logger = value; }
        }

        public avynv SecurityProtocol
        {
            get { return securityProtocol; }
            set { securityProtocol = value; }
        }

        /// <summary>Gets or sets the maximum amount of time to wait for an incoming connection. Default: 60 seconds.</summary>
        public TimeSpan AcceptTimeout
        {
            get { return acceptTimeout; }
            // No range check is made, so zero or negative values are stored as given.
            set { acceptTimeout = value; }
        }

        private bool enabled;
        private IPEndPoint clientListeningEndPoint;
        private ecqos serverCertificate;
        private ayjsc certificationAuthorities;
        private onoas forensicLogger;
        private Action<Exception> listenerErrorCallback;
        private bjgju logger;
        private avynv securityProtocol;
        private TimeSpan acceptTimeout;
    }
}
