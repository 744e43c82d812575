/*
 * Holds a raw client hello buffer and a replay records buffer, both fixed at construction and
 * read-only afterwards. Static properties supply defaults by casting values taken from bhyks.
 */
using System;

namespace fkshw
{
    internal class ClientHelloReplayData
    {
        private vgdtv<byte> clientHelloRawData;
        private vgdtv<byte> replayRecordsData;

        public ClientHelloReplayData(vgdtv<byte> clientHelloRawData, vgdtv<byte> replayRecordsData)
        {
            // Only the raw client hello is checked, and it is rejected when its bkkds flag is set.
            // The replay records buffer is stored whatever its state.
            if (clientHelloRawData.bkkds)
                throw new ArgumentNullException(nameof(clientHelloRawData));

            this.ClientHelloRawData = clientHelloRawData;
            this.ReplayRecordsData = replayRecordsData;
        }

        public vgdtv<byte> ClientHelloRawData
        {
            get { return clientHelloRawData; }
            private set { clientHelloRawData = value; }
        }

        public vgdtv<byte> ReplayRecordsData
        {
            get { return replayRecordsData; }
            private set { replayRecordsData = value; }
        }

        public static vgdtv<byte> DefaultClientHelloRawData
        {
            // Each read casts from bhyks again rather than caching the result.
            get { return (vgdtv<byte>)bhyks.culyn; }
        }

        public static vgdtv<byte> DefaultReplayRecordsData
        {
            get { return (vgdtv<byte>)bhyks.uogkh; }
        }
    }
}
