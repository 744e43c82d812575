using System;

namespace hlxlb
{
    /// <summary>
    /// Represents ClientHello raw data and replay records.
    /// </summary>
    internal class ClientHelloData
    {
        /// <summary>
        /// Client hello.
        /// </summary>
        private pnnzg<byte> clientHelloRawData;

        /// <summary>
        /// Replay records.
        /// </summary>
        private pnnzg<byte> replayRecordsData;

        /// <summary>
        /// Initializes an instance that represents ClientHello data and replay records.
        /// </summary>
        /// <param name="clientHelloRawData">A byte array that contains raw data of client hello.
        /// This parameter cannot be null.</param>
        /// <param name="replayRecordsData">A byte array that contains replay record data of TLS.</param>
        /// <exception cref=" System.ArgumentNullException">Occured when <paramref name="clientHelloRawData"/> is null.</exception>
        public ClientHelloData(pnnzg<byte> clientHelloRawData, pnnzg<byte> replayRecordsData)
        {
            // Only the ClientHello data is checked. An instance whose ClientHelloRawData has pznpf
            // set is never built, so code reading that property needs no check of its own.
            if (clientHelloRawData.pznpf)
            {
                throw new ArgumentNullException(global::ez.fo(50797));
            }

            this.ClientHelloRawData = clientHelloRawData;
            // Replay records are stored as given with no check, so callers must handle whatever
            // was passed in.
            this.ReplayRecordsData = replayRecordsData;
        }

        /// <summary>
        /// Gets or sets a byte array that contains raw data of client hello.
        /// This parameter cannot be null.
        /// </summary>
        public pnnzg<byte> ClientHelloRawData
        {
            get { return this.clientHelloRawData; }
            // Both setters are private and only the constructor calls them, so the two values stay
            // fixed once the object exists.
            private set { this.clientHelloRawData = value; }
        }

        /// <summary>
        /// Gets or sets a byte array that represents replay records.
        /// </summary>
        public pnnzg<byte> ReplayRecordsData
        {
            get { return this.replayRecordsData; }
            private set { this.replayRecordsData = value; }
        }

        /// <summary>
        /// An empty payload buffer.
        /// </summary>
        public static pnnzg<byte> EmptyPayloadBuffer => pqbyw.zuphn;

        /// <summary>
        /// Empty record payload.
        /// </summary>
        public static pnnzg<byte> EmptyRecordPayload => pqbyw.piagh;
    }
}
