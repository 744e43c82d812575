/*
 * Holds a client hello payload together with its replay records as a fixed pair, and offers static
 * defaults taken from neoqb.
 */
using System;

namespace faatw
{
    internal class ClientHelloReplayData
    {
        private uicmi<byte> clientHelloRawData;
        private uicmi<byte> replayRecordsData;

        public ClientHelloReplayData(uicmi<byte> clientHelloRawData, uicmi<byte> replayRecordsData)
        {
            // The client hello payload is required, so it is rejected when its pbjqp flag is set,
            // while replay records are stored unchecked.
            if (clientHelloRawData.pbjqp)
                throw new ArgumentNullException(eu.fj(64999));

            ClientHelloRawData = clientHelloRawData;
            ReplayRecordsData = replayRecordsData;
        }

        /// <summary>
        /// Private setters keep both values as the constructor set them.
        /// </summary>
        public uicmi<byte> ClientHelloRawData
        {
            get { return clientHelloRawData; }
            private set { clientHelloRawData = value; }
        }

        public uicmi<byte> ReplayRecordsData
        {
            get { return replayRecordsData; }
            private set { replayRecordsData = value; }
        }

        public static uicmi<byte> DefaultClientHelloRawData
        {
            get { return neoqb.smrcj; }
        }

        public static uicmi<byte> DefaultReplayRecordsData
        {
            get { return neoqb.hkmmz; }
        }
    }
}
