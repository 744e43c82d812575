using System;
using selmeza;

namespace selmeza {
    /// <summary>
    /// Holds the ClientHello data sent by the client together with the record fragments to be replayed.
    /// </summary>
    internal class TlsClientHelloData
    {
        private pnnve<byte> clientHello;
        private pnnve<byte> replayRecords;

        /// <summary>
        /// Creates a new instance of <see cref="TlsClientHelloData"/>.
        /// </summary>
        /// <param name="clientHelloRawData">The raw data of the ClientHello message sent by the client.</param>
        /// <param name="replayRecordsData">The data of active record fragments needed to be replayed.</param>
        public TlsClientHelloData(pnnve<byte> clientHelloRawData, pnnve<byte> replayRecordsData)
        {
            // Only the ClientHello argument is checked; when its mfzma is set, construction fails,
            // while replayRecordsData is stored even with mfzma set.
            if (clientHelloRawData.mfzma)
            {
                throw new ArgumentNullException(global::ey.fn(40162));
            }

            ClientHelloRawData = clientHelloRawData;
            ReplayRecordsData = replayRecordsData;
        }

        /// <summary>
        /// The raw data of the ClientHello message sent by the client.
        /// </summary>
        public pnnve<byte> ClientHelloRawData
        {
            get { return clientHello; }
            // The setter is private and called only by the constructor, so both values stay fixed
            // once the object is built.
            private set { clientHello = value; }
        }

        /// <summary>
        /// The data of active record fragments needed to be replayed.
        /// </summary>
        public pnnve<byte> ReplayRecordsData
        {
            get { return replayRecords; }
            private set { replayRecords = value; }
        }

        #region Shared Data
        /// <summary>
        /// Static and shared by all instances; these values come from arudx, not from an instance's
        /// fields.
        /// </summary>
        public static pnnve<byte> PrimaryData
        {
            get { return arudx.fybga; }
        }

        public static pnnve<byte> SecondaryData
        {
            get { return arudx.hwyql; }
        }
        #endregion
    }

}
