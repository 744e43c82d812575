namespace vatoa
{
    /// <summary>
    /// Holds the algorithm name lists for one session, with key exchange and host key shared and
    /// each of the other three kinds kept separately for each direction.
    /// </summary>
    public class SshAlgorithms
    {
        private string[] _compressionClientToServer;
        private string[] _compressionServerToClient;
        private string[] _encryptionClientToServer;
        private string[] _encryptionServerToClient;
        private string[] _kexAlgorithms;
        private string[] _macClientToServer;
        private string[] _macServerToClient;
        private string[] _serverHostKeyAlgorithms;
        internal SshAlgorithms(string[] kexAlgorithms, string[] serverHostKeyAlgorithms,
                        string[] encryptionClientToServer, string[] encryptionServerToClient,
                        string[] macClientToServer, string[] macServerToClient,
                        string[] compressionClientToServer, string[] compressionServerToClient)
        {
            // The arrays are kept by reference without copying or null checks, so a caller that
            // changes an array afterwards also changes what this object returns.
            _kexAlgorithms = kexAlgorithms;
            _serverHostKeyAlgorithms = serverHostKeyAlgorithms;
            _encryptionClientToServer = encryptionClientToServer;
            _encryptionServerToClient = encryptionServerToClient;
            _macClientToServer = macClientToServer;
            _macServerToClient = macServerToClient;
            _compressionClientToServer = compressionClientToServer;
            _compressionServerToClient = compressionServerToClient;
        }
        /// <summary>
        /// A null array on the source makes the Clone call throw, so every one of the eight lists
        /// must be set before this constructor runs.
        /// </summary>
        internal SshAlgorithms(glync source)
        {
            // Each array is cloned so that later changes to the source's arrays do not show up
            // here, and changes made here do not reach the source. Only the arrays are copied; the
            // strings they hold are shared.
            _compressionClientToServer = (string[])source.kpdod.Clone();
            _compressionServerToClient = (string[])source.lrnsg.Clone();
            _encryptionClientToServer = (string[])source.uqymc.Clone();
            _encryptionServerToClient = (string[])source.pnsdb.Clone();
            _kexAlgorithms = (string[])source.txsbk.Clone();
            _macClientToServer = (string[])source.vjiic.Clone();
            _macServerToClient = (string[])source.kyxem.Clone();
            _serverHostKeyAlgorithms = (string[])source.okafs.Clone();
        }
        /// <summary>
        /// Compression algorithm names supported by client.
        /// </summary>
        /// <value>Set of compression algorithms.</value>
        public string[] CompressionClientToServer
        {
            // The getter hands out the stored array itself, so a caller can change its elements
            // even though the setter is private.
            get { return _compressionClientToServer; }
            private set { _compressionClientToServer = value; }
        }
        /// <summary>
        /// Compression algorithm names supported by server.
        /// </summary>
        /// <value>Set of compression algorithms.</value>
        public string[] CompressionServerToClient
        {
            get { return _compressionServerToClient; }
            private set { _compressionServerToClient = value; }
        }

        /// <summary>
        /// Encryption algorithm names supported by client.
        /// </summary>
        /// <value>Set of encryption algorithms.</value>
        public string[] EncryptionClientToServer
        {
            get { return _encryptionClientToServer; }
            private set { _encryptionClientToServer = value; }
        }

        /// <summary>
        /// Encryption algorithm names supported by server.
        /// </summary>
        /// <value>Set of encryption algorithms.</value>
        public string[] EncryptionServerToClient
        {
            get { return _encryptionServerToClient; }
            private set { _encryptionServerToClient = value; }
        }

        /// <summary>
        /// Key exchange algorithm names supported by SSH implementation.
        /// </summary>
        /// <value>Key exchange algorithm names.</value>
        public string[] KexAlgorithms
        {
            // The list is returned in the order it was given, without sorting or removing
            // duplicates.
            get { return _kexAlgorithms; }
            private set { _kexAlgorithms = value; }
        }
        /// <summary>
        /// MAC algorithm names supported by client.
        /// </summary>
        /// <value>Set of MAC algorithms.</value>
        public string[] MacClientToServer
        {
            get { return _macClientToServer; }
            private set { _macClientToServer = value; }
        }

        /// <summary>
        /// MAC algorithm names supported by server.
        /// </summary>
        /// <value>Set of MAC algorithms.</value>
        public string[] MacServerToClient
        {
            get { return _macServerToClient; }
            private set { _macServerToClient = value; }
        }
        /// <summary>
        /// Server host key algorithms supported.
        /// </summary>
        /// <value>Set of key algorithms.</value>
        public string[] ServerHostKeyAlgorithms
        {
            get { return _serverHostKeyAlgorithms; }
            private set { _serverHostKeyAlgorithms = value; }
        }
    }
}
