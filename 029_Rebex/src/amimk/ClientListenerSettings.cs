/*
 * Holds the configuration for a listener that accepts clients on one IP endpoint. The constructor
 * fixes the endpoint, which cannot change afterwards, and sets up an internal logger and a
 * 60-second timeout. Every other setting is a plain read-write property left at false or null
 * until a caller assigns it. LogWriter reads and writes through that logger, so it depends on the
 * logger the constructor creates.
 */
using System;
using System.Net;

namespace amimk
{
    class ClientListenerSettings
    {
        private Boolean enabled; private IPEndPoint clientListeningEndPoint; private kepec authenticator; private tpswu sessionFactory; private rtqwq channelFactory; private Action<Exception> errorHandler; private smuwp logger; private udqrn policy; private TimeSpan timeout;
        public ClientListenerSettings(IPEndPoint clientListeningEndPoint)
        {
            // A null endpoint is rejected here, and the private setter is used nowhere else, so
            // ClientListeningEndPoint is never null on a constructed instance.
            if (clientListeningEndPoint == null)
            {
                throw new ArgumentNullException("clientListeningEndPoint");
            }
            this.ClientListeningEndPoint = clientListeningEndPoint;
            // Logger is never reassigned after this, so a LogWriter assigned later lands on this
            // same object.
            this.Logger = new smuwp(typeof(tmwki), default(int?), null);
            this.Timeout = TimeSpan.FromSeconds(60);
        }

        /// <summary>
        /// Starts as false because the constructor does not set it.
        /// </summary>
        public Boolean Enabled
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

        public kepec Authenticator
        {
            get
            {
                return this.authenticator;
            }
            set
            {
                this.authenticator = value;
            }
        }

        public tpswu SessionFactory
        {
            get
            {
                return this.sessionFactory;
            }
            set
            {
                this.sessionFactory = value;
            }
        }

        public rtqwq ChannelFactory
        {
            get
            {
                return this.channelFactory;
            }
            set
            {
                this.channelFactory = value;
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
        /// Has no field of its own. The value lives on Logger, so setting it changes what the
        /// internal Logger property carries.
        /// </summary>
        public Rebex.ILogWriter LogWriter
        {
            get
            {
                return this.Logger.zplbb;
            }
            set
            {
                this.Logger.zplbb = value;
            }
        }

        internal smuwp Logger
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

        public udqrn Policy
        {
            get
            {
                return this.policy;
            }
            set
            {
                this.policy = value;
            }
        }

        /// <summary>
        /// Defaults to 60 seconds. The setter stores any value unchecked, including zero or a
        /// negative span.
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
