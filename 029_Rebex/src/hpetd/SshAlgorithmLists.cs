/*
 * Holds the SSH algorithm name lists used in negotiation: key exchange, host key, and encryption,
 * MAC and compression for each direction. Both constructors fill the eight lists through private
 * setters, so the lists can only be replaced during construction. One constructor keeps the
 * caller's arrays as given, and the other copies each array from a wtmlg instance. Two boolean
 * properties then search the key exchange list for specific entries.
 */
using System;

namespace hpetd
{
    public class SshAlgorithmLists
    {
        private string[] compressionClientToServer;
        private string[] compressionServerToClient;
        private string[] encryptionClientToServer;
        private string[] encryptionServerToClient;
        private string[] keyExchange;
        private string[] macClientToServer;
        private string[] macServerToClient;
        private string[] hostKey;

        /// <summary>
        /// Keeps references to the passed arrays without copying or checking for null. If the
        /// caller later changes one of these arrays, the matching property shows that change, and a
        /// null list stays null.
        /// </summary>
        internal SshAlgorithmLists(string[] keyExchangeAlgorithms, string[] hostKeyAlgorithms, string[] encryptionAlgorithmsClientToServer, string[] encryptionAlgorithmsServerToClient, string[] macAlgorithmsClientToServer, string[] macAlgorithmsServerToClient, string[] compressionAlgorithmsClientToServer, string[] compressionAlgorithmsServerToClient)
        {
            this.KeyExchangeAlgorithms= keyExchangeAlgorithms;
            this.HostKeyAlgorithms= hostKeyAlgorithms;
            this.EncryptionAlgorithmsClientToServer= encryptionAlgorithmsClientToServer;
            this.EncryptionAlgorithmsServerToClient= encryptionAlgorithmsServerToClient;
            this.MacAlgorithmsClientToServer= macAlgorithmsClientToServer;
            this.MacAlgorithmsServerToClient= macAlgorithmsServerToClient;
            this.CompressionAlgorithmsClientToServer= compressionAlgorithmsClientToServer;
            this.CompressionAlgorithmsServerToClient= compressionAlgorithmsServerToClient;
        }

        /// <summary>
        /// Each Clone gives a new array holding the same string references. Strings are immutable,
        /// so later changes to source's arrays don't affect this instance. A null source, or a null
        /// array on it, throws NullReferenceException.
        /// </summary>
        internal SshAlgorithmLists(wtmlg source)
        {
            this.CompressionAlgorithmsClientToServer = (string[])source.nbrae.Clone();
            this.CompressionAlgorithmsServerToClient = (string[])source.pecve.Clone();
            this.EncryptionAlgorithmsClientToServer = (string[])source.gtjkg.Clone();
            this.EncryptionAlgorithmsServerToClient = (string[])source.onjgn.Clone();
            this.KeyExchangeAlgorithms = (string[])source.ivmzp.Clone();
            this.MacAlgorithmsClientToServer = (string[])source.xcdef.Clone();
            this.MacAlgorithmsServerToClient = (string[])source.zxmpq.Clone();
            this.HostKeyAlgorithms = (string[])source.lyjzq.Clone();
        }

        /// <summary>
        /// The getter returns the stored array itself, not a copy. The private setter stops the
        /// list from being replaced, but callers can still overwrite its elements, and this applies
        /// to all eight list properties.
        /// </summary>
        public string[] CompressionAlgorithmsClientToServer
        {
            get
            {
                return this.compressionClientToServer;
            }
            private set
            {
                this.compressionClientToServer = value;
            }
        }

        public string[] CompressionAlgorithmsServerToClient
        {
            get
            {
                return this.compressionServerToClient;
            }
            private set
            {
                this.compressionServerToClient = value;
            }
        }

        public string[] EncryptionAlgorithmsClientToServer
        {
            get
            {
                return this.encryptionClientToServer;
            }
            private set
            {
                this.encryptionClientToServer = value;
            }
        }

        public string[] EncryptionAlgorithmsServerToClient
        {
            get
            {
                return this.encryptionServerToClient;
            }
            private set
            {
                this.encryptionServerToClient = value;
            }
        }

        public string[] KeyExchangeAlgorithms
        {
            get
            {
                return this.keyExchange;
            }
            private set
            {
                this.keyExchange = value;
            }
        }

        public string[] MacAlgorithmsClientToServer
        {
            get
            {
                return this.macClientToServer;
            }
            private set
            {
                this.macClientToServer = value;
            }
        }

        public string[] MacAlgorithmsServerToClient
        {
            get
            {
                return this.macServerToClient;
            }
            private set
            {
                this.macServerToClient = value;
            }
        }

        public string[] HostKeyAlgorithms
        {
            get
            {
                return this.hostKey;
            }
            private set
            {
                this.hostKey = value;
            }
        }

        /// <summary>
        /// Array.IndexOf does a linear search using string equality, which is case-sensitive, and
        /// returns -1 when the entry is missing. If KeyExchangeAlgorithms is null it throws
        /// ArgumentNullException instead of returning false.
        /// </summary>
        public bool HasFirstKeyExchangeMarker
        {
            get
            {
                return Array.IndexOf(KeyExchangeAlgorithms, global::go.hd(28702)) >= 0;
            }
        }

        /// <summary>
        /// Works the same way as HasFirstKeyExchangeMarker but looks for a different entry. The two
        /// checks are independent, so both can be true when the list holds both entries.
        /// </summary>
        public bool HasSecondKeyExchangeMarker
        {
            get
            {
                return Array.IndexOf(KeyExchangeAlgorithms, global::go.hd(28676)) >= 0;
            }
        }
    }
}
