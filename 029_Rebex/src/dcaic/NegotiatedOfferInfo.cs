/*
 * Holds eight lists of algorithm names: key exchange, server host key, and encryption, MAC and
 * compression for each direction. Instances come only from the internal constructors. One
 * constructor stores arrays it is given, and the other copies the arrays of a qbhua offer. The
 * private setters let callers read the lists but never reassign them after construction.
 */
using dcaic;

namespace dcaic
{
    public class NegotiatedOfferInfo
    {
        /// <summary>
        /// Backing store for CompressionClientToServer. The other properties each keep their own
        /// backing field just above them.
        /// </summary>
        private string[] compressionClientToServer;

        /// <summary>
        /// Stores the given arrays as they are, without copying. The instance therefore shares them
        /// with the caller, and later element changes show through the properties. Null arguments
        /// stay null.
        /// </summary>
        internal NegotiatedOfferInfo(string[] kexAlgorithms, string[] serverHostKeyAlgorithms, string[] encryptionClientToServer, string[] encryptionServerToClient, string[] macClientToServer, string[] macServerToClient, string[] compressionClientToServer, string[] compressionServerToClient)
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
        /// Copies each array of the offer into the property it is assigned to. Later changes to the
        /// offer's arrays leave this instance unchanged.
        /// </summary>
        internal NegotiatedOfferInfo(qbhua offer)
        {
            // Clone makes a shallow copy, which is enough because strings are immutable. If an
            // array in the offer is null, this throws NullReferenceException, and the properties
            // after it stay unset.
            this.CompressionClientToServer = (string[])offer.yrdia.Clone();
            this.CompressionServerToClient = (string[])offer.nnpef.Clone();
            this.EncryptionClientToServer = (string[])offer.rvtki.Clone();
            this.EncryptionServerToClient = (string[])offer.nkwvn.Clone();
            this.KeyExchangeAlgorithms = (string[])offer.ixscn.Clone();
            this.MacClientToServer = (string[])offer.ibpph.Clone();
            this.MacServerToClient = (string[])offer.uwuzf.Clone();
            this.ServerHostKeyAlgorithms = (string[])offer.yonfy.Clone();
        }

        /// <summary>
        /// The getter returns the stored array itself, not a copy. Only the two constructors call
        /// the private setter.
        /// </summary>
        public string[] CompressionClientToServer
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

        private string[] compressionServerToClient;
        public string[] CompressionServerToClient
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

        private string[] encryptionClientToServer;
        public string[] EncryptionClientToServer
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

        private string[] encryptionServerToClient;
        public string[] EncryptionServerToClient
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

        private string[] keyExchangeAlgorithms;
        public string[] KeyExchangeAlgorithms
        {
            get
            {
                return this.keyExchangeAlgorithms;
            }
            private set
            {
                this.keyExchangeAlgorithms = value;
            }
        }

        private string[] macClientToServer;
        public string[] MacClientToServer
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

        private string[] macServerToClient;
        public string[] MacServerToClient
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

        private string[] serverHostKeyAlgorithms;
        /// <summary>
        /// Same pattern as the other properties: readable from outside, and set only while a
        /// constructor runs.
        /// </summary>
        public string[] ServerHostKeyAlgorithms
        {
            get
            {
                return this.serverHostKeyAlgorithms;
            }
            private set
            {
                this.serverHostKeyAlgorithms = value;
            }
        }
    }
}
