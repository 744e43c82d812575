/*
 * Holds the settings for a listener bound to a client endpoint. The constructor requires that
 * endpoint, creates a logger and sets a 60-second timeout. Every other setting is a plain property
 * that callers read or write, and the log writer is passed through to the logger.
 */
namespace sfpmj {
    using System;
    using System.Net;

    internal class ListenerSettings {
        private bool enabled;
        private IPEndPoint clientListeningEndPoint;
        private dvkpz primaryOption;
        private dwbnt secondaryOption;
        private wpxnx tertiaryOption;
        private Action<Exception> errorHandler;
        private efntz logger;
        private oxmgf extension;
        private TimeSpan timeout;

        public ListenerSettings(IPEndPoint clientListeningEndPoint) {
            // A null endpoint is rejected here because the endpoint setter is private, so it
            // cannot be supplied later.
            if (clientListeningEndPoint == null) {
                throw new ArgumentNullException("clientListeningEndPoint");
            }
            this.ClientListeningEndPoint = clientListeningEndPoint;
            // The logger is created up front so that LogWriter always has an object to forward to.
            this.Logger = new efntz(typeof (xsboj), null, null);
            this.Timeout = TimeSpan.FromSeconds(60.0);
        }

        /// <summary>
        /// Defaults to false, since the constructor never sets it.
        /// </summary>
        public bool Enabled {
            get { return this.enabled; }
            set { this.enabled = value; }
        }

        public IPEndPoint ClientListeningEndPoint {
            get { return this.clientListeningEndPoint; }
            private set { this.clientListeningEndPoint = value; }
        }

        public dvkpz PrimaryOption {
            get { return this.primaryOption; }
            set { this.primaryOption = value; }
        }

        public dwbnt SecondaryOption {
            get { return this.secondaryOption; }
            set { this.secondaryOption = value; }
        }

        public wpxnx TertiaryOption {
            get { return this.tertiaryOption; }
            set { this.tertiaryOption = value; }
        }

        public Action<Exception> ErrorHandler {
            get { return this.errorHandler; }
            set { this.errorHandler = value; }
        }

        /// <summary>
        /// Reads and writes go straight to the logger's nqcmr member.
        /// </summary>
        public Rebex.ILogWriter LogWriter {
            get { return this.Logger.nqcmr; }
            set { this.Logger.nqcmr = value; }
        }

        internal efntz Logger {
            get { return this.logger; }
            private set { this.logger = value; }
        }

        public oxmgf Extension {
            get { return this.extension; }
            set { this.extension = value; }
        }

        /// <summary>
        /// Starts at 60 seconds, and assigned values are not range-checked.
        /// </summary>
        public TimeSpan Timeout {
            get { return this.timeout; }
            set { this.timeout = value; }
        }
    }
}
