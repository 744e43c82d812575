/*
 * Holds the eight algorithm-name lists of an SSH key-exchange init negotiation: key exchange,
 * server host key, and encryption, MAC and compression for each direction. One constructor stores
 * caller arrays as given, and the other copies them from a vrcdz instance. After construction,
 * only the properties read the lists. Two flags report whether particular names occur in the
 * key-exchange list.
 */
using System;
namespace nemkh
{
    public class SshKexInitAlgorithms
    {
        /// <summary>
        /// Backing stores for the properties below; they are assigned only through the private
        /// setters during construction.
        /// </summary>
        private string[] compressionAlgorithmsClientToServer;
        private string[] compressionAlgorithmsServerToClient;
        private string[] encryptionAlgorithmsClientToServer;
        private string[] encryptionAlgorithmsServerToClient;
        private string[] keyExchangeAlgorithms;
        private string[] macAlgorithmsClientToServer;
        private string[] macAlgorithmsServerToClient;
        private string[] serverHostKeyAlgorithms;
        /// <summary>
        /// The private setter leaves callers read-only access to the reference, but the getter
        /// hands out the stored array itself, so element writes by a caller change what this
        /// instance reports.
        /// </summary>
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
        /// <summary>
        /// Array.IndexOf compares each element with the value from go.hd(24758) using string
        /// equality, so a match must be exact and case-sensitive. For example, a list in which that
        /// value sits at index 2 yields 2 and the flag is true, while -1 gives false. A null list
        /// makes IndexOf throw ArgumentNullException.
        /// </summary>
        public bool HasFirstKeyExchangeMarker
        {
            get
            {
                return Array.IndexOf(KeyExchangeAlgorithms, go.hd(24758)) >= 0;
            }
        }
        /// <summary>
        /// Same exact-match test as the first marker, but against go.hd(24704); both flags can be
        /// true at once.
        /// </summary>
        public bool HasSecondKeyExchangeMarker
        {
            get
            {
                return Array.IndexOf(KeyExchangeAlgorithms, go.hd(24704)) >= 0;
            }
        }
        /// <summary>
        /// Keeps the passed arrays by reference without copying, so later changes the caller makes
        /// to them show through the properties. Null arguments are accepted here and only fail
        /// later, for example in the marker checks.
        /// </summary>
        internal SshKexInitAlgorithms(string[] keyExchange, string[] serverHostKey, string[] encryptionClientToServer, string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient)
        {
            KeyExchangeAlgorithms = keyExchange;
            ServerHostKeyAlgorithms = serverHostKey;
            EncryptionAlgorithmsClientToServer = encryptionClientToServer;
            EncryptionAlgorithmsServerToClient = encryptionServerToClient;
            MacAlgorithmsClientToServer = macClientToServer;
            MacAlgorithmsServerToClient = macServerToClient;
            CompressionAlgorithmsClientToServer = compressionClientToServer;
            CompressionAlgorithmsServerToClient = compressionServerToClient;
        }
        /// <summary>
        /// Each of the eight source arrays is cloned, so this instance gets its own arrays and
        /// later element changes in source do not affect it. A null array on source makes the Clone
        /// call throw NullReferenceException before construction finishes.
        /// </summary>
        internal SshKexInitAlgorithms(vrcdz source)
        {
            // Clone is shallow, but string elements are immutable, so the copy is still fully
            // independent.
            CompressionAlgorithmsClientToServer = (string[])source.dcyha.Clone();
            CompressionAlgorithmsServerToClient = (string[])source.glnyh.Clone();
            EncryptionAlgorithmsClientToServer = (string[])source.qmbps.Clone();
            EncryptionAlgorithmsServerToClient = (string[])source.otayg.Clone();
            KeyExchangeAlgorithms = (string[])source.buexh.Clone();
            MacAlgorithmsClientToServer = (string[])source.iacal.Clone();
            MacAlgorithmsServerToClient = (string[])source.pioxs.Clone();
            ServerHostKeyAlgorithms = (string[])source.mswhw.Clone();
        }
    }
}
