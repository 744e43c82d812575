using System;

namespace draralor
{
    /// <summary>
    /// Pairs a client's raw opening handshake message with the recorded data to replay after it.
    /// The handshake message must be present; the replay data is stored as given.
    /// </summary>
    internal class ClientHelloReplayData
    {

        // Summary:
        //     Gets the raw client hello data.
        public dzieq<byte> ClientHelloRawData
        {
            get; private set;
        }
    
        // Summary:
        //     Gets the replay records data.
        public dzieq<byte> ReplayRecordsData
        {
            get; private set;
        }

        /// <summary>
        /// Both defaults return shared buffers from lrotn, not copies.
        /// </summary>
        public static dzieq<byte> PrimaryDefault { get { return lrotn.aeoid; } }

        public static dzieq<byte> SecondaryDefault { get { return lrotn.xyzqq; } }

        // Summary:
        //     Initializes a new instance of the ClientHelloReplayData class with the specified
        //     client hello and replay records data.
        //
        // Parameters:
        //   clientHelloRawData:
        //     The raw client hello data.
        //   replayRecordsData:
        //     The replay records data.
        public ClientHelloReplayData(dzieq<byte> clientHelloRawData, dzieq<byte> replayRecordsData) {
            // A missing handshake message is refused here, so ClientHelloRawData is never missing
            // after construction.
            if (clientHelloRawData.hgfpu) {
                throw new ArgumentNullException("clientHelloRawData");
            }
            this.ClientHelloRawData = clientHelloRawData;
            this.ReplayRecordsData = replayRecordsData;
        }
    }
}
