/*
 * Holds a client hello buffer and a replay records buffer, both set once in the constructor, and
 * exposes two static preset buffers read from vyiri.
 */
using System;

namespace ffvwx
{
    internal class TlsReplayData
    {
        public TlsReplayData(ybzwi<byte> clientHelloRawData, ybzwi<byte> replayRecordsData)
        {
            // Only the client hello is checked; replayRecordsData is stored as given.
            if (clientHelloRawData.wjqvm)
                throw new ArgumentNullException(et.fi(63846));

            ClientHelloRawData = clientHelloRawData;
            ReplayRecordsData = replayRecordsData;
        }

        public ybzwi<byte> ClientHelloRawData { get; private set; }

        public ybzwi<byte> ReplayRecordsData { get; private set; }

        /// <summary>
        /// Each read returns vyiri.qemco directly, with no caching here.
        /// </summary>
        public static ybzwi<byte> PresetClientHello
        {
            get { return vyiri.qemco; }
        }

        public static ybzwi<byte> PresetReplayRecords
        {
            get { return vyiri.ixaph; }
        }
    }
}
