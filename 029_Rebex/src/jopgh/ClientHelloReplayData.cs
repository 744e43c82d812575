using System;

namespace jopgh
{
    /// <summary>
    /// Holds the raw data of a TLS Client Hello and its replay records.
    /// </summary>
    internal class ClientHelloReplayData
    {
        /// <summary>
        /// Both fields are set only through the private setters, which only the constructor calls.
        /// </summary>
        private uuwkh<byte> clientHelloData;
        private uuwkh<byte> replayRecordsData;

        /// <summary>
        /// Initializes a new instance of the <see cref="ClientHelloReplayData"/> class.
        /// </summary>
        /// <param name="clientHelloRawData">The raw data that represents a Client Hello.</param>
        /// <param name="replayRecordsData">The raw data that represents the replay records.</param>
        public ClientHelloReplayData(uuwkh<byte> clientHelloRawData, uuwkh<byte> replayRecordsData)
        {
            // A Client Hello for which cqsmy is set is rejected with ArgumentNullException before
            // either field is assigned, so no half-built instance exists.
            if (clientHelloRawData.cqsmy)
                throw new ArgumentNullException(ez.fo(1065));

            this.ClientHelloRawData = clientHelloRawData;
            // Replay records get no such check and are stored as given; callers must not assume
            // ReplayRecords passes the test applied to the Client Hello.
            this.ReplayRecords = replayRecordsData;
        }

        /// <summary>
        /// Gets the raw data that represents a Client Hello.
        /// </summary>
        /// <value>The client hello.</value>
        public uuwkh<byte> ClientHelloRawData { get => clientHelloData; private set => clientHelloData = value; }

        /// <summary>
        /// Gets the raw data that represents the replay records.
        /// </summary>
        /// <value>The replay records.</value>
        public uuwkh<byte> ReplayRecords { get => replayRecordsData; private set => replayRecordsData = value; }

        /// <summary>
        /// Gets the first predefined value.
        /// </summary>
        public static uuwkh<byte> PrimaryDefault => (uuwkh<byte>)voyhf.hnxni;

        /// <summary>
        /// Gets the second predefined value.
        /// </summary>
        public static uuwkh<byte> SecondaryDefault => (uuwkh<byte>)voyhf.pzqwm;
    }
}
