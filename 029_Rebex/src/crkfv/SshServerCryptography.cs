/*
 * Records, for an SSH server, eight lists of algorithm names: key exchange, encryption, key, MAC,
 * host key, compression, accepted public key and accepted none-cipher algorithms. One internal
 * constructor stores the caller's arrays as given, and the other copies each list out of an
 * SshParameters instance. Each list is exposed through a property with a private setter, so after
 * construction code outside the class can change the array contents but not which array is held.
 */
namespace crkfv
{
    /// <summary>
    /// Provides the algorithms supported by an SSH server.
    /// </summary>
    public class SshServerCryptography
    {

        /// <summary>
        /// Backing fields for the eight properties below; each is set once by a constructor and not
        /// replaced afterwards.
        /// </summary>
        private string[] keyExchangeAlgorithms;
        private string[] encryptionAlgorithms;
        private string[] keyAlgorithms;
        private string[] macAlgorithms;
        private string[] hostKeyAlgorithms;
        private string[] compressionAlgorithms;
        private string[] publicKeyAcceptedAlgorithms;
        private string[] noneCipherAcceptedAlgorithms;

        /// <summary>
        /// The parameter order differs from the property order: host key comes first, and key
        /// exchange and encryption come last. Callers must therefore match arrays to positions with
        /// care. The arrays are stored by reference without checks, so a null stays null, and later
        /// edits to a passed array show through the properties.
        /// </summary>
        internal SshServerCryptography(string[] hostKey, string[] noneCipher, string[] key, string[] mac, string[] compression, string[] paa,
            string[] kex, string[] enc)
        {

            this.HostKeyAlgorithms = hostKey;
            this.NoneCipherAcceptedAlgorithms = noneCipher;
            this.KeyAlgorithms = key;
            this.MacAlgorithms = mac;
            this.CompressionAlgorithms = compression;
            this.PublicKeyAcceptedAlgorithms = paa;
            this.KeyExchangeAlgorithms = kex;
            this.EncryptionAlgorithms = enc;
        }

        internal SshServerCryptography(SshParameters p)
        {
            // Clone makes a shallow copy of each array, so later changes to the arrays held by p
            // do not affect this instance. A null p, or a null list in p, throws
            // NullReferenceException here.
            this.KeyExchangeAlgorithms = (string[])p.KeyExchangeAlgorithms.Clone();
            this.EncryptionAlgorithms = (string[])p.EncryptionAlgorithms.Clone();
            this.KeyAlgorithms = (string[])p.KeyAlgorithms.Clone();
            this.MacAlgorithms = (string[])p.MacAlgorithms.Clone();
            this.HostKeyAlgorithms = (string[])p.HostKeyAlgorithms.Clone();
            this.CompressionAlgorithms = (string[])p.CompressionAlgorithms.Clone();
            this.PublicKeyAcceptedAlgorithms = (string[])p.PublicKeyAcceptedAlgorithms.Clone();
            this.NoneCipherAcceptedAlgorithms = (string[])p.NoneCipherAcceptedAlgorithms.Clone();

        }
        /// <summary>
        /// Gets the supported key exchange algorithms.
        /// </summary>
        public string[] KeyExchangeAlgorithms
        {
            // The getter returns the stored array itself rather than a copy, so a caller that
            // assigns into an element changes what this instance reports. The same holds for every
            // property below.
            get
            {
                return keyExchangeAlgorithms;
            }
            private set
            {
                keyExchangeAlgorithms = value;
            }
        }

        /// <summary>
        /// Gets the supported encryption algorithms.
        /// </summary>
        public string[] EncryptionAlgorithms
        {
            get
            {
                return encryptionAlgorithms;
            }
            private set
            {
                encryptionAlgorithms = value;
            }
        }

        /// <summary>
        /// Gets the supported key algorithms.
        /// </summary>
        public string[] KeyAlgorithms
        {
            get
            {
                return keyAlgorithms;
            }
            private set
            {
                keyAlgorithms = value;
            }
        }

        /// <summary>
        /// Gets the supported mac algorithms.
        /// </summary>
        public string[] MacAlgorithms
        {
            get
            {
                return macAlgorithms;
            }
            private set
            {
                macAlgorithms = value;
            }
        }

        /// <summary>
        /// Gets the supported host key algorithms.
        /// </summary>
        public string[] HostKeyAlgorithms
        {
            get
            {
                return hostKeyAlgorithms;
            }
            private set
            {
                hostKeyAlgorithms = value;
            }
        }

        /// <summary>
        /// Gets the supported compression algorithms.
        /// </summary>
        public string[] CompressionAlgorithms
        {
            get
            {
                return compressionAlgorithms;
            }
            private set
            {
                compressionAlgorithms = value;
            }
        }
        /// <summary>
        /// Gets the public key accepted algorithms.
        /// </summary>
        public string[] PublicKeyAcceptedAlgorithms
        {
            get
            {
                return publicKeyAcceptedAlgorithms;
            }
            private set
            {
                publicKeyAcceptedAlgorithms = value;
            }
        }

        /// <summary>
        /// Gets the none cipher accepted algorithms.
        /// </summary>
        public string[] NoneCipherAcceptedAlgorithms
        {
            get
            {
                return noneCipherAcceptedAlgorithms;
            }
            // Only the two constructors call this setter; nothing else in the class resets the
            // list.
            private set
            {
                noneCipherAcceptedAlgorithms = value;
            }
        }
    }
}
