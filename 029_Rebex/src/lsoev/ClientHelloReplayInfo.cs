using System;

namespace lsoev
{
    /// <summary>
    /// Holds a client greeting together with the record data replayed after it; a greeting is
    /// required, while the replay records are stored as given.
    /// </summary>
    internal class ClientHelloReplayInfo
    {

        /// <summary>
        /// Wrapper structure that contains the associated ClientHello
        /// </summary>
        public wowvy<byte> clientHelloRawData { get { return clientHelloData; } private set { clientHelloData = value; } }

        /// <summary>
        /// Wrapper structure that contains the associated replay records
        /// </summary>
        public wowvy<byte> replayRecordsData { get { return replayRecordsData_; } private set { replayRecordsData_ = value; } }

        /// <summary>
        /// Shared stock record header for one of the two supported protocol versions, read from
        /// nloua.
        /// </summary>
        public static wowvy<byte> tls13RecordHeaderArray { get { return nloua.cfkko; } }

        public static wowvy<byte> tls12RecordHeaderArray { get { return nloua.qybov; } }

        private wowvy<byte> clientHelloData;
        private wowvy<byte> replayRecordsData_;

        /// <summary>
        /// Creates a new instance of the <see cref="ClientHelloReplayInfo" /> class.
        /// </summary>
        /// <param name="clientHelloRawData">Array containing raw ClientHello data.</param>
        /// <param name="replayRecordsData">Replay records data.</param>
        public ClientHelloReplayInfo(wowvy<byte> clientHelloRawData, wowvy<byte> replayRecordsData)
        {
            // The greeting is rejected when kxxrd is set on it, so no instance exists without one;
            // replayRecordsData gets no such check.
            if (clientHelloRawData.kxxrd)
            {
                throw new ArgumentNullException(nameof(clientHelloRawData));
            }
            this.clientHelloRawData = clientHelloRawData;
            this.replayRecordsData = replayRecordsData;
        }
    }
}
