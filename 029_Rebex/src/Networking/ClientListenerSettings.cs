/*
 * Holds the settings for a listener on a client endpoint. The endpoint is required and fixed at
 * construction, and the other values are plain mutable properties. The constructor also creates
 * the internal log object and sets a default timeout. LogWriter has no field of its own; it reads
 * and writes a value on that log object.
 */
namespace Networking {
    internal class ClientListenerSettings
    {
        private bool enabled;
        private System.Net.IPEndPoint clientListeningEndPoint;
        private faspq connectionHandler;
        private pxmuy sessionFactory;
        private ljcit socketProvider;
        private System.Action<System.Exception> errorCallback;
        private arxfq log;
        private qmjch options;
        private System.TimeSpan timeout;
        private System.Nullable<int> sendBufferSize;
        private System.Nullable<int> receiveBufferSize;
        private System.Nullable<bool> noDelay;
        /// <summary>
        /// Throws ArgumentNullException on a null endpoint; because ClientListeningEndPoint has a
        /// private setter, it is never null after construction.
        /// </summary>
        public ClientListenerSettings(System.Net.IPEndPoint clientListeningEndPoint) {
            if (clientListeningEndPoint == null) {
                throw new System.ArgumentNullException(global::fb.fq(56460));
            }
            ClientListeningEndPoint = clientListeningEndPoint;
            // Log is created once here with a null writer and has a private setter, so this one
            // instance lasts for the object's lifetime.
            Log = new arxfq(typeof(igbou), default(System.Nullable<int>), (auzxz)null);
            // Default of 60 seconds; the Timeout setter accepts any TimeSpan, including zero or
            // negative, without checks.
            Timeout = System.TimeSpan.FromSeconds(60d);
        }
        /// <summary>
        /// Starts as false, the bool default, until a caller sets it.
        /// </summary>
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
        public faspq ConnectionHandler {
            get {
                return connectionHandler;
            }
            set {
                connectionHandler = value;
            }
        }
        public pxmuy SessionFactory {
            get {
                return sessionFactory;
            }
            set {
                sessionFactory = value;
            }
        }
        public ljcit SocketProvider {
            get {
                return socketProvider;
            }
            set {
                socketProvider = value;
            }
        }
        public System.Action<System.Exception> ErrorCallback {
            get {
                return errorCallback;
            }
            set {
                errorCallback = value;
            }
        }
        /// <summary>
        /// Passes straight through to Log.gkqke, which works only because the constructor has
        /// already assigned Log.
        /// </summary>
        public auzxz LogWriter {
            get {
                return Log.gkqke;
            }
            set {
                Log.gkqke = value;
            }
        }
        internal arxfq Log {
            get {
                return log;
            }
            private set {
                log = value;
            }
        }
        public qmjch Options {
            get {
                return options;
            }
            set {
                options = value;
            }
        }
        public System.TimeSpan Timeout {
            get {
                return timeout;
            }
            set {
                timeout = value;
            }
        }
        /// <summary>
        /// Null means no size was configured; the setter stores any int unchecked.
        /// </summary>
        public System.Nullable<int> SendBufferSize {
            get {
                return sendBufferSize;
            }
            set {
                sendBufferSize = value;
            }
        }
        public System.Nullable<int> ReceiveBufferSize {
            get {
                return receiveBufferSize;
            }
            set {
                receiveBufferSize = value;
            }
        }
        /// <summary>
        /// Null leaves the choice unset, as distinct from an explicit true or false.
        /// </summary>
        public System.Nullable<bool> NoDelay {
            get {
                return noDelay;
            }
            set {
                noDelay = value;
            }
        }
    }
}
