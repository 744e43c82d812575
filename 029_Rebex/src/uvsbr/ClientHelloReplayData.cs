/*
 * Holds a fixed pair of byte sequences, a client hello payload and replay records data, set once
 * through the constructor, plus static defaults cast from values held by xenbm.
 */
using System;
namespace uvsbr
{
    internal class ClientHelloReplayData
    {
        private jxind<byte> clientHelloRawData;
        private jxind<byte> replayRecordsData;
        public ClientHelloReplayData(jxind<byte> clientHelloRawData, jxind<byte> replayRecordsData)
        {
            // A client hello value whose zodgb flag is set is rejected as a null argument;
            // replayRecordsData gets no such check.
            if (clientHelloRawData.zodgb)
            {
                throw new System.ArgumentNullException(global::fb.fq(44426));
            }
            ClientHelloRawData = clientHelloRawData;
            ReplayRecordsData = replayRecordsData;
        }
        public jxind<byte> ClientHelloRawData
        {
            get
            {
                return clientHelloRawData;
            }
            // The setter is private, so the value stays as the constructor set it.
            private set
            {
                clientHelloRawData = value;
            }
        }
        public jxind<byte> ReplayRecordsData
        {
            get
            {
                return replayRecordsData;
            }
            private set
            {
                replayRecordsData = value;
            }
        }
        public static jxind<byte> DefaultClientHelloData
        {
            get
            {
                // The value is read from xenbm through an explicit cast on each access.
                return (jxind<byte>)xenbm.kcugw;
            }
        }
        public static jxind<byte> DefaultReplayData
        {
            get
            {
                return (jxind<byte>)xenbm.nqllt;
            }
        }
    }
}
