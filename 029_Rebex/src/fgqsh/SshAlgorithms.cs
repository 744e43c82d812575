using System.Linq;

namespace fgqsh
{
    /// <summary>
    /// Represents the lists of algorithms that an <see cref="SshTransport"/> instance provides and accepts.
    /// </summary>
    public class SshAlgorithms
    {
        /// <summary>
        /// All eight lists are set only by the constructors, because the property setters are
        /// private, so an instance never switches to a different array after construction.
        /// </summary>
        private string[] _compressionClientToServer;
        private string[] _compressionServerToClient;
        private string[] _encryptionClientToServer;
        private string[] _encryptionServerToClient;
        private string[] _kexAlgorithms;
        private string[] _macClientToServer;
        private string[] _macServerToClient;
        private string[] _serverHostKeyAlgorithms;

        /// <summary>
        /// Initializes a new instance of the <see cref="SshAlgorithms"/> class.
        /// </summary>
        /// <param name="kexAlgorithms">Key exchange algorithms.</param>
        /// <param name="serverHostKeyAlgorithms">Server host key algorithms.</param>
        /// <param name="encryptionClientToServer">Encryption algorithms, client to server.</param>
        /// <param name="encryptionServerToClient">Encryption algorithms, server to client.</param>
        /// <param name="macClientToServer">MAC algorithms, client to server.</param>
        /// <param name="macServerToClient">MAC algorithms, server to client.</param>
        /// <param name="compressionClientToServer">Compression algorithms, client to server.</param>
        /// <param name="compressionServerToClient">Compression algorithms, server to client.</param>
        internal SshAlgorithms(string[] kexAlgorithms,
            string[] serverHostKeyAlgorithms,
            string[] encryptionClientToServer,
            string[] encryptionServerToClient,
            string[] macClientToServer,
            string[] macServerToClient,
            string[] compressionClientToServer,
            string[] compressionServerToClient)
        {
            // The arrays are stored as given, not copied, so a caller that later changes an
            // element also changes what this instance offers.
            this.kexAlgorithms = kexAlgorithms;
            this.serverHostKeyAlgorithms = serverHostKeyAlgorithms;
            this.encryptionClientToServer = encryptionClientToServer;
            this.encryptionServerToClient = encryptionServerToClient;
            this.macClientToServer = macClientToServer;
            this.macServerToClient = macServerToClient;
            this.compressionClientToServer = compressionClientToServer;
            this.compressionServerToClient = compressionServerToClient;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SshAlgorithms"/> class from a KEXINIT message.
        /// </summary>
        /// <param name="message">The message to get algorithm names from.</param>
        internal SshAlgorithms(tphii message)
        {
            // Each list is copied from the message, so later changes to the message's arrays leave
            // this instance unchanged; Clone throws NullReferenceException if any message list is
            // null.
            this.compressionClientToServer = (string[])message.ltfzu.Clone();
            this.compressionServerToClient = (string[])message.pugll.Clone();
            this.encryptionClientToServer = (string[])message.aecco.Clone();
            this.encryptionServerToClient = (string[])message.jwvae.Clone();
            this.kexAlgorithms = (string[])message.lmksl.Clone();
            this.macClientToServer = (string[])message.xbrbw.Clone();
            this.macServerToClient = (string[])message.fmbyk.Clone();
            this.serverHostKeyAlgorithms = (string[])message.zrgnh.Clone();
        }

        /// <summary>
        /// The getters return the stored array itself, so a caller can change its elements even
        /// though the setter is private.
        /// </summary>
        public string[] compressionClientToServer
        {
            get { return this._compressionClientToServer; }
            private set { this._compressionClientToServer = value; }
        }

        public string[] compressionServerToClient
        {
            get { return this._compressionServerToClient; }
            private set { this._compressionServerToClient = value; }
        }

        public string[] encryptionClientToServer
        {
            get { return this._encryptionClientToServer; }
            private set { this._encryptionClientToServer = value; }
        }

        public string[] encryptionServerToClient
        {
            get { return this._encryptionServerToClient; }
            private set { this._encryptionServerToClient = value; }
        }

        /// <summary>
        /// The order of names in each list is kept exactly as given or received, with no sorting or
        /// duplicate removal.
        /// </summary>
        public string[] kexAlgorithms
        {
            get { return this._kexAlgorithms; }
            private set { this._kexAlgorithms = value; }
        }

        public string[] macClientToServer
        {
            get { return this._macClientToServer; }
            private set { this._macClientToServer = value; }
        }

        public string[] macServerToClient
        {
            get { return this._macServerToClient; }
            private set { this._macServerToClient = value; }
        }

        /// <summary>
        /// For each direction the client-to-server and server-to-client lists are held separately
        /// and may differ.
        /// </summary>
        public string[] serverHostKeyAlgorithms
        {
            get { return this._serverHostKeyAlgorithms; }
            private set { this._serverHostKeyAlgorithms = value; }
        }
    }
}
