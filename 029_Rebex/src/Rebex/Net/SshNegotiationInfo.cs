namespace Rebex.Net
{
    /// <summary>
    /// Information on allowed algorithms proposed by client.
    /// </summary>
    [System.Serializable]
    public class SshNegotiationInfo
    {
        /// <summary>
        /// Gets the array of compression algorithms used in connection for client to server communication.
        /// </summary>
        /// <value>The client to server compression algorithms.</value>
        public string[] CompressionClientToServer
        {
            get;
            // The setter is private, so the array reference is fixed after construction, but
            // callers can still overwrite its elements through the getter.
            private set;
        }
        /// <summary>
        /// Gets the array of compression algorithms used in connection for server to client communication.
        /// </summary>
        /// <value>The server to client compression algorithms.</value>
        public string[] CompressionServerToClient
        {
            get;
            private set;
        }
        /// <summary>
        /// Gets the array of encryption algorithms used in connection for client to server communication.
        /// </summary>
        /// <value>The client to server encryption algorithms.</value>
        public string[] EncryptionClientToServer
        {
            get;
            private set;
        }
        /// <summary>
        /// Gets the array of encryption algorithms used in connection for server to client communication.
        /// </summary>
        /// <value>The server to client encryption algorithms.</value>
        public string[] EncryptionServerToClient
        {
            get;
            private set;
        }
        /// <summary>
        /// Gets the array of key exchange algorithms used in connection.
        /// </summary>
        /// <value>The key exchange algorithms.</value>
        public string[] KeyExchangeAlgorithms
        {
            // The list keeps the order it was given or copied in; nothing here sorts or removes
            // duplicates.
            get;
            private set;
        }
        /// <summary>
        /// Gets the array of message authentication code algorithms used in connection for client to server communication.
        /// </summary>
        /// <value>The client to server message authentication code algorithms.</value>
        public string[] MacClientToServer
        {
            get;
            private set;
        }
        /// <summary>
        /// Gets the array of message authentication code algorithms used in connection from server to client communication.
        /// </summary>
        /// <value>The server to client message authentication code algorithms.</value>
        public string[] MacServerToClient
        {
            get;
            private set;
        }
        /// <summary>
        /// Gets the array of server host key algorithms used in connection.
        /// </summary>
        /// <value>The server host key algorithms.</value>
        public string[] ServerHostKeyAlgorithms
        {
            get;
            private set;
        }

        /// <summary>
        /// Constructs a <see cref="SshNegotiationInfo"/> instance from string values.
        /// </summary>
        /// <param name="kexAlgorithms">Array of key exchange algorithms.</param>
        /// <param name="serverHostKeyAlgorithms">Array of server host key algorithms.</param>
        /// <param name="encryptionClientToServer">Array of encryption algorithms in connection for client to server communication.</param>
        /// <param name="encryptionServerToClient">Array of encryption algorithms in connection for server to client communication.</param>
        /// <param name="macClientToServer">Array of Message Authenticity Code (MAC) algorithms in connection for client to server communication.</param>
        /// <param name="macServerToClient">Array of Message Authenticity Code (MAC) algorithms in connection for server to client communication.</param>
        /// <param name="compressionClientToServer">Array of compression algorithms in connection for client to server communication.</param>
        /// <param name="compressionServerToClient">Array of compression algorithms in connection for server to client communication.</param>
        internal SshNegotiationInfo(string[] kexAlgorithms,
                string[] serverHostKeyAlgorithms,
                string[] encryptionClientToServer,
                string[] encryptionServerToClient,
                string[] macClientToServer,
                string[] macServerToClient,
                string[] compressionClientToServer,
                string[] compressionServerToClient)
        {
            // Stores the caller's arrays as they are, with no copy or null check, so later changes
            // to those arrays show through these properties.
            this.KeyExchangeAlgorithms = kexAlgorithms;
            this.ServerHostKeyAlgorithms = serverHostKeyAlgorithms;
            this.EncryptionClientToServer = encryptionClientToServer;
            this.EncryptionServerToClient = encryptionServerToClient;
            this.MacClientToServer = macClientToServer;
            this.MacServerToClient = macServerToClient;
            this.CompressionClientToServer = compressionClientToServer;
            this.CompressionServerToClient = compressionServerToClient;
        }

        /// <summary>
        /// Makes a <see cref="SshNegotiationInfo"/> instance from copies of the algorithm lists of the given parameters.
        /// </summary>
        /// <param name="other">The parameters to copy the algorithm lists from.</param>
        internal SshNegotiationInfo(SshParameters other)
        {
            // Each list is cloned so that later edits to the source parameters do not change this
            // snapshot. Clone is shallow, but the elements are immutable strings, so the copy is
            // fully independent. A null list on other throws NullReferenceException here, and so
            // does a null other.
            this.CompressionClientToServer = (string[])other.CompressionClientToServer.Clone();
            this.CompressionServerToClient = (string[])other.CompressionServerToClient.Clone();
            this.EncryptionClientToServer = (string[])other.EncryptionClientToServer.Clone();
            this.EncryptionServerToClient = (string[])other.EncryptionServerToClient.Clone();
            this.KeyExchangeAlgorithms = (string[])other.KexAlgorithms.Clone();
            this.MacClientToServer = (string[])other.MacClientToServer.Clone();
            this.MacServerToClient = (string[])other.MacServerToClient.Clone();
            this.ServerHostKeyAlgorithms = (string[])other.ServerHostKeyAlgorithms.Clone();
        }
    }
}
