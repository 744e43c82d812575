using System.Linq;

namespace ngcst
{
    /// <summary>
    /// Encapsulates available cryptographic algorithms.
    /// </summary>
    public class SshAlgorithmSet
    {
        string[] compressionClientToServer; //Compression algorithms client to server
        string[] compressionServerToClient; //Compression algorithms server to client
        string[] encryptionClientToServer; //Client to server encryption ciphers
        string[] encryptionServerToClient; //Server to client encryption ciphers
        string[] keyExchangeAlgorithms; //Key-exchange algorithms
        string[] macClientToServer; //Client to server HMAC algorithms
        string[] macServerToClient; //Server to client HMAC algorithms
        string[] serverHostKeyAlgorithms; //Hostkey algorithms

        /// <summary>
        /// Stores the caller's arrays as given, without copying, so later changes the caller makes
        /// to them show through the getters; the kex algorithms go to KeyExchangeAlgorithms
        /// although the parameter name differs.
        /// </summary>
        internal SshAlgorithmSet(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer, string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient)
        {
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
        /// Copies every list from the settings so that later edits to the settings arrays do not
        /// alter this set, and edits through this set do not reach the settings.
        /// </summary>
        internal SshAlgorithmSet(rpgbw settings)
        {
            // Clone is shallow, which is enough because strings cannot be changed; a null list in
            // settings makes this throw before any later list is copied.
            CompressionClientToServer = (string[])settings.yhrrs.Clone();
            CompressionServerToClient = (string[])settings.vpfwk.Clone();
            EncryptionClientToServer = (string[])settings.nvrju.Clone();
            EncryptionServerToClient = (string[])settings.sppds.Clone();
            KeyExchangeAlgorithms = (string[])settings.aocag.Clone();
            MacClientToServer = (string[])settings.qoswf.Clone();
            MacServerToClient = (string[])settings.dpnbx.Clone();
            ServerHostKeyAlgorithms = (string[])settings.uxafu.Clone();
        }

        /// <summary>
        /// Gets the compression algorithms used from client to server.
        /// </summary>
        public string[] CompressionClientToServer
        {
            get { return this.compressionClientToServer; }
            private set { this.compressionClientToServer = value; }
        }

        /// <summary>
        /// Gets the compression algorithms used from server to client.
        /// </summary>
        public string[] CompressionServerToClient
        {
            get { return this.compressionServerToClient; }
            private set { this.compressionServerToClient = value; }
        }

        /// <summary>
        /// Gets the encryption algorithms used from client to server.
        /// </summary>
        public string[] EncryptionClientToServer
        {
            get { return this.encryptionClientToServer; }
            private set { this.encryptionClientToServer = value; }
        }

        /// <summary>
        /// Gets the encryption algorithms used from server to client.
        /// </summary>
        public string[] EncryptionServerToClient
        {
            get { return this.encryptionServerToClient; }
            private set { this.encryptionServerToClient = value; }
        }

        /// <summary>
        /// Gets the key-exchange algorithms.
        /// </summary>
        public string[] KeyExchangeAlgorithms
        {
            get { return this.keyExchangeAlgorithms; }
            private set { this.keyExchangeAlgorithms = value; }
        }

        /// <summary>
        /// Gets the MAC algorithms used from client to server.
        /// </summary>
        public string[] MacClientToServer
        {
            get { return this.macClientToServer; }
            private set { this.macClientToServer = value; }
        }

        /// <summary>
        /// Gets the MAC algorithms used from server to client.
        /// </summary>
        public string[] MacServerToClient
        {
            get { return this.macServerToClient; }
            private set { this.macServerToClient = value; }
        }

        /// <summary>
        /// Gets the server host key algorithms.
        /// </summary>
        public string[] ServerHostKeyAlgorithms
        {
            get { return this.serverHostKeyAlgorithms; }
            private set { this.serverHostKeyAlgorithms = value; }
        }
    }
}
