/*
 * Groups eight lists of SSH algorithm names, one per negotiation category, with encryption, MAC
 * and compression split by direction. Instances are built only through the internal constructors,
 * either from arrays passed in directly or by copying the arrays held by a tqwjm value. After
 * construction the public properties can only be read from outside, since every setter is private.
 */
namespace hlxlb {
    public class SshAlgorithmLists {
        private string[] compressionClientToServer;
        private string[] compressionServerToClient;
        private string[] encryptionClientToServer;
        private string[] encryptionServerToClient;
        private string[] kexAlgorithms;
        private string[] macClientToServer;
        private string[] macServerToClient;
        private string[] serverHostKeyAlgorithms;
        /// <summary>
        /// Stores each argument array reference as it is, without copying, so later changes a
        /// caller makes to these arrays show through the properties. The parameters come in a
        /// different order from the fields, but each one goes to its same-named property.
        /// </summary>
        internal SshAlgorithmLists(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer, string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient) {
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
        /// Clones each array from kexInit, so these lists stay separate from the source arrays. The
        /// copy is shallow, which is enough because strings are immutable. A null array in kexInit
        /// would throw here.
        /// </summary>
        internal SshAlgorithmLists(tqwjm kexInit) {
            CompressionClientToServer = (string[])kexInit.xkedc.Clone();
            CompressionServerToClient = (string[])kexInit.xkusf.Clone();
            EncryptionClientToServer = (string[])kexInit.chqta.Clone();
            EncryptionServerToClient = (string[])kexInit.sazzx.Clone();
            KexAlgorithms = (string[])kexInit.yibzm.Clone();
            MacClientToServer = (string[])kexInit.dkelm.Clone();
            MacServerToClient = (string[])kexInit.prrlt.Clone();
            ServerHostKeyAlgorithms = (string[])kexInit.trgwo.Clone();
        }
        /// <summary>
        /// Each getter returns the stored array itself, not a copy, so a caller can change its
        /// elements.
        /// </summary>
        public string[] CompressionClientToServer {
            get { return compressionClientToServer; }
            private set { compressionClientToServer = value; }
        }
        public string[] CompressionServerToClient {
            get { return compressionServerToClient; }
            private set { compressionServerToClient = value; }
        }
        public string[] EncryptionClientToServer {
            get { return encryptionClientToServer; }
            private set { encryptionClientToServer = value; }
        }
        public string[] EncryptionServerToClient {
            get { return encryptionServerToClient; }
            private set { encryptionServerToClient = value; }
        }
        public string[] KexAlgorithms {
            get { return kexAlgorithms; }
            private set { kexAlgorithms = value; }
        }
        public string[] MacClientToServer {
            get { return macClientToServer; }
            private set { macClientToServer = value; }
        }
        public string[] MacServerToClient {
            get { return macServerToClient; }
            private set { macServerToClient = value; }
        }
        public string[] ServerHostKeyAlgorithms {
            get { return serverHostKeyAlgorithms; }
            private set { serverHostKeyAlgorithms = value; }
        }
    }
}
