using System;
using System.Net;
using System.Net.Sockets;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security;
using Rebex.Security.Certificates;
namespace fbmqn
{
	// Gathers all the options and provides the listening server to accept client connections.
	internal class ServerSettings
	{
		private bool autoStart;
		private IPEndPoint listeningEndPoint;
		private cdyjr sftpAuthentication;
		private chyec sshAuthentication;
		private mwtde sftpService;
		private Action<Exception> errorHandler;   
		private wkziw logger;
		private emnaz tlsOptions;
		private TimeSpan timeout;
		/// <summary>
		/// Only the endpoint, logger and timeout get values here; AutoStart stays false and the
		/// authentication, service, TLS and error-handler members stay null until they are set.
		/// </summary>
		public ServerSettings(IPEndPoint clientListeningEndPoint)
		{
			// Fails fast on a null endpoint, so ListeningEndPoint is never null after
			// construction; it has only a private setter and cannot be changed later.
			if (clientListeningEndPoint == null)
				throw new ArgumentNullException("clientListeningEndPoint");
			
			this.ListeningEndPoint = clientListeningEndPoint;

			// Logger is created here before anything else can touch it, because LogWriter reads
			// and writes through Logger and would throw on a null logger.
			this.Logger = new wkziw(typeof(ypxfm), null, null);

			// set the default timeout for connections
			this.Timeout = TimeSpan.FromSeconds(60);
		}
		#region Properties

		// Gets or sets value indicating whether the server should 
		// automatically start listening on specified port.
		public bool AutoStart
		{
			get { return this.autoStart; }
			set { this.autoStart = value; }
		}

		// Gets listening IP endpoint (local IP and port) 
		// on which the server will accept incoming connections
		public IPEndPoint ListeningEndPoint
		{
			get { return this.listeningEndPoint; }
			private set { this.listeningEndPoint = value; }
		}

		// Gets or sets a value defining SFTP user authentication behaviour
		public cdyjr SftpAuthentication
		{
			get { return this.sftpAuthentication; }
			set { this.sftpAuthentication = value; }
		}

		// Gets or sets a value defining SSH user authentication behaviour
		public chyec SshAuthentication
		{
			get { return this.sshAuthentication; }
			set { this.sshAuthentication = value; }
		}

		// Gets or sets a value providing SFTP service behaviour for handling
		// SFTP requests
		public mwtde SftpService
		{
			get { return this.sftpService; }
			set { this.sftpService = value; }
		}

		// Gets or sets a value indicating delegate which is called when 
		// a non-fatal exception occurs
		public Action<Exception> ErrorHandler
		{
			get { return this.errorHandler; }
			set { this.errorHandler = value; }
		}

		// Gets or sets a value defining instance of server log writer
		public ILogWriter LogWriter
		{
			// There is no separate field behind this property; the writer is stored on the Logger
			// instance, so replacing it affects everything that logs through Logger.
			get { return this.Logger.axjug; }
			set { this.Logger.axjug = value; }
		}

		internal wkziw Logger
		{
			get { return this.logger; }
			private set { this.logger = value; }
		}

		// 	Gets or sets a value indicating the TLS behaviour
		public emnaz TlsOptions
		{
			get { return this.tlsOptions; }
			set { this.tlsOptions = value; }
		}

		// Gets or sets a value indicating the socket timeout for connected client
		public TimeSpan Timeout
		{
			// No range check is applied, so zero or negative spans are stored as given.
			get { return this.timeout; }
			set { this.timeout = value; }
		}
		#endregion
	}
}
