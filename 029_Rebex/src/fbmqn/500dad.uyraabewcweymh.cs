/*
 * Holds two byte buffers, the raw ClientHello data and the replay records data, which are set once
 * in the constructor and only read afterwards. Static properties return default buffers taken from
 * iimlx.
 */
using System;


namespace fbmqn
{
    internal class TlsClientHelloReplayData
    {
        private rllgw<byte> clientHelloRawData;
        private rllgw<byte> replayRecordsData;

        public TlsClientHelloReplayData(rllgw<byte> clientHelloRawData, rllgw<byte> replayRecordsData)
        {
            // Only the hello data is checked: construction throws ArgumentNullException when its
            // mefdp flag is true. The replay records are stored without any check.
            if (clientHelloRawData.mefdp) throw new ArgumentNullException("clientHelloRawData");
            this.ClientHelloRawData = clientHelloRawData;
            this.ReplayRecordsData = replayRecordsData;
        }

        public rllgw<byte> ClientHelloRawData
        {
            get { return this.clientHelloRawData; }
            // The private setter means neither buffer can change once the constructor has run.
            private set { this.clientHelloRawData = value; }
        }

        public rllgw<byte> ReplayRecordsData
        {
            get { return this.replayRecordsData; }
            private set { this.replayRecordsData = value; }
        }

        public static rllgw<byte> DefaultClientHelloRawData
        {
            get { return iimlx.mzicd; }
        }

        public static rllgw<byte> DefaultReplayRecordsData
        {
            get { return iimlx.otpub; }
        }
    }
}
