/*
 * Holds eight lists of SSH algorithm names, one each for key exchange and server host keys and one
 * per direction for encryption, MAC and compression. An instance is built either from caller
 * arrays, which are stored as given, or from an nlmtm instance whose arrays are cloned. After
 * construction, nothing in this class reassigns the lists.
 */
namespace mgqci
{
    public class SshSupportedAlgorithms
    {
        /// <summary>
        /// Backing fields for the properties below; only the constructors write them, through the
        /// private setters.
        /// </summary>
        private string[] compressionClientToServer;
        private string[] compressionServerToClient;
        private string[] encryptionClientToServer;
        private string[] encryptionServerToClient;
        private string[] keyExchangeAlgorithms;
        private string[] macClientToServer;
        private string[] macServerToClient;
        private string[] serverHostKeyAlgorithms;

        /// <summary>
        /// Stores each caller array by reference with no copy or null check, so later edits to an
        /// array the caller passed in show up through this instance.
        /// </summary>
        internal SshSupportedAlgorithms(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, 
            string[] encryptionClientToServer, string[] encryptionServerToClient,
         string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, 
            string[] compressionServerToClient)
        {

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
        /// Array.Clone makes a shallow copy, which is enough here because strings are immutable;
        /// later changes to the source's arrays do not reach this instance. A null array in source
        /// makes its Clone call throw NullReferenceException.
        /// </summary>
        internal SshSupportedAlgorithms(nlmtm source)
        {
            this.CompressionClientToServer = (string[])source.rbgbi.Clone();
            this.CompressionServerToClient = (string[])source.mjngv.Clone();
            this.EncryptionClientToServer = (string[])source.ucfuu.Clone();
            this.EncryptionServerToClient = (string[])source.wwoeg.Clone();
            this.KeyExchangeAlgorithms = (string[])source.lears.Clone();
            this.MacClientToServer = (string[])source.phwbb.Clone();
            this.MacServerToClient = (string[])source.gwaiu.Clone();
            this.ServerHostKeyAlgorithms = (string[])source.bdijh.Clone();
        }

        /// <summary>
        /// Each getter returns the stored array itself, not a copy, so callers can change its
        /// elements even though the property cannot be reassigned from outside.
        /// </summary>
        public string[] CompressionClientToServer { 
            get { return this.compressionClientToServer; } 
            private set { this.compressionClientToServer = value; }
        }
        public string[] CompressionServerToClient
        {
            get { return this.compressionServerToClient; }
            private set { this.compressionServerToClient = value; }
        }

        public string[] EncryptionClientToServer
        {
            get { return this.encryptionClientToServer; }
            private set {  this.encryptionClientToServer = value; }
        }

        public string[] EncryptionServerToClient
        {
            get { return this.encryptionServerToClient; }
            private set {  this.encryptionServerToClient = value; }
        }

        public string[] KeyExchangeAlgorithms
        {
            get { return this.keyExchangeAlgorithms; }
            private set {  this.keyExchangeAlgorithms = value; }
        }

        public string[] MacClientToServer
        {
            get { return this.macClientToServer; }
            private set {  this.macClientToServer = value; }
        }

        public string[] MacServerToClient
        {
            get { return this.macServerToClient; }
            private set {  this.macServerToClient = value; }
        }

        public string[] ServerHostKeyAlgorithms
        {
            get { return this.serverHostKeyAlgorithms; }
            private set {  this.serverHostKeyAlgorithms = value; }
        }
    }
}
