using Rebex;
using System;
using System.Net;


namespace Rebex.Net.IPSec
{
	internal class IPSecDiagnostic
    {
    	/// <summary>
    	/// Nothing in this class sets this flag, so IsStarted stays false unless another member of
    	/// the class changes it.
    	/// </summary>
    	private bool isStarted;
		private IPEndPoint clientListeningEndPoint;
        private IPSecConnectionAcceptor connectionAcceptor;
		private IPSecConnectionPool serverConnectionPool;
		private ClientAcceptedHandler clientAccepted;
        private Action<Exception> acceptError;
        private DiagnosticLogger logger;
        private CertificateGenerator certificateHelper;
        private TimeSpan negotiationTimeout;

        public IPSecDiagnostic(IPEndPoint clientListeningEndPoint)
        {
            // A null endpoint is rejected here because the setter is private, so this is the only
            // point where the endpoint is ever assigned.
            if (clientListeningEndPoint == null)
                throw new ArgumentNullException(nameof(clientListeningEndPoint));

            ClientListeningEndPoint = clientListeningEndPoint;
            // The logger is tagged with the server type and created before any LogWriter can be
            // set, because the LogWriter setter writes through this instance.
            Logger = new DiagnosticLogger(typeof(IPSecServer), null, null);
            // Default negotiation timeout is 60 seconds; the value can be replaced but never read
            // back.
            NegotiationTimeout = TimeSpan.FromSeconds(60);
        }

		/// <summary>
		/// Gets a value that indicates whether the diagnostic has already started.
		/// </summary>
		public bool IsStarted
		{
			get { return isStarted; }
		}

		/// <summary>
		/// Gets a client listening endpoint.
		/// </summary>
		public IPEndPoint ClientListeningEndPoint
		{
			get { return clientListeningEndPoint; }
            private set { clientListeningEndPoint = value; }
        }

		/// <summary>
		/// Gets or sets an event handler which will accept inbound IP Security connections (client calls).
		/// </summary>
		public IPSecConnectionAcceptor ConnectionAcceptor
        {
			get { return connectionAcceptor; }
            set { connectionAcceptor = value; }
        }

		/// <summary>
		/// Gets a server IP Security connection pool.
		/// </summary>
		public IPSecConnectionPool ServerConnectionPool
        {
			// Nothing in this class assigns the pool, so this returns null unless another member
			// of the class sets it.
			get { return serverConnectionPool; }
        }

		/// <summary>
		/// Gets or sets an event handler which will be called when a new client connection is accepted.
		/// </summary>
		public ClientAcceptedHandler ClientAccepted
        {
			get { return clientAccepted; }
            set { clientAccepted = value; }
		}

		/// <summary>
		/// Gets or sets an event handler which will be called when an exception occurs during accepting a client connections.
		/// </summary>
		public Action<Exception> AcceptError
		{
			get { return acceptError; }
			set { acceptError = value; }
		}

		/// <summary>
		/// Sets a log writer used to log the diagnostic activity.
		/// </summary>
		public ILogWriter LogWriter
		{
			set { Logger.LogWriter = value; }
		}

		/// <summary>
		/// Gets a logger used to log the diagnostic activity.
		/// </summary>
		internal DiagnosticLogger Logger
        {
            get { return logger; }
            private set { logger = value; }
        }

		/// <summary>
		/// Gets a helper class to create and sign a public key certificate.
		/// </summary>
		public CertificateGenerator CertificateHelper
        {
            // Nothing in this class assigns the helper, so this returns null unless another member
            // of the class sets it.
            get { return certificateHelper; }
        }

		/// <summary>
		/// Sets a timeout for IP Security protocol negotiation.
		/// </summary>
		public TimeSpan NegotiationTimeout
		{
			set { negotiationTimeout = value; }
		}
    }
}
