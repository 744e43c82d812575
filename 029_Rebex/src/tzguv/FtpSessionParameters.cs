using Rebex.Net;

namespace tzguv {
    /// <summary>
    /// Definition of parameters.
    /// </summary>
    internal class FtpSessionParameters
    {
        #region properties
        /// <summary>
        /// Cipher suite to use to encrypt the control connection.
        /// </summary>
        public TlsCipherSuite CipherSuite { get; private set; }

        /// <summary>
        /// Definition of the transfer mode to use for file transfers.
        /// </summary>
        public muxyf TransferMode { get; private set; }

        /// <summary>
        /// Data connection establishment mode.
        /// </summary>
        public hovgc DataConnectionMode { get; private set; }

        /// <summary>
        /// Flag indicating whether connection will be using TLS.
        /// </summary>
        public bool UseTls { get; private set; }

        /// <summary>
        /// Flag indicating whether data transferred on the control (command) connection 
        /// should be encrypted.
        /// </summary>
        public bool SecureControlConnection { get; private set; }

        /// <summary>
        /// Flag indicating whether data transferred on the data connection should be encrypted.
        /// </summary>
        public bool SecureDataConnection { get; private set; }
        #endregion

        #region constructor
        /// <summary>
        /// Every value is fixed here and the setters are private, so a session's settings cannot
        /// change after construction. No argument is validated or cross-checked: for example,
        /// useTls can be false while either secure flag is true, and this class keeps that
        /// combination as given.
        /// </summary>
        public FtpSessionParameters(TlsCipherSuite cipherSuite, muxyf transferMode, hovgc dataConnectionMode, bool useTls, bool secureControlConnection, bool secureDataConnection)
        {
            // The cipher suite is stored even when useTls is false; nothing here ignores or clears
            // it in that case.
            CipherSuite = cipherSuite;
            TransferMode = transferMode;
            DataConnectionMode = dataConnectionMode;
            UseTls = useTls;
            SecureControlConnection = secureControlConnection;
            SecureDataConnection = secureDataConnection;
        }
        #endregion
    }
}
