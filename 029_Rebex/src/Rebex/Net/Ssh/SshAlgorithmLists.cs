using selmeza;

namespace Rebex.Net.Ssh
{
    /// <summary>
    /// The setters are private, so only the two constructors assign the lists. Each getter returns
    /// the stored array itself, not a copy.
    /// </summary>
    public class SshAlgorithmLists
    {
        private string[] compressionClientToServerList;
        private string[] compressionServerToClientList;
        private string[] encryptionClientToServerList;
        private string[] encryptionServerToClientList;
        private string[] keyExchangeList;
        private string[] macClientToServerList;
        private string[] macServerToClientList;
        private string[] serverHostKeyList;

        /// <summary>
        /// Initializes a new instance of the <see cref="SshAlgorithmLists"/> class.
        /// </summary>
        internal SshAlgorithmLists(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer,
                string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient,
                string[] compressionClientToServer, string[] compressionServerToClient)
        {
            // The arrays are stored as passed, not copied, so a caller that keeps a reference and
            // later changes an element changes these lists too. Null arguments are stored as null.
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
        /// Each list is copied with Clone, so later changes to the arrays held by keyExchangeInit
        /// do not reach this instance. Clone copies only the array and shares the strings, which
        /// cannot change anyway. A null array in keyExchangeInit throws NullReferenceException
        /// here.
        /// </summary>
        internal SshAlgorithmLists(jrfjt keyExchangeInit)
        {
            CompressionClientToServer = (string[]) keyExchangeInit.bfstm.Clone();
            CompressionServerToClient = (string[]) keyExchangeInit.eqtpm.Clone();
            EncryptionClientToServer = (string[]) keyExchangeInit.tombz.Clone();
            EncryptionServerToClient = (string[]) keyExchangeInit.htnrv.Clone();
            KeyExchangeAlgorithms = (string[]) keyExchangeInit.calaj.Clone();
            MacClientToServer = (string[]) keyExchangeInit.khgja.Clone();
            MacServerToClient = (string[]) keyExchangeInit.nwuyx.Clone();
            ServerHostKeyAlgorithms = (string[]) keyExchangeInit.zhrgt.Clone();
        }

        /// <summary>
        /// Gets list of client to server compression algorithms that can be used during SSH session.
        /// </summary>
        public string[] CompressionClientToServer
        {
            get => compressionClientToServerList;
            private set => compressionClientToServerList = value;
        }

        /// <summary>
        /// Gets list of server to client compression algorithms that can be used during SSH session.
        /// </summary>
        public string[] CompressionServerToClient
        {
            get => compressionServerToClientList;
            private set => compressionServerToClientList = value;
        }

        /// <summary>
        /// Gets list of client to server encryption algorithms that can be used during SSH session.
        /// </summary>
        public string[] EncryptionClientToServer
        {
            get => encryptionClientToServerList;
            private set => encryptionClientToServerList = value;
        }

        /// <summary>
        /// Gets list of server to client encryption algorithms that can be used during SSH session.
        /// </summary>
        public string[] EncryptionServerToClient
        {
            get => encryptionServerToClientList;
            private set => encryptionServerToClientList = value;
        }

        /// <summary>
        /// Gets list of supported key-exchange algorithms.
        /// </summary>
        public string[] KeyExchangeAlgorithms
        {
            get => keyExchangeList;
            private set => keyExchangeList = value;
        }

        /// <summary>
        /// Gets list of client to server MAC (Message Authentication Code) algorithms.
        /// </summary>
        public string[] MacClientToServer
        {
            get => macClientToServerList;
            private set => macClientToServerList = value;
        }

        /// <summary>
        /// Gets list of server to client MAC (Message Authentication Code) algorithms.
        /// </summary>
        public string[] MacServerToClient
        {
            get => macServerToClientList;
            private set => macServerToClientList = value;
        }

        /// <summary>
        /// Gets list of supported public key algorithms for server host key.
        /// </summary>
        public string[] ServerHostKeyAlgorithms
        {
            get => serverHostKeyList;
            private set => serverHostKeyList = value;
        }
    }
}
