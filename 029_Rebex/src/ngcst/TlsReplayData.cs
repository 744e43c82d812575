/*
 * Holds two byte sequences, the raw client hello and the replay records, which are set once in the
 * constructor and then only read, along with static defaults cast from values held in nqlcv.
 */
namespace ngcst
{
    using System;

    internal class TlsReplayData
    {
        private flgrl<byte> clientHelloRawDataValue;
        private flgrl<byte> replayRecordsDataValue;

        public TlsReplayData(flgrl<byte> clientHelloRawData, flgrl<byte> replayRecordsData)
        {
            // Only the client hello is tested here, and the replay records are stored without any
            // check.
            if (clientHelloRawData.njgiu)
            {
                throw new ArgumentNullException(global::et.fi(3894));
            }

            ClientHelloRawData = clientHelloRawData;
            ReplayRecordsData = replayRecordsData;
        }

        public flgrl<byte> ClientHelloRawData
        {
            get => clientHelloRawDataValue;
            // Both setters are private, so neither value changes after construction.
            private set => clientHelloRawDataValue = value;
        }

        public flgrl<byte> ReplayRecordsData
        {
            get => replayRecordsDataValue;
            private set => replayRecordsDataValue = value;
        }

        public static flgrl<byte> DefaultClientHello => (flgrl<byte>)nqlcv.wzcfb;
        public static flgrl<byte> DefaultReplayRecords => (flgrl<byte>)nqlcv.ozzyo;
    }
}
