/*
 * Holds the options for one server endpoint as a mutable settings object. The client listening
 * endpoint is fixed when the object is constructed. The other settings can be reassigned at any
 * time: handler, provider, factory, error callback, log writer and timeout. The constructor
 * rejects a null endpoint and sets defaults only for the logger and the timeout, so every other
 * field starts as false or null.
 */
using System;
using System.Net;
using System.Net.Sockets;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;
namespace oflwg
{
    internal class ServerConfiguration
    {
        private bool enabled;

        private IPEndPoint clientListeningEndPoint;

        private uyvzk settings;

        private qlrbe handler;

        private hefpd provider;

        private Action<Exception> errorHandler;

        private ezhml logger;

        private lzfhu factory;

        private TimeSpan timeout;

        public ServerConfiguration(IPEndPoint clientListeningEndPoint)
        {
            if (clientListeningEndPoint == null)
                throw new ArgumentNullException("clientListeningEndPoint");
            ClientListeningEndPoint = clientListeningEndPoint;
            // Logger is created once here and has only a private setter, so it is non-null after
            // construction and LogWriter can always forward to it.
            Logger = new ezhml(typeof(yfyie), default(int?), null);
            // The default is 60 seconds; the Timeout setter does no range check, so zero or
            // negative spans are stored as given.
            Timeout = TimeSpan.FromSeconds(60.0);
        }

        /// <summary>
        /// Starts false because the constructor never sets it.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                enabled = value;
            }
        }

        public IPEndPoint ClientListeningEndPoint
        {
            get
            {
                return clientListeningEndPoint;
            }
            // Private setter, so the endpoint validated in the constructor stays non-null and
            // cannot be replaced.
            private set
            {
                clientListeningEndPoint = value;
            }
        }

        public uyvzk Settings
        {
            get
            {
                return settings;
            }
            set
            {
                settings = value;
            }
        }

        public qlrbe Handler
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

        public hefpd Provider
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

        /// <summary>
        /// Null until assigned.
        /// </summary>
        public Action<Exception> ErrorHandler
        {
            get
            {
                return errorHandler;
            }
            set
            {
                errorHandler = value;
            }
        }

        /// <summary>
        /// Has no backing field of its own; it reads and writes the oldsc member of the ezhml
        /// instance held by Logger.
        /// </summary>
        public Rebex.ILogWriter LogWriter
        {
            get
            {
                return Logger.oldsc;
            }
            set
            {
                Logger.oldsc = value;
            }
        }

        internal ezhml Logger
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

        public lzfhu Factory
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
    }
}
