/*
 * Holds the settings for a listener on a client endpoint. The endpoint is required and fixed when
 * the object is built, and most other settings are plain read-write properties. The constructor
 * also creates the internal logger, which LogWriter reads and writes through, and sets a 60-second
 * timeout. Enabled starts false.
 */
namespace ndnmx {
	class ListenerSettings {

		private bool enabled;
		private System.Net.IPEndPoint clientListeningEndPoint;
		private yuvzx protocol;
		private tnpkz security;
		private xropr options;
		private System.Action<System.Exception> errorHandler;
		private pvgwn logger;
		private ercqb handler;
		private System.TimeSpan timeout;

		public ListenerSettings(System.Net.IPEndPoint clientListeningEndPoint) {
			// Casting to object makes this a reference test, so no equality operator is involved.
			if ((object)clientListeningEndPoint == null) {
				throw new System.ArgumentNullException("clientListeningEndPoint");
			}
			ClientListeningEndPoint = clientListeningEndPoint;
			// The logger is created here because LogWriter reads and writes its yiixx member with
			// no null check, and Logger's setter is private.
			Logger = new pvgwn(typeof(rmpwi), null, null);
			Timeout = System.TimeSpan.FromSeconds(60.0);
		}

		public bool Enabled {
			get {
				return enabled;
			}
			set {
				enabled = value;
			}
		}

		public System.Net.IPEndPoint ClientListeningEndPoint {
			get {
				return clientListeningEndPoint;
			}
			private set {
				clientListeningEndPoint = value;
			}
		}

		public yuvzx Protocol {
			get {
				return protocol;
			}
			set {
				protocol = value;
			}
		}

		public tnpkz Security {
			get {
				return security;
			}
			set {
				security = value;
			}
		}

		public xropr Options {
			get {
				return options;
			}
			set {
				options = value;
			}
		}

		public System.Action<System.Exception> ErrorHandler {
			get {
				return errorHandler;
			}
			set {
				errorHandler = value;
			}
		}

		public Rebex.ILogWriter LogWriter {
			get {
				return Logger.yiixx;
			}
			set {
				Logger.yiixx = value;
			}
		}

		internal pvgwn Logger {
			get {
				return logger;
			}
			private set {
				logger = value;
			}
		}

		public ercqb Handler {
			get {
				return handler;
			}
			set {
				handler = value;
			}
		}

		/// <summary>
		/// No range check is made, so zero or negative spans are stored as given.
		/// </summary>
		public System.TimeSpan Timeout {
			get {
				return timeout;
			}
			set {
				timeout = value;
			}
		}

	}
}
