/*
 * Holds the algorithm name lists for one SSH side: key exchange, server host key, and encryption,
 * MAC and compression, each of the last three split by direction. Both internal constructors fill
 * all eight lists at once. After that the public getters expose them read-only at the property
 * level, because every setter is private. One constructor keeps the arrays it is handed as they
 * are, while the other takes copies from an emqya instance.
 */
namespace uvouw {
    public class SshAlgorithmLists {
        /// <summary>
        /// Each field backs the property of the same meaning below. Each may be null when the
        /// array-taking constructor is given null, because nothing here checks for it.
        /// </summary>
        private string[] compressionClientToServer;
        private string[] compressionServerToClient;
        private string[] encryptionClientToServer;
        private string[] encryptionServerToClient;
        private string[] keyExchange;
        private string[] macClientToServer;
        private string[] macServerToClient;
        private string[] serverHostKey;

        /// <summary>
        /// The getters return the stored array itself, not a copy, so a caller who writes to an
        /// element changes this object's list.
        /// </summary>
        public string[] CompressionAlgorithmsClientToServer {
            get {
                return compressionClientToServer;
            }
            private set {
                compressionClientToServer = value;
            }
        }
        public string[] CompressionAlgorithmsServerToClient {
            get {
                return compressionServerToClient;
            }
            private set {
                compressionServerToClient = value;
            }
        }
        public string[] EncryptionAlgorithmsClientToServer {
            get {
                return encryptionClientToServer;
            }
            private set {
                encryptionClientToServer = value;
            }
        }
        public string[] EncryptionAlgorithmsServerToClient {
            get {
                return encryptionServerToClient;
            }
            private set {
                encryptionServerToClient = value;
            }
        }
        public string[] KeyExchangeAlgorithms {
            get {
                return keyExchange;
            }
            private set {
                keyExchange = value;
            }
        }
        public string[] MacAlgorithmsClientToServer {
            get {
                return macClientToServer;
            }
            private set {
                macClientToServer = value;
            }
        }
        public string[] MacAlgorithmsServerToClient {
            get {
                return macServerToClient;
            }
            private set {
                macServerToClient = value;
            }
        }
        public string[] ServerHostKeyAlgorithms {
            get {
                return serverHostKey;
            }
            private set {
                serverHostKey = value;
            }
        }

        /// <summary>
        /// Stores each argument by reference without copying or null checks. Later changes the
        /// caller makes to these arrays therefore show through the getters. Note that the parameter
        /// order (key exchange first) differs from the field order.
        /// </summary>
        internal SshAlgorithmLists(string[] keyExchangeAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionAlgorithmsClientToServer, string[] encryptionAlgorithmsServerToClient, string[] macAlgorithmsClientToServer, string[] macAlgorithmsServerToClient, string[] compressionAlgorithmsClientToServer, string[] compressionAlgorithmsServerToClient) {
            keyExchange = keyExchangeAlgorithms;
            serverHostKey = serverHostKeyAlgorithms;
            encryptionClientToServer = encryptionAlgorithmsClientToServer;
            encryptionServerToClient = encryptionAlgorithmsServerToClient;
            macClientToServer = macAlgorithmsClientToServer;
            macServerToClient = macAlgorithmsServerToClient;
            compressionClientToServer = compressionAlgorithmsClientToServer;
            compressionServerToClient = compressionAlgorithmsServerToClient;
        }

        /// <summary>
        /// Clones each array, so replacing elements in the source's arrays afterwards leaves this
        /// object unchanged. A null source, or a null array on it, makes this constructor throw
        /// NullReferenceException.
        /// </summary>
        internal SshAlgorithmLists(emqya source) {
            // Array.Clone makes a shallow copy, which is enough for independent lists because the
            // string elements are immutable.
            compressionClientToServer = (string[])(source.fsbsy.Clone());
            compressionServerToClient = (string[])(source.dhwrr.Clone());
            encryptionClientToServer = (string[])(source.egmbo.Clone());
            encryptionServerToClient = (string[])(source.zvnzy.Clone());
            keyExchange = (string[])(source.tplke.Clone());
            macClientToServer = (string[])(source.mdbnc.Clone());
            macServerToClient = (string[])(source.mppur.Clone());
            serverHostKey = (string[])(source.ayzyg.Clone());
        }
    }
}
