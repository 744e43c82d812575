namespace Rebex.Net.Protocols.Ssh.Packets
{
    /// <summary>
    /// Defines the SSH_MSG_KEXINIT packet.
    /// </summary>
    internal class ZKN : SHN
    {
        private readonly byte[] cookie;
        private readonly string[] kexAlgorithms;
        private readonly string[] serverHostKeyAlgorithms;
        private readonly string[] encryptionAlgorithmsClientToServer;
        private readonly string[] encryptionAlgorithmsServerToClient;
        private readonly string[] macAlgorithmsClientToServer;
        private readonly string[] macAlgorithmsServerToClient;
        private readonly string[] compressionAlgorithmsClientToServer;
        private readonly string[] compressionAlgorithmsServerToClient;
        private readonly string[] languagesClientToServer;
        private readonly string[] languagesServerToClient;
        private readonly bool firstKexPacketFollows;

        /// <summary>
        /// Initializes a new instance by reading from the specified message.
        /// </summary>
        public ZKN(Rebex.IO.YM N)
            : base(CFN.KeyExchangeInit)
        {
            try
            {
                // The 16-byte random cookie comes first and is read raw, without a length prefix,
                // so its size must match what the constructor below generates.
                cookie = N.IE(16);
                kexAlgorithms = N.NZ();
                serverHostKeyAlgorithms = N.NZ();
                encryptionAlgorithmsClientToServer = N.NZ();
                encryptionAlgorithmsServerToClient = N.NZ();
                macAlgorithmsClientToServer = N.NZ();
                macAlgorithmsServerToClient = N.NZ();
                compressionAlgorithmsClientToServer = N.NZ();
                compressionAlgorithmsServerToClient = N.NZ();
                languagesClientToServer = N.NZ();
                languagesServerToClient = N.NZ();
                firstKexPacketFollows = N.DE();
                // The trailing reserved uint is consumed so the whole payload is parsed, but its
                // value is discarded.
                uint reserved = N.RE();
            }
            catch (System.Exception e)
            {
                throw new HKN(false, TFN.ProtocolError, "Error while parsing packet.", e);
            }
        }

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public ZKN(string[] kexAlgorithms, string[] serverHostKeyAlgorithms,
            string[] encryptionAlgorithms, string[] macAlgorithms,
            string[] compressionAlgorithms)
            : base(CFN.KeyExchangeInit)
        {
            // 4*4 gives the same 16 bytes that the read constructor expects, and a fresh random
            // value is drawn for each instance.
            cookie = Rebex.Security.Cryptography.CryptoHelper.GetRandomBytes(4*4);
            this.kexAlgorithms = kexAlgorithms;
            this.serverHostKeyAlgorithms = serverHostKeyAlgorithms;
            // One list is announced for both directions, so each client-to-server and
            // server-to-client pair shares the same array reference.
            this.encryptionAlgorithmsClientToServer = encryptionAlgorithms;
            this.encryptionAlgorithmsServerToClient = encryptionAlgorithms;
            this.macAlgorithmsClientToServer = macAlgorithms;
            this.macAlgorithmsServerToClient = macAlgorithms;
            this.compressionAlgorithmsClientToServer = compressionAlgorithms;
            this.compressionAlgorithmsServerToClient = compressionAlgorithms;
            // Language lists are always sent empty, and both directions share one zero-length
            // array.
            this.languagesClientToServer = new string[0];
            this.languagesServerToClient = languagesClientToServer;
        }

        /// <summary>
        /// Writes the packet into an <see cref="Rebex.IO.YM"/> instance.
        /// </summary>
        protected override void MG(Rebex.IO.YM N)
        {
            // Field order here must mirror the read constructor exactly, since the peer parses
            // positionally.
            N.QE(cookie, 0, cookie.Length);
            N.SE(kexAlgorithms);
            N.SE(serverHostKeyAlgorithms);
            N.SE(encryptionAlgorithmsClientToServer);
            N.SE(encryptionAlgorithmsServerToClient);
            N.SE(macAlgorithmsClientToServer);
            N.SE(macAlgorithmsServerToClient);
            N.SE(compressionAlgorithmsClientToServer);
            N.SE(compressionAlgorithmsServerToClient);
            N.SE(languagesClientToServer);
            N.SE(languagesServerToClient);
            N.SE(firstKexPacketFollows);
            // The reserved field is always written as zero.
            N.SE(0);
        }

        /// <summary>
        /// Gets a value indicating whether "first_kex_packet_follows" flag is set.
        /// </summary>
        public bool GM
        {
            get { return firstKexPacketFollows; }
        }

        /// <summary>
        /// Gets the preferred key exchange algorithm.
        /// </summary>
        public string NM
        {
            // The first entry is the sender's most preferred algorithm, and an empty list yields
            // null instead of throwing.
            get { return kexAlgorithms.Length == 0 ? null : kexAlgorithms[0]; }
        }

        /// <summary>
        /// Gets the preferred server host key algorithm.
        /// </summary>
        public string MM
        {
            get { return serverHostKeyAlgorithms.Length == 0 ? null : serverHostKeyAlgorithms[0]; }
        }

        /// <summary>
        /// This returns the first name in the first list that also appears in the second, so the
        /// first list's order decides. It returns null if there is no match or either list is
        /// empty.
        /// </summary>
        private static string FindFirstCommon(string[] first, string[] second)
        {
            foreach (string name in first)
            {
                int j = System.Array.IndexOf(second, name);
                if (j >= 0)
                    return name;
            }

            return null;
        }
        
        /// <summary>
        /// Computes the common key exchange algorithm.
        /// </summary>
        public string UM(ZKN other)
        {
            // The other packet's list is passed first, so the other side's preference order wins.
            // For example, other {a,b} and this {b,a} yield a. Every negotiation method below
            // follows this rule.
            return FindFirstCommon(other.kexAlgorithms, kexAlgorithms);
        }

        /// <summary>
        /// Computes the common server host key algorithm.
        /// </summary>
        public string IM(ZKN other)
        {
            return FindFirstCommon(other.serverHostKeyAlgorithms, serverHostKeyAlgorithms);
        }

        /// <summary>
        /// Computes the common client to server encryption algorithm.
        /// </summary>
        public string HM(ZKN other)
        {
            return FindFirstCommon(other.encryptionAlgorithmsClientToServer, encryptionAlgorithmsClientToServer);
        }
        
        /// <summary>
        /// Computes the common server to client encryption algorithm.
        /// </summary>
        public string XM(ZKN other)
        {
            return FindFirstCommon(other.encryptionAlgorithmsServerToClient, encryptionAlgorithmsServerToClient);
        }

        /// <summary>
        /// Computes the common client to server MAC algorithm.
        /// </summary>
        public string FM(ZKN other)
        {
            return FindFirstCommon(other.macAlgorithmsClientToServer, macAlgorithmsClientToServer);
        }

        /// <summary>
        /// Computes the common server to client MAC algorithm.
        /// </summary>
        public string KM(ZKN other)
        {
            return FindFirstCommon(other.macAlgorithmsServerToClient, macAlgorithmsServerToClient);
        }

        /// <summary>
        /// Computes the common client to server compression algorithm.
        /// </summary>
        public string SM(ZKN other)
        {
            return FindFirstCommon(other.compressionAlgorithmsClientToServer, compressionAlgorithmsClientToServer);
        }

        /// <summary>
        /// Computes the common server to client compression algorithm.
        /// </summary>
        public string QM(ZKN other)
        {
            return FindFirstCommon(other.compressionAlgorithmsServerToClient, compressionAlgorithmsServerToClient);
        }
    }
}
