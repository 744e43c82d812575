/*
 * Holds the settings for a listener bound to a client listening endpoint. The endpoint must be
 * given to the constructor and cannot be replaced afterwards. Each instance creates its own logger
 * and sets a 60-second timeout. The other settings are plain read-write properties with no checks.
 */
using System;
using System.Net;
using Rebex;

namespace owtsr
{
    internal class ListenerSettings
    {
        bool isEnabled;
        IPEndPoint clientListeningEndPoint;
        weinn protocol;
        nfphz credentials;
        vsrqn security;
        Action<Exception> errorHandler;
        dsxfd logger;
        kqkfn options;
        TimeSpan timeout;

        public ListenerSettings(IPEndPoint clientListeningEndPoint)
        {
            // Null is rejected here because the private setter gives no later chance to supply an
            // endpoint.
            if (clientListeningEndPoint == null)
                throw new ArgumentNullException(nameof(clientListeningEndPoint));
            ClientListeningEndPoint = clientListeningEndPoint;
            // Created at construction so that LogWriter works at once.
            Logger = new dsxfd(typeof(fcrbu));
            Timeout = TimeSpan.FromSeconds(60);
        }
        public bool IsEnabled
        {
            get { return isEnabled; }
            set { isEnabled = value; }
        }
        public IPEndPoint ClientListeningEndPoint
        {
            get { return clientListeningEndPoint; }
            private set { clientListeningEndPoint = value; }
        }
        public weinn Protocol
        {
            get { return protocol; }
            set { protocol = value; }
        }
        public nfphz Credentials
        {
            get { return credentials; }
            set { credentials = value; }
        }
        public vsrqn Security
        {
            get { return security; }
            set { security = value; }
        }
        public Action<Exception> ErrorHandler
        {
            get { return errorHandler; }
            set { errorHandler = value; }
        }
        /// <summary>
        /// Has no field of its own: it reads and writes lttac on the Logger instance.
        /// </summary>
        public ILogWriter LogWriter
        {
            get { return Logger.lttac; }
            set { Logger.lttac = value; }
        }
        internal dsxfd Logger
        {
            get { return logger; }
            private set { logger = value; }
        }
        public kqkfn Options
        {
            get { return options; }
            set { options = value; }
        }
        public TimeSpan Timeout
        {
            get { return timeout; }
            // Any value is stored as given, including zero or negative spans.
            set { timeout = value; }
        }
    }
}
