/*
 * Pairs two ohttj<byte> values, the client hello data and the replay records data, which are set
 * once in the constructor and then only read. It also exposes two static values cast from tdszl.
 */
namespace beldadex
{
    internal class ClientHelloReplayData
    {
        private ohttj<byte> clientHelloRawData;
        private ohttj<byte> replayRecordsData;
        public ClientHelloReplayData(ohttj<byte> clientHelloRawData, ohttj<byte> replayRecordsData)
        {
            // Only the first argument is checked. When its bfyin is true the constructor throws
            // ArgumentNullException, while replayRecordsData is stored without any check.
            if (clientHelloRawData.bfyin)
            {
                throw new System.ArgumentNullException(global::fb.fq(47294));
            }

            ClientHelloRawData = clientHelloRawData;
            ReplayRecordsData = replayRecordsData;
        }

        public ohttj<byte> ClientHelloRawData {
            get {
                return clientHelloRawData;
            }

            // The private setter means the value cannot change after construction.
            private set {
                clientHelloRawData = value;
            }
        }

        public ohttj<byte> ReplayRecordsData {
            get {
                return replayRecordsData;
            }

            private set {
                replayRecordsData = value;
            }
        }

        /// <summary>
        /// Each access casts the current tdszl field again, and this class caches nothing.
        /// </summary>
        public static ohttj<byte> SharedData1 => (ohttj<byte>)tdszl.mgyyt;
        public static ohttj<byte> SharedData2 => (ohttj<byte>)tdszl.gkeas;
    }
}
