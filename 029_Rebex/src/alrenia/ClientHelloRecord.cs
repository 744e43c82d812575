/*
 * Keeps a ClientHello payload and its replay records as two zbvmz<byte> values that are set once
 * in the constructor. Static accessors supply defaults by casting uzclg fields to the same type.
 */
using System;

namespace alrenia
{
    internal class ClientHelloRecord
    {
        private zbvmz<byte> clientHello; // internal storage of the ClientHello message data
        private zbvmz<byte> replayRecords; // storage of ReplayRecords

        // construct data
        public ClientHelloRecord(zbvmz<byte> clientHelloRawData, zbvmz<byte> replayRecordsData)
        {
            // Only the ClientHello argument is checked through ndqtn, while replayRecordsData is
            // stored as given.
            if (clientHelloRawData.ndqtn)
                throw new ArgumentNullException(eu.fj(50129));

            ClientHello = clientHelloRawData;
            ReplayRecords = replayRecordsData;
        }

        public zbvmz<byte> ClientHello // ClientHello message data
        {
            get { return clientHello; }
            // Because the setter is private, both values stay fixed after construction.
            private set { clientHello = value; }
        }

        public zbvmz<byte> ReplayRecords // ReplayRecords data
        {
            get { return replayRecords; }
            private set { replayRecords = value; }
        }

        public static zbvmz<byte> DefaultClientHello
        {
            get { return (zbvmz<byte>)uzclg.seuyl; }
        }

        public static zbvmz<byte> DefaultReplayRecords
        {
            get { return (zbvmz<byte>)uzclg.whsbi; }
        }
    }
}
