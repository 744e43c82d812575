/*
 * Holds a raw client hello and a block of replay record bytes, both set only by the constructor,
 * and offers static defaults taken from cubhl.
 */
using System;

namespace briletia
{
    internal class ClientHelloReplayData
    {
        public ClientHelloReplayData(ekhih<byte> clientHelloRawData, ekhih<byte> replayRecordsData)
        {
            // Only the client hello is checked: when its mtkwa flag is set, construction fails as
            // a null argument, while replayRecordsData is stored without any check.
            if (clientHelloRawData.mtkwa)
            {
                throw new ArgumentNullException(fb.fq(44999));
            }

            this.ClientHelloRawData = clientHelloRawData;
            this.ReplayRecordsData = replayRecordsData;
        }

        ekhih<byte> clientHelloRawData, replayRecordsData;

        public ekhih<byte> ClientHelloRawData
        {
            get { return clientHelloRawData; }
            // Private setters keep both buffers fixed after construction.
            private set { clientHelloRawData = value; }
        }

        public ekhih<byte> ReplayRecordsData
        {
            get { return replayRecordsData; }
            private set { replayRecordsData = value; }
        }

        public static ekhih<byte> DefaultClientHelloRawData
        {
            // Each read converts cubhl.inkim to ekhih<byte> again instead of caching it.
            get { return (ekhih<byte>)cubhl.inkim; }
        }

        public static ekhih<byte> DefaultReplayRecordsData
        {
            get { return (ekhih<byte>)cubhl.jiqgg; }
        }
    }
}
