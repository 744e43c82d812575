/*
 * Holds the algorithm name lists for one SSH connection: key exchange, server host key, and
 * per-direction encryption, MAC and compression, each as a string array. Either constructor fills
 * all eight lists. One stores the caller's arrays as given, and the other clones each array out of
 * an egfeg instance. Each property has a private setter, so outside code can read the lists but
 * cannot replace them after construction.
 */
namespace enxhu
{
    /// <summary>
    /// Contains negotiated algorithms for the written packet and received packet stream within a single SSH connection.
    /// </summary>
    public class SshNegotiatedAlgorithms
    {
        /// <summary>
        /// Backing fields for the eight properties below. Only those properties read or write them.
        /// </summary>
        string[] compressionClientToServer;
        string[] compressionServerToClient;
        string[] encryptionClientToServer;
        string[] encryptionServerToClient;
        string[] kexAlgorithms;
        string[] macClientToServer;
        string[] macServerToClient;
        string[] serverHostKeyAlgorithms;

        /// <summary>
        /// Stores each argument by reference without copying, so a null argument leaves its
        /// property null.
        /// </summary>
        internal SshNegotiatedAlgorithms(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer, string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient)
        {
            KexAlgorithms = kexAlgorithms;
            ServerHostKeyAlgorithms = serverHostKeyAlgorithms;
            EncryptionClientToServer = encryptionClientToServer;
            EncryptionServerToClient = encryptionServerToClient;
            MacClientToServer = macClientToServer;
            MacServerToClient = macServerToClient;
            CompressionClientToServer = compressionClientToServer;
            CompressionServerToClient = compressionServerToClient;
        }

        /// <summary>
        /// Clone makes a shallow copy of each array, so later reassigning elements in the egfeg
        /// arrays does not change these lists. The strings are immutable, so sharing them is
        /// harmless. A null array in parameters throws NullReferenceException at its Clone call,
        /// and the properties set before that call are lost with the object.
        /// </summary>
        internal SshNegotiatedAlgorithms(egfeg parameters)
        {
            CompressionClientToServer = (string[])parameters.alqqq.Clone();
            CompressionServerToClient = (string[])parameters.lpfhb.Clone();
            EncryptionClientToServer = (string[])parameters.unree.Clone();
            EncryptionServerToClient = (string[])parameters.rcljq.Clone();
            KexAlgorithms = (string[])parameters.vyupo.Clone();
            MacClientToServer = (string[])parameters.raeso.Clone();
            MacServerToClient = (string[])parameters.qyowk.Clone();
            ServerHostKeyAlgorithms = (string[])parameters.gumqr.Clone();
        }

        /// <summary>
        /// Each getter returns the stored array itself, not a copy.
        /// </summary>
        public string[] CompressionClientToServer {
            get {
                return compressionClientToServer;
            }
            private set {
                compressionClientToServer = value;
            }
        }
        public string[] CompressionServerToClient {
            get {
                return compressionServerToClient;
            }
            private set {
                compressionServerToClient = value;
            }
        }
        public string[] EncryptionClientToServer {
            get {
                return encryptionClientToServer;
            }
            private set {
                encryptionClientToServer = value;
            }
        }
        public string[] EncryptionServerToClient {
            get {
                return encryptionServerToClient;
            }
            private set {
                encryptionServerToClient = value;
            }
        }
        public string[] KexAlgorithms {
            get {
                return kexAlgorithms;
            }
            private set {
                kexAlgorithms = value;
            }
        }
        public string[] MacClientToServer {
            get {
                return macClientToServer;
            }
            private set {
                macClientToServer = value;
            }
        }
        public string[] MacServerToClient {
            get {
                return macServerToClient;
            }
            private set {
                macServerToClient = value;
            }
        }
        /// <summary>
        /// Like the other seven properties, this is assigned only in the constructors.
        /// </summary>
        public string[] ServerHostKeyAlgorithms {
            get {
                return serverHostKeyAlgorithms;
            }
            private set {
                serverHostKeyAlgorithms = value;
            }
        }
    }
}
