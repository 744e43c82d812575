using System;
using Rebex.IO;

namespace Rebex.Net.Protocols.Ssh.Packets
{
    /// <summary>
    /// Defines the SSH_MSG_KEXINIT packet.
    /// </summary>
    internal class NDM : KEA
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
        public NDM(PX input)
            : base(YDM.U)
        {
            try
            {
                // The 16-byte random cookie comes first and is read raw, without a length prefix,
                // so its size must match what the constructor below generates.
                cookie = input.AD(16);
                kexAlgorithms = ReadNameList(input);
                serverHostKeyAlgorithms = ReadNameList(input);
                encryptionAlgorithmsClientToServer = ReadNameList(input);
                encryptionAlgorithmsServerToClient = ReadNameList(input);
                macAlgorithmsClientToServer = ReadNameList(input);
                macAlgorithmsServerToClient = ReadNameList(input);
                compressionAlgorithmsClientToServer = ReadNameList(input);
                compressionAlgorithmsServerToClient = ReadNameList(input);
                languagesClientToServer = ReadNameList(input);
                languagesServerToClient = ReadNameList(input);
                firstKexPacketFollows = input.FD() != 0;
                // The trailing reserved uint is consumed so the whole payload is parsed, but its
                // value is discarded.
                uint reserved = input.TD();
            }
            catch (System.Exception e)
            {
                throw new AFM(false, ODM.D, "Error while parsing packet.", e);
            }
        }

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public NDM(string[] kexAlgorithms, string[] serverHostKeyAlgorithms,
            string[] encryptionAlgorithms, string[] macAlgorithms,
            string[] compressionAlgorithms)
            : base(YDM.U)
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
        /// Writes the packet into a <see cref="Rebex.IO.PX"/> instance.
        /// </summary>
        protected override void DA(PX output)
        {
            // Field order here must mirror the read constructor exactly, since the peer parses
            // positionally.
            for (int i = 0; i < cookie.Length; i++)
                output.UD(cookie[i]);
            output.UD(string.Join(",", kexAlgorithms));
            output.UD(string.Join(",", serverHostKeyAlgorithms));
            output.UD(string.Join(",", encryptionAlgorithmsClientToServer));
            output.UD(string.Join(",", encryptionAlgorithmsServerToClient));
            output.UD(string.Join(",", macAlgorithmsClientToServer));
            output.UD(string.Join(",", macAlgorithmsServerToClient));
            output.UD(string.Join(",", compressionAlgorithmsClientToServer));
            output.UD(string.Join(",", compressionAlgorithmsServerToClient));
            output.UD(string.Join(",", languagesClientToServer));
            output.UD(string.Join(",", languagesServerToClient));
            output.UD(firstKexPacketFollows);
            // The reserved field is always written as zero.
            output.UD(0);
        }

        /// <summary>
        /// Reads a name-list: one string of comma-separated names.
        /// </summary>
        private static string[] ReadNameList(PX input)
        {
            return input.ZD().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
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
        public string UM(NDM other)
        {
            // The other packet's list is passed first, so the other side's preference order wins.
            // For example, other {a,b} and this {b,a} yield a. Every negotiation method below
            // follows this rule.
            return FindFirstCommon(other.kexAlgorithms, kexAlgorithms);
        }

        /// <summary>
        /// Computes the common server host key algorithm.
        /// </summary>
        public string IM(NDM other)
        {
            return FindFirstCommon(other.serverHostKeyAlgorithms, serverHostKeyAlgorithms);
        }

        /// <summary>
        /// Computes the common client to server encryption algorithm.
        /// </summary>
        public string HM(NDM other)
        {
            return FindFirstCommon(other.encryptionAlgorithmsClientToServer, encryptionAlgorithmsClientToServer);
        }
        
        /// <summary>
        /// Computes the common server to client encryption algorithm.
        /// </summary>
        public string XM(NDM other)
        {
            return FindFirstCommon(other.encryptionAlgorithmsServerToClient, encryptionAlgorithmsServerToClient);
        }

        /// <summary>
        /// Computes the common client to server MAC algorithm.
        /// </summary>
        public string FM(NDM other)
        {
            return FindFirstCommon(other.macAlgorithmsClientToServer, macAlgorithmsClientToServer);
        }

        /// <summary>
        /// Computes the common server to client MAC algorithm.
        /// </summary>
        public string KM(NDM other)
        {
            return FindFirstCommon(other.macAlgorithmsServerToClient, macAlgorithmsServerToClient);
        }

        /// <summary>
        /// Computes the common client to server compression algorithm.
        /// </summary>
        public string SM(NDM other)
        {
            return FindFirstCommon(other.compressionAlgorithmsClientToServer, compressionAlgorithmsClientToServer);
        }

        /// <summary>
        /// Computes the common server to client compression algorithm.
        /// </summary>
        public string QM(NDM other)
        {
            return FindFirstCommon(other.compressionAlgorithmsServerToClient, compressionAlgorithmsServerToClient);
        }
    }
}
