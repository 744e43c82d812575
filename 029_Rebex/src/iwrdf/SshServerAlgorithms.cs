namespace iwrdf {
    using System.Net.Security;
    using System.Net.Sockets;
    using System.Net.NetworkInformation;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    using System.Security.Authentication;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Algorithms supported by the SSH server.
    /// </summary>
    public class SshServerAlgorithms {
        /// <summary>
        /// Available compression algorithms, client to server.
        /// </summary>
        private string[] compressionClientToServer;
        /// <summary>
        /// Available compression algorithms, server to client.
        /// </summary>
        private string[] compressionServerToClient;
        /// <summary>
        /// Available ciphers, client to server.
        /// </summary>
        private string[] encryptionClientToServer;
        /// <summary>
        /// Available ciphers, server to client.
        /// </summary>
        private string[] encryptionServerToClient;
        /// <summary>
        /// Available key exchange (KEX) algorithms.
        /// </summary>
        private string[] keyExchangeAlgorithms;
        /// <summary>
        /// Available MAC algorithms, client to server.
        /// </summary>
        private string[] macClientToServer;
        /// <summary>
        /// Available MAC algorithms, server to client.
        /// </summary>
        private string[] macServerToClient;
        /// <summary>
        /// Available server host key algorithms.
        /// </summary>
        private string[] serverHostKeyAlgorithms;

        /// <summary>
        /// Stores the given arrays as they are, without copying or null checks. A caller that
        /// changes one of these arrays afterwards changes what this object reports, and a null
        /// argument shows up as a null property.
        /// </summary>
        internal SshServerAlgorithms(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer, string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient) {
            KeyExchangeAlgorithms = kexAlgorithms;
            ServerHostKeyAlgorithms = serverHostKeyAlgorithms;
            EncryptionClientToServer = encryptionClientToServer;
            EncryptionServerToClient = encryptionServerToClient;
            MacClientToServer = macClientToServer;
            MacServerToClient = macServerToClient;
            CompressionClientToServer = compressionClientToServer;
            CompressionServerToClient = compressionServerToClient;
        }

        /// <summary>
        /// Copies every list from the given parameters so that later changes to those arrays do not
        /// reach this object. A shallow clone is enough because strings are immutable. If any of
        /// the eight source arrays is null, the matching Clone call throws a NullReferenceException
        /// and no object is built.
        /// </summary>
        internal SshServerAlgorithms(bewli parameters) {
            CompressionClientToServer = (string[])parameters.ypgzb.Clone();
            CompressionServerToClient = (string[])parameters.ryclm.Clone();
            EncryptionClientToServer = (string[])parameters.uimxp.Clone();
            EncryptionServerToClient = (string[])parameters.xqigg.Clone();
            KeyExchangeAlgorithms = (string[])parameters.raesi.Clone();
            MacClientToServer = (string[])parameters.lgpee.Clone();
            MacServerToClient = (string[])parameters.balqd.Clone();
            ServerHostKeyAlgorithms = (string[])parameters.naggz.Clone();
        }

        /// <summary>
        /// Gets supported compression algorithms (client to server).
        /// </summary>
        /// <include file='doc.xml' path='docs/property[@name="compression_client_to_server"]/*' />
        public string[] CompressionClientToServer {
            // Returns the stored array itself, not a copy, so a caller can change its elements in
            // place. The same holds for every getter below.
            get {
                return compressionClientToServer;
            }
            // The setter is private and only the constructors use it, so the array reference stays
            // fixed once the object is built.
            private set {
                compressionClientToServer = value;
            }
        }

        /// <summary>
        /// Gets supported compression algorithms (server to client).
        /// </summary>
        /// <include file='doc.xml' path='docs/property[@name="compression_server_to_client"]/*' />
        public string[] CompressionServerToClient {
            get {
                return compressionServerToClient;
            }
            private set {
                compressionServerToClient = value;
            }
        }

        /// <summary>
        /// Gets supported encryption (ciphers) from client to server.
        /// </summary>
        public string[] EncryptionClientToServer {
            get {
                return encryptionClientToServer;
            }
            private set {
                encryptionClientToServer = value;
            }
        }

        /// <summary>
        /// Gets supported encryption (ciphers) from server to client.
        /// </summary>
        public string[] EncryptionServerToClient {
            get {
                return encryptionServerToClient;
            }
            private set {
                encryptionServerToClient = value;
            }
        }

        /// <summary>
        /// Gets supported key exchange algorithms.
        /// </summary>
        public string[] KeyExchangeAlgorithms {
            // Key exchange has a single list for both directions, unlike encryption, MAC and
            // compression, which keep one list per direction.
            get {
                return keyExchangeAlgorithms;
            }
            private set {
                keyExchangeAlgorithms = value;
            }
        }

        /// <summary>
        /// Gets supported MAC algorithms (client to server).
        /// </summary>
        /// <include file='doc.xml' path='docs/property[@name="mac_client_to_server"]/*' />        
        public string[] MacClientToServer {
            get {
                return macClientToServer;
            }
            private set {
                macClientToServer = value;
            }
        }

        /// <summary>
        /// Gets supported MAC algorithms (server to client).
        /// </summary>
        /// <include file='doc.xml' path='docs/property[@name="mac_server_to_client"]/*' />                
        public string[] MacServerToClient {
            get {
                return macServerToClient;
            }
            private set {
                macServerToClient = value;
            }
        }

        /// <summary>
        /// Gets supported server host key algorithms.
        /// </summary>
        public string[] ServerHostKeyAlgorithms {
            // Like key exchange, host key algorithms have one list that is not split by direction.
            get {
                return serverHostKeyAlgorithms;
            }
            private set {
                serverHostKeyAlgorithms = value;
            }
        }
    }
}
