using System;

namespace Rebex.Net
{
    /// <summary>
    /// Defines the key exchange capabilities of a SSH server.
    /// </summary>
    public class SftpKeyExchangeGuessInfo
    {
        /// <summary>
        /// Each list keeps the order in which the server sent it, which in SSH negotiation is the
        /// server's order of preference.
        /// </summary>
        string[] keyExchangeAlgorithms;
        string[] serverHostKeyAlgorithms;
        string[] clientEncryptionAlgorithms;
        string[] serverEncryptionAlgorithms;
        string[] clientCompressionAlgorithms;
        string[] serverCompressionAlgorithms;
        string[] clientAuthenticationCodeAlgorithms;
        string[] serverAuthenticationCodeAlgorithms;

        /// <summary>
        /// The arrays are stored as passed, not copied, so the caller must not modify them
        /// afterwards or the reported capabilities will change with them.
        /// </summary>
        internal SftpKeyExchangeGuessInfo(
            string[] keyExchangeAlgorithms,
            string[] serverHostKeyAlgorithms,
            string[] clientEncryptionAlgorithms,
            string[] serverEncryptionAlgorithms,
            string[] clientCompressionAlgorithms,
            string[] serverCompressionAlgorithms,
            string[] clientAuthenticationCodeAlgorithms,
            string[] serverAuthenticationCodeAlgorithms)
        {
            this.keyExchangeAlgorithms = keyExchangeAlgorithms;
            this.serverHostKeyAlgorithms = serverHostKeyAlgorithms;
            this.clientEncryptionAlgorithms = clientEncryptionAlgorithms;
            this.serverEncryptionAlgorithms = serverEncryptionAlgorithms;
            this.clientCompressionAlgorithms = clientCompressionAlgorithms;
            this.serverCompressionAlgorithms = serverCompressionAlgorithms;
            this.clientAuthenticationCodeAlgorithms = clientAuthenticationCodeAlgorithms;
            this.serverAuthenticationCodeAlgorithms = serverAuthenticationCodeAlgorithms;
        }

        internal SftpKeyExchangeGuessInfo(SshKeyExchangeInitPacket kexInit)
        {
            // Each list is cloned so that later changes to the packet's arrays cannot alter what
            // this object reports, and changes to these arrays cannot reach the packet.
            this.clientEncryptionAlgorithms = (string[])kexInit.ClientToServerCipherAlgorithms.Clone();
            this.serverEncryptionAlgorithms = (string[])kexInit.ServerToClientCipherAlgorithms.Clone();
            this.keyExchangeAlgorithms = (string[])kexInit.KeyExchangeAlgorithms.Clone();
            this.clientAuthenticationCodeAlgorithms = (string[])kexInit.ClientToServerMacAlgorithms.Clone();
            this.serverAuthenticationCodeAlgorithms = (string[])kexInit.ServerToClientMacAlgorithms.Clone();
            this.serverHostKeyAlgorithms = (string[])kexInit.ServerHostKeysAlgorithms.Clone();
            this.clientCompressionAlgorithms = (string[])kexInit.ClientToServerCompressionAlgorithms.Clone();
            this.serverCompressionAlgorithms = (string[])kexInit.ServerToClientCompressionAlgorithms.Clone();
        }

        /// <summary>
        /// Indicates whether the server supports Diffie-Hellman Group Exchange with SHA1.
        /// </summary>
        public bool IsDiffieHellmanGroupExchangeSHA1Supported
        {
            // Array.IndexOf uses ordinal string equality here, so a name differing only in letter
            // case is not counted as supported. It throws ArgumentNullException if the list is
            // null, which the first constructor does not rule out.
            get { return Array.IndexOf(keyExchangeAlgorithms, SftpSecurity.KeyExchangeAlgorithms.DiffieHellmanGroupExchangeSHA1) >= 0; }
        }

        /// <summary>
        /// Indicates whether the server supports Diffie-Hellman Group Exchange with SHA256.
        /// </summary>
        public bool IsDiffieHellmanGroupExchangeSHA256Supported
        {
            // The same exact-match rule applies; this check is independent of the SHA1 variant, so
            // a server may report either, both or neither.
            get { return Array.IndexOf(keyExchangeAlgorithms, SftpSecurity.KeyExchangeAlgorithms.DiffieHellmanGroupExchangeSHA256) >= 0; }
        }

        /// <summary>
        /// Gets the list of key exchange algorithms supported by the server.
        /// </summary>
        public string[] KeyExchangeAlgorithms
        {
            // The stored array itself is returned, so a caller that edits its elements also
            // changes what the group-exchange checks see.
            get { return keyExchangeAlgorithms; }
            // The private setters are never used in this class; all fields are set only by the
            // constructors.
            private set { keyExchangeAlgorithms = value; }
        }

        /// <summary>
        /// Gets the list of server host key algorithms supported by the server.
        /// </summary>
        public string[] ServerHostKeyAlgorithms
        {
            get { return serverHostKeyAlgorithms; }
            private set { serverHostKeyAlgorithms = value; }
        }

        /// <summary>
        /// Gets the list of encryption algorithms supported by the server in the client to server direction.
        /// </summary>
        public string[] ClientEncryptionAlgorithms
        {
            get { return clientEncryptionAlgorithms; }
            private set { clientEncryptionAlgorithms = value; }
        }

        /// <summary>
        /// Gets the list of encryption algorithms supported by the server in the server to client direction.
        /// </summary>
        public string[] ServerEncryptionAlgorithms
        {
            get { return serverEncryptionAlgorithms; }
            private set { serverEncryptionAlgorithms = value; }
        }
        
        /// <summary>
        /// Gets the list of compression algorithms supported by the server in the client to server direction.
        /// </summary>
        public string[] ClientCompressionAlgorithms
        {
            get { return clientCompressionAlgorithms; }
            private set { clientCompressionAlgorithms = value; }
        }

        /// <summary>
        /// Gets the list of compression algorithms supported by the server in the server to client direction.
        /// </summary>
        public string[] ServerCompressionAlgorithms
        {
            get { return serverCompressionAlgorithms; }
            private set { serverCompressionAlgorithms = value; }
        }

        /// <summary>
        /// Gets the list of authentication code algorithms supported by the server in the client to server direction.
        /// </summary>
        public string[] ClientAuthenticationCodeAlgorithms
        {
            get { return clientAuthenticationCodeAlgorithms; }
            private set { clientAuthenticationCodeAlgorithms = value; }
        }

        /// <summary>
        /// Gets the list of authentication code algorithms supported by the server in the server to client direction.
        /// </summary>
        public string[] ServerAuthenticationCodeAlgorithms
        {
            get { return serverAuthenticationCodeAlgorithms; }
            private set { serverAuthenticationCodeAlgorithms = value; }
        }
    }
}
