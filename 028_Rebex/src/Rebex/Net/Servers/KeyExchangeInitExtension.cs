/*
 * Models the SSH key-exchange init message: a 16-byte cookie, ten name-lists of algorithms and
 * languages, a first-packet-follows flag and a reserved field. One constructor parses a received
 * payload, and another builds a local offer with a random cookie. WriteCore serializes the fields
 * in the same order the parser reads them. Negotiation compares two instances. The GetFirstCommon
 * methods walk the other side's list in order and return the first entry this side also lists. The
 * Supports methods check for marker names in the two key-exchange lists.
 */
using System;
using Rebex.Net.Protocols.Ssh;

namespace Rebex.Net.Servers
{
    internal class KeyExchangeInitExtension : SessionExtension
    {
        /// <summary>
        /// Sixteen bytes, set once by either constructor and written out verbatim.
        /// </summary>
        private readonly byte[] cookie;
        /// <summary>
        /// The algorithm lists are assigned only in the constructors, through the private setters.
        /// The language lists are used only by WriteCore.
        /// </summary>
        private string[] keyExchangeAlgorithms;
        private string[] serverHostKeyAlgorithms;
        private string[] encryptionAlgorithmsClientToServer;
        private string[] encryptionAlgorithmsServerToClient;
        private string[] macAlgorithmsClientToServer;
        private string[] macAlgorithmsServerToClient;
        private string[] compressionAlgorithmsClientToServer;
        private string[] compressionAlgorithmsServerToClient;
        private readonly string[] languagesClientToServer;
        private readonly string[] languagesServerToClient;
        private readonly bool firstKexPacketFollows;

        public string[] KeyExchangeAlgorithms
        {
            get
            {
                return keyExchangeAlgorithms;
            }
            private set
            {
                keyExchangeAlgorithms = value;
            }
        }

        public string[] ServerHostKeyAlgorithms
        {
            get
            {
                return serverHostKeyAlgorithms;
            }
            private set
            {
                serverHostKeyAlgorithms = value;
            }
        }

        public string[] EncryptionAlgorithmsClientToServer
        {
            get
            {
                return encryptionAlgorithmsClientToServer;
            }
            private set
            {
                encryptionAlgorithmsClientToServer = value;
            }
        }

        public string[] EncryptionAlgorithmsServerToClient
        {
            get
            {
                return encryptionAlgorithmsServerToClient;
            }
            private set
            {
                encryptionAlgorithmsServerToClient = value;
            }
        }

        public string[] MacAlgorithmsClientToServer
        {
            get
            {
                return macAlgorithmsClientToServer;
            }
            private set
            {
                macAlgorithmsClientToServer = value;
            }
        }

        public string[] MacAlgorithmsServerToClient
        {
            get
            {
                return macAlgorithmsServerToClient;
            }
            private set
            {
                macAlgorithmsServerToClient = value;
            }
        }

        public string[] CompressionAlgorithmsClientToServer
        {
            get
            {
                return compressionAlgorithmsClientToServer;
            }
            private set
            {
                compressionAlgorithmsClientToServer = value;
            }
        }

        public string[] CompressionAlgorithmsServerToClient
        {
            get
            {
                return compressionAlgorithmsServerToClient;
            }
            private set
            {
                compressionAlgorithmsServerToClient = value;
            }
        }

        /// <summary>
        /// Field order matches the read order in the parsing constructor. The trailing 0 is written
        /// as the reserved field and is read back without being interpreted.
        /// </summary>
        protected override void WriteCore(SshPayload payload)
        {
            // Writes the cookie with no length prefix, matching the fixed 16-byte read in the
            // parsing constructor.
            payload.Write(cookie, 0, cookie.Length);
            // Each list goes through WriteName, paired with ReadNameList for the same field in the
            // parsing constructor.
            payload.WriteName(KeyExchangeAlgorithms);
            payload.WriteName(ServerHostKeyAlgorithms);
            payload.WriteName(EncryptionAlgorithmsClientToServer);
            payload.WriteName(EncryptionAlgorithmsServerToClient);
            payload.WriteName(MacAlgorithmsClientToServer);
            payload.WriteName(MacAlgorithmsServerToClient);
            payload.WriteName(CompressionAlgorithmsClientToServer);
            payload.WriteName(CompressionAlgorithmsServerToClient);
            payload.WriteName(languagesClientToServer);
            payload.WriteName(languagesServerToClient);
            payload.Write(firstKexPacketFollows);
            payload.Write(0);
        }

        public KeyExchangeInitExtension(SshPayload payload)
            : base(TransportExtensionPackage.KeyExchangeInit)
        {
            try
            {
                // The cookie has no length prefix. A payload shorter than 16 bytes fails here and
                // is reported through the catch below.
                cookie = payload.ReadBytes(16);
                KeyExchangeAlgorithms = payload.ReadNameList();
                ServerHostKeyAlgorithms = payload.ReadNameList();
                EncryptionAlgorithmsClientToServer = payload.ReadNameList();
                EncryptionAlgorithmsServerToClient = payload.ReadNameList();
                MacAlgorithmsClientToServer = payload.ReadNameList();
                MacAlgorithmsServerToClient = payload.ReadNameList();
                CompressionAlgorithmsClientToServer = payload.ReadNameList();
                CompressionAlgorithmsServerToClient = payload.ReadNameList();
                languagesClientToServer = payload.ReadNameList();
                languagesServerToClient = payload.ReadNameList();
                firstKexPacketFollows = payload.ReadBool();
                // The four-byte reserved field is read but not interpreted.
                payload.ReadBytes(4);
                payload.Finish();
            }
            catch (Exception innerException)
            {
                // Any failure while reading, whatever its type, becomes a local InvalidData
                // SshException with the original kept as the inner exception.
                throw new SshException(isRemote: false, SshExceptionCode.InvalidData, cf.cu(28454), innerException);
            }
        }

        public KeyExchangeInitExtension(string[] keyExchange, string[] hostKey, string[] encryption, string[] mac, string[] compression)
            : base(TransportExtensionPackage.KeyExchangeInit)
        {
            // Each locally built offer gets a fresh random cookie.
            cookie = CryptoHelper.GetRandomBytes(16);
            KeyExchangeAlgorithms = keyExchange;
            ServerHostKeyAlgorithms = hostKey;
            // The same array reference backs both directions for encryption, MAC and compression,
            // so the offer is symmetric. Changing one element of a passed array changes both
            // directions.
            EncryptionAlgorithmsClientToServer = encryption;
            EncryptionAlgorithmsServerToClient = encryption;
            MacAlgorithmsClientToServer = mac;
            MacAlgorithmsServerToClient = mac;
            CompressionAlgorithmsClientToServer = compression;
            CompressionAlgorithmsServerToClient = compression;
            // Languages are always empty in a local offer, with both directions sharing one
            // zero-length array. firstKexPacketFollows keeps its default of false.
            languagesClientToServer = new string[0];
            languagesServerToClient = languagesClientToServer;
        }

        public bool FirstKexPacketFollows => firstKexPacketFollows;

        public string FirstKeyExchangeAlgorithm
        {
            get
            {
                // Returns null for an empty list instead of failing on index 0.
                if (KeyExchangeAlgorithms.Length == 0)
                {
                    return null;
                }

                return KeyExchangeAlgorithms[0];
            }
        }

        public string FirstServerHostKeyAlgorithm
        {
            get
            {
                if (ServerHostKeyAlgorithms.Length == 0)
                {
                    return null;
                }

                return ServerHostKeyAlgorithms[0];
            }
        }

        /// <summary>
        /// Preference comes from the order of the first argument, while the second only decides
        /// membership. For preferred {a,b,c} and supported {c,b}, the loop skips a and returns b,
        /// not c. The result is null when nothing matches or preferred is empty. Matching uses
        /// string equality, so it is case-sensitive.
        /// </summary>
        private static string FindFirstCommon(string[] preferred, string[] supported)
        {
            foreach (string text in preferred)
            {
                if (Array.IndexOf(supported, text) >= 0)
                {
                    return text;
                }
            }

            return null;
        }

        public bool SupportsExtensionNegotiation(KeyExchangeInitExtension other)
        {
            // True only when this side's key-exchange list contains one marker name and the other
            // side's list contains a second marker. Each list is checked for its own marker, so
            // swapping this and other can change the result.
            return Array.IndexOf(KeyExchangeAlgorithms, cf.cu(21799)) >= 0 && Array.IndexOf(other.KeyExchangeAlgorithms, cf.cu(21804)) >= 0;
        }

        public bool SupportsStrictKeyExchange(KeyExchangeInitExtension other)
        {
            // Follows the same pattern as the method above. The name required in the other side's
            // list is the one IsStrictKeyExchangeServer looks for in this side's list.
            return Array.IndexOf(KeyExchangeAlgorithms, cf.cu(21809)) >= 0 && Array.IndexOf(other.KeyExchangeAlgorithms, cf.cu(22228)) >= 0;
        }

        public bool IsStrictKeyExchangeServer()
        {
            return Array.IndexOf(KeyExchangeAlgorithms, cf.cu(22228)) >= 0;
        }

        public string GetFirstCommonKeyExchange(KeyExchangeInitExtension other)
        {
            // The other instance's list sets the order, and this instance only filters it. For
            // example, a server instance called with the client's message as other picks the
            // client's first listed algorithm that the server also offers.
            return FindFirstCommon(other.KeyExchangeAlgorithms, KeyExchangeAlgorithms);
        }

        public string GetFirstCommonHostKey(KeyExchangeInitExtension other)
        {
            return FindFirstCommon(other.ServerHostKeyAlgorithms, ServerHostKeyAlgorithms);
        }

        /// <summary>
        /// Each direction is matched on its own, so client-to-server and server-to-client can yield
        /// different names.
        /// </summary>
        public string GetFirstCommonEncryptionClientToServer(KeyExchangeInitExtension other)
        {
            return FindFirstCommon(other.EncryptionAlgorithmsClientToServer, EncryptionAlgorithmsClientToServer);
        }

        public string GetFirstCommonEncryptionServerToClient(KeyExchangeInitExtension other)
        {
            return FindFirstCommon(other.EncryptionAlgorithmsServerToClient, EncryptionAlgorithmsServerToClient);
        }

        public string GetFirstCommonMacClientToServer(KeyExchangeInitExtension other)
        {
            return FindFirstCommon(other.MacAlgorithmsClientToServer, MacAlgorithmsClientToServer);
        }

        public string GetFirstCommonMacServerToClient(KeyExchangeInitExtension other)
        {
            return FindFirstCommon(other.MacAlgorithmsServerToClient, MacAlgorithmsServerToClient);
        }

        public string GetFirstCommonCompressionClientToServer(KeyExchangeInitExtension other)
        {
            return FindFirstCommon(other.CompressionAlgorithmsClientToServer, CompressionAlgorithmsClientToServer);
        }

        public string GetFirstCommonCompressionServerToClient(KeyExchangeInitExtension other)
        {
            return FindFirstCommon(other.CompressionAlgorithmsServerToClient, CompressionAlgorithmsServerToClient);
        }
    }
}
