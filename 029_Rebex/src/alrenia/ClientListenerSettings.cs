/*
 * Holds the settings for a client listener: an endpoint fixed at construction, plus a handler,
 * factory, provider, error callback, options and timeout that callers may change. The endpoint and
 * logger have private setters, so within this class only the constructor assigns them, and
 * LogWriter forwards to the logger.
 */
using System;
using System.Net;

namespace alrenia
{
	internal class ClientListenerSettings
	{
		private bool isEnabled;

		private IPEndPoint clientListeningEndPoint;

		private gqupk handler;

		private lziun factory;

		private btkic provider;

		private Action<Exception> errorCallback;

		private abpzo logger;

		private radjc options;

		private TimeSpan timeout;

		public bool IsEnabled
		{
			get
			{
				return isEnabled;
			}
			set
			{
				isEnabled = value;
			}
		}

		public IPEndPoint ClientListeningEndPoint
		{
			get
			{
				return clientListeningEndPoint;
			}
			private set
			{
				clientListeningEndPoint = value;
			}
		}

		public gqupk Handler
		{
			get
			{
				return handler;
			}
			set
			{
				handler = value;
			}
		}

		public lziun Factory
		{
			get
			{
				return factory;
			}
			set
			{
				factory = value;
			}
		}

		public btkic Provider
		{
			get
			{
				return provider;
			}
			set
			{
				provider = value;
			}
		}

		public Action<Exception> ErrorCallback
		{
			get
			{
				return errorCallback;
			}
			set
			{
				errorCallback = value;
			}
		}

		/// <summary>
		/// Stores nothing itself; every read and write goes through Logger.bgbwf, so it relies on
		/// the logger the constructor creates.
		/// </summary>
		public bgdnc LogWriter
		{
			get
			{
				return Logger.bgbwf;
			}
			set
			{
				Logger.bgbwf = value;
			}
		}

		internal abpzo Logger
		{
			get
			{
				return logger;
			}
			private set
			{
				logger = value;
			}
		}

		public radjc Options
		{
			get
			{
				return options;
			}
			set
			{
				options = value;
			}
		}

		public TimeSpan Timeout
		{
			get
			{
				return timeout;
			}
			set
			{
				timeout = value;
			}
		}

		public ClientListenerSettings(IPEndPoint clientListeningEndPoint)
		{
			// Rejected before any field is set, so a constructed instance never holds a null
			// endpoint.
			if (clientListeningEndPoint == null)
			{
				throw new ArgumentNullException(eu.fj(46724));
			}
			ClientListeningEndPoint = clientListeningEndPoint;
			Logger = new abpzo(typeof(smvou), default(int?), null);
			// Default of 60 seconds, kept unless a caller assigns Timeout.
			Timeout = TimeSpan.FromSeconds(60.0);
		}
	}
}
