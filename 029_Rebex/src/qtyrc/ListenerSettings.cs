/*
 * Holds the configuration for a listener bound to a client endpoint. The endpoint is required and
 * fixed at construction; the logger is created once and fixed too. Every other value is a plain
 * settable property that defaults to null, false or a 60-second timeout.
 */
using System;
using System.Net;
using Rebex;

namespace qtyrc
{
	internal class ListenerSettings
	{
		private bool enabled;

		private IPEndPoint clientListeningEndPoint;

		private wwzbj settings;

		private vaqti options;

		private hwdas handler;

		private Action<Exception> errorHandler;

		private pbduj logger;

		private kirlz factory;

		private TimeSpan timeout;

		/// <summary>
		/// Throws ArgumentNullException for a null endpoint; the private setter keeps it from
		/// changing afterwards.
		/// </summary>
		public ListenerSettings(IPEndPoint clientListeningEndPoint)
		{
			if (clientListeningEndPoint == null)
			{
				throw new ArgumentNullException("clientListeningEndPoint");
			}
			this.ClientListeningEndPoint = clientListeningEndPoint;
			// Creating the logger here means LogWriter can be read or assigned right after
			// construction.
			this.Logger = new pbduj(typeof(pevbx), null, null);
			this.Timeout = TimeSpan.FromSeconds(60.0);
		}

		public bool Enabled
		{
			get
			{
				return this.enabled;
			}
			set
			{
				this.enabled = value;
			}
		}

		public IPEndPoint ClientListeningEndPoint
		{
			get
			{
				return this.clientListeningEndPoint;
			}
			private set
			{
				this.clientListeningEndPoint = value;
			}
		}

		public wwzbj Settings
		{
			get
			{
				return this.settings;
			}
			set
			{
				this.settings = value;
			}
		}

		public vaqti Options
		{
			get
			{
				return this.options;
			}
			set
			{
				this.options = value;
			}
		}

		public hwdas Handler
		{
			get
			{
				return this.handler;
			}
			set
			{
				this.handler = value;
			}
		}

		public Action<Exception> ErrorHandler
		{
			get
			{
				return this.errorHandler;
			}
			set
			{
				this.errorHandler = value;
			}
		}

		/// <summary>
		/// Keeps no value of its own: reads and writes pass through to the kjylf member of Logger.
		/// </summary>
		public ILogWriter LogWriter
		{
			get
			{
				return this.Logger.kjylf;
			}
			set
			{
				this.Logger.kjylf = value;
			}
		}

		internal pbduj Logger
		{
			get
			{
				return this.logger;
			}
			private set
			{
				this.logger = value;
			}
		}

		public kirlz Factory
		{
			get
			{
				return this.factory;
			}
			set
			{
				this.factory = value;
			}
		}

		/// <summary>
		/// Starts at 60 seconds; the setter applies no range check.
		/// </summary>
		public TimeSpan Timeout
		{
			get
			{
				return this.timeout;
			}
			set
			{
				this.timeout = value;
			}
		}
	}
}
