/*
 * Holds the configuration for a listener bound to a client endpoint: the endpoint, an enabled
 * flag, three handler objects, an error callback, options, a timeout and a logger. The constructor
 * fixes the endpoint, creates the logger and sets the default timeout. All other values can be
 * changed later through setters, none of which check their input. The LogWriter property keeps no
 * value of its own and passes through to the logger.
 */
using System;

namespace hkcvd
{
    internal class ClientListenerSettings
    {
        /// <summary>
        /// Defaults to false, so Enabled reads false until a caller sets it.
        /// </summary>
        private bool _enabled = false;
        private System.Net.IPEndPoint _clientListeningEndPoint;
        private hkcvd.tqqih _connectionHandler;
        private hkcvd.tcnlo _streamHandler;
        private hkcvd.qchnz _requestHandler;
        private System.Action<System.Exception> _errorHandler;
        private airio _logger;
        private hkcvd.fhena _options;
        private System.TimeSpan _timeout;
        /// <summary>
        /// The endpoint can only be set here because its setter is private, so it stays fixed for
        /// the life of the object.
        /// </summary>
        public ClientListenerSettings(System.Net.IPEndPoint clientListeningEndPoint)
        {
            // A null endpoint maps to 0, so this is just a null check that throws
            // ArgumentNullException.
            if ((clientListeningEndPoint == null ? 0 : 1) == 0) {
                throw new System.ArgumentNullException("clientListeningEndPoint");
            }
            this.ClientListeningEndPoint = clientListeningEndPoint;
            // Logger is created here and has a private setter, so LogWriter always has a logger to
            // work on after construction.
            this.Logger = new airio(typeof(hkcvd.jgnzz), new Nullable<int>(), null);
            // Default of 60 seconds; the public setter accepts any TimeSpan, including zero or
            // negative values.
            this.Timeout = System.TimeSpan.FromSeconds(60d);
        }
        
        public bool Enabled
        {
            get {
                return this._enabled;
            }
            set {
                this._enabled = value;
            }
        }
        public System.Net.IPEndPoint ClientListeningEndPoint
        {
            get {
                return this._clientListeningEndPoint;
            }
            private set {
                this._clientListeningEndPoint = value;
            }
        }
        /// <summary>
        /// The handlers, ErrorHandler and Options stay null unless a caller assigns them.
        /// </summary>
        public hkcvd.tqqih ConnectionHandler
        {
            get {
                return this._connectionHandler;
            }
            set {
                this._connectionHandler = value;
            }
        }
        public hkcvd.tcnlo StreamHandler
        {
            get {
                return this._streamHandler;
            }
            set {
                this._streamHandler = value;
            }
        }
        public hkcvd.qchnz RequestHandler
        {
            get {
                return this._requestHandler;
            }
            set {
                this._requestHandler = value;
            }
        }
        public System.Action<System.Exception> ErrorHandler
        {
            get {
                return this._errorHandler;
            }
            set {
                this._errorHandler = value;
            }
        }
        /// <summary>
        /// Reads and writes vrutc on the Logger, so a value set here changes that logger's writer.
        /// </summary>
        public Rebex.ILogWriter LogWriter
        {
            get {
                return this.Logger.vrutc;
            }
            set {
                this.Logger.vrutc = value;
            }
        }
        internal hkcvd.airio Logger
        {
            get {
                return this._logger;
            }
            private set {
                this._logger = value;
            }
        }
        public hkcvd.fhena Options
        {
            get {
                return this._options;
            }
            set {
                this._options = value;
            }
        }
        public System.TimeSpan Timeout
        {
            get {
                return this._timeout;
            }
            set {
                this._timeout = value;
            }
        }
    }
}
