/*
 * Pairs a client hello's raw bytes with replay record bytes, set once in the constructor, and
 * exposes two static buffers read from uwbxs.
 */
using System;

namespace sfpmj
{
    class ClientHelloReplayData
    {
        public ClientHelloReplayData(vahyc<byte> clientHelloRawData, vahyc<byte> replayRecordsData)
        {
            // Only clientHelloRawData is checked. replayRecordsData is stored whatever its eoczr
            // state.
            if (clientHelloRawData.eoczr)
                throw new ArgumentNullException("clientHelloRawData");

            this.ClientHelloRawData = clientHelloRawData;
            this.ReplayRecordsData = replayRecordsData;
        }

        public vahyc<byte> ClientHelloRawData
        {
            get;
            private set;
        }

        public vahyc<byte> ReplayRecordsData
        {
            get;
            private set;
        }

        /// <summary>
        /// Each read returns uwbxs.vrydp. It is not tied to any instance's data.
        /// </summary>
        public static vahyc<byte> SharedClientHelloData
        {
            get { return uwbxs.vrydp; }
        }

        public static vahyc<byte> SharedReplayRecordsData
        {
            get { return uwbxs.vxadb; }
        }
    }
}
