using System;

namespace bnybt
{
    /// <summary>
    /// Holds the raw client hello data together with its associated key material.
    /// </summary>
    internal class ClientHelloKeyData
    {
        /// <summary>
        /// Raw data of the client hello.
        /// </summary>
        private kwlds<byte> clientHelloRawData;

        /// <summary>
        /// Key material associated with the client hello.
        /// </summary>
        private kwlds<byte> ephemeralMaterial;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="clientHelloRawData">Raw data of the client hello.</param>
        /// <param name="ephemeralMaterial">Key material associated with the client hello.</param>
        public ClientHelloKeyData(kwlds<byte> clientHelloRawData, kwlds<byte> ephemeralMaterial)
        {
            // Only the client hello buffer is checked; the key material may be passed in with any
            // value, including one for which nftua holds, and is stored unchecked.
            if (clientHelloRawData.nftua) throw new ArgumentNullException("clientHelloRawData");

            // Both setters are private, so these values are fixed once the constructor returns.
            ClientHelloRawData = clientHelloRawData;
            EphemeralMaterial = ephemeralMaterial;
        }

        /// <summary>
        /// Raw data of the client hello.
        /// </summary>
        public kwlds<byte> ClientHelloRawData
        {
            get
            {
                return clientHelloRawData;
            }
            private set
            {
                clientHelloRawData = value;
            }
        }

        /// <summary>
        /// Key material associated with the client hello.
        /// </summary>
        public kwlds<byte> EphemeralMaterial
        {
            get
            {
                return ephemeralMaterial;
            }
            private set
            {
                ephemeralMaterial = value;
            }
        }

        /// <summary>
        /// Returns wpind.tygwr on every read rather than a value of this instance, so every caller
        /// shares the same buffer.
        /// </summary>
        public static kwlds<byte> DefaultKey
        {
            get
            {
                return wpind.tygwr;
            }
        }

        /// <summary>
        /// Like DefaultKey, this forwards wpind.esdiz on each read and belongs to no instance.
        /// </summary>
        public static kwlds<byte> AlternateKey
        {
            get
            {
                return wpind.esdiz;
            }
        }
    }
}
