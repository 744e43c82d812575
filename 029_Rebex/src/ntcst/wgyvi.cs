namespace ntcst
{

    /// <summary>
    /// Represents SSH Key Exchange Init packet.
    /// </summary>
    public class SshKexInit : SshKexInitBase
    {

        /// <summary>
        /// Builds the local offer from the current settings, one name-list per negotiated category.
        /// </summary>
        internal SshKexInit(ulhbe settings)
        {
            // Each list is cloned so that later changes to the settings arrays do not alter a
            // message that has already been built or sent.
            CompressionAlgorithmsClientToServer = (string[])settings.amxqv.Clone();
            CompressionAlgorithmsServerToClient = (string[])settings.hfhbe.Clone();
            EncryptionAlgorithmsClientToServer = (string[])settings.hhnui.Clone();
            EncryptionAlgorithmsServerToClient = (string[])settings.xtpdj.Clone();
            KeyExchangeAlgorithms = (string[])settings.zfsth.Clone();
            MacAlgorithmsClientToServer = (string[])settings.crylb.Clone();
            MacAlgorithmsServerToClient = (string[])settings.yhmab.Clone();
            ServerHostKeyAlgorithms = (string[])settings.cxzeg.Clone();
        }

        /// <summary>
        /// Parsing goes through Parse so that callers outside this class cannot build an instance
        /// from bytes directly.
        /// </summary>
        private SshKexInit(byte[] p)
        {
            var rdr = new nbuvr(p);

            // Fields are read in wire order: key exchange, host key, then encryption, MAC and
            // compression, each as a client-to-server and server-to-client pair.
            KeyExchangeAlgorithms = rdr.xuesb();
            ServerHostKeyAlgorithms = rdr.xuesb();
            EncryptionAlgorithmsClientToServer = rdr.xuesb();
            EncryptionAlgorithmsServerToClient = rdr.xuesb();
            MacAlgorithmsClientToServer = rdr.xuesb();
            MacAlgorithmsServerToClient = rdr.xuesb();
            CompressionAlgorithmsClientToServer = rdr.xuesb();
            CompressionAlgorithmsServerToClient = rdr.xuesb();
        }

        internal static SshKexInit Parse(byte[] data)
        {
            return new SshKexInit(data);
        }

        /// <summary>
        /// Serializes only the eight name-lists; anything else that belongs in the packet is not
        /// written here.
        /// </summary>
        internal byte[] GetBytes()
        {
            var wtr = new nbuvr();

            // The order of the eight lists is fixed by the SSH KEXINIT layout and must stay
            // identical to the read order in the parsing constructor, or a round trip would assign
            // lists to the wrong properties.
            wtr.dqmxv(KeyExchangeAlgorithms);
            wtr.dqmxv(ServerHostKeyAlgorithms);
            wtr.dqmxv(EncryptionAlgorithmsClientToServer);
            wtr.dqmxv(EncryptionAlgorithmsServerToClient);
            wtr.dqmxv(MacAlgorithmsClientToServer);
            wtr.dqmxv(MacAlgorithmsServerToClient);
            wtr.dqmxv(CompressionAlgorithmsClientToServer);
            wtr.dqmxv(CompressionAlgorithmsServerToClient);

            return wtr.jgiul();
        }
    }

    /// <summary>
    /// Holds the algorithm name-lists of an SSH Key Exchange Init packet.
    /// </summary>
    public abstract class SshKexInitBase
    {
        private string[] compressionAlgorithmsClientToServer;
        private string[] compressionAlgorithmsServerToClient;
        private string[] encryptionAlgorithmsClientToServer;
        private string[] encryptionAlgorithmsServerToClient;
        private string[] keyExchangeAlgorithms;
        private string[] macAlgorithmsClientToServer;
        private string[] macAlgorithmsServerToClient;
        private string[] serverHostKeyAlgorithms;

        internal SshKexInitBase()
        {
        }

        /// <summary>
        /// Gets or sets the name-lists of compression algorithms (client to server) supported by the sender.
        /// </summary>
        /// <value>The name-lists of compression algorithms (client to server) supported by the sender.</value>
        public string[] CompressionAlgorithmsClientToServer
        {
            get { return compressionAlgorithmsClientToServer; }
            internal set { compressionAlgorithmsClientToServer = value; }
        }

        /// <summary>
        /// Gets or sets the name-lists of compression algorithms (server to client) supported by the sender.
        /// </summary>
        /// <value>The name-lists of compression algorithms (server to client) supported by the sender.</value>
        public string[] CompressionAlgorithmsServerToClient
        {
            get { return compressionAlgorithmsServerToClient; }
            internal set { compressionAlgorithmsServerToClient = value; }
        }

        /// <summary>
        /// Gets or sets the name-lists of encryption algorithms (client to server) supported by the sender.  
        /// </summary>
        /// <value>The name-lists of encryption algorithms (client to server) supported by the sender.  </value>
        public string[] EncryptionAlgorithmsClientToServer
        {
            get { return encryptionAlgorithmsClientToServer; }
            internal set { encryptionAlgorithmsClientToServer = value; }
        }

        /// <summary>
        /// Gets or sets the name-lists of encryption algorithms (server to client) supported by the sender.
        /// </summary>
        /// <value>The name-lists of encryption algorithms (server to client) supported by the sender.</value>
        public string[] EncryptionAlgorithmsServerToClient
        {
            get { return encryptionAlgorithmsServerToClient; }
            internal set { encryptionAlgorithmsServerToClient = value; }
        }

        /// <summary>
        /// Gets or sets the name-lists of key exchanges supported by the sender.
        /// </summary>
        /// <value>The name-lists of key exchanges supported by the sender.</value>
        public string[] KeyExchangeAlgorithms
        {
            get { return keyExchangeAlgorithms; }
            internal set { keyExchangeAlgorithms = value; }
        }

        /// <summary>
        /// Gets or sets the name-lists of MAC algorithms (client to server) supported by the sender.
        /// </summary>
        /// <value>The name-lists of MAC algorithms (client to server) supported by the sender.</value>
        public string[] MacAlgorithmsClientToServer
        {
            get { return macAlgorithmsClientToServer; }
            internal set { macAlgorithmsClientToServer = value; }
        }

        /// <summary>
        /// Gets or sets the name-lists of MAC algorithms (server to client) supported by the sender.
        /// </summary>
        /// <value>The name-lists of MAC algorithms (server to client) supported by the sender.</value>
        public string[] MacAlgorithmsServerToClient
        {
            get { return macAlgorithmsServerToClient; }
            internal set { macAlgorithmsServerToClient = value; }
        }

        /// <summary>
        /// Gets or sets the name-lists of server host key algorithms supported by the sender.
        /// </summary>
        /// <value>The name-lists of server host key algorithms supported by the sender.</value>
        public string[] ServerHostKeyAlgorithms
        {
            get { return serverHostKeyAlgorithms; }
            internal set { serverHostKeyAlgorithms = value; }
        }

        /// <summary>
        /// Reports whether the sender's key exchange list includes the extension-info marker.
        /// </summary>
        public bool SupportsExtensionInfo
        {
            // Only the server-side marker "ext-info-s" is looked for, so this is true only when
            // the sender of these lists acts as the server; a client's KEXINIT is never reported
            // as offering extension info here.
            get { return System.Array.IndexOf(KeyExchangeAlgorithms, "ext-info-s") >= 0; }
        }

        /// <summary>
        /// Reports whether the sender's key exchange list includes the strict key exchange marker.
        /// </summary>
        public bool SupportsStrictKeyExchange
        {
            // Likewise only the server-side strict key exchange marker is matched. Both markers
            // are pseudo-algorithms listed among the key exchange names, so they must be left out
            // when choosing the actual key exchange method.
            get { return System.Array.IndexOf(KeyExchangeAlgorithms, "kex-strict-s-v00@openssh.com") >= 0; }
        }
    }
}
