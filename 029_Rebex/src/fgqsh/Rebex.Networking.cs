/*
 * Holds a client hello's raw bytes and a second byte sequence of replay records, both fixed at
 * construction, with static defaults cast from ewzka.
 */
namespace fgqsh {
    internal class ClientHelloReplayData {
        private jelyw<byte> clientHelloRawData;
        private jelyw<byte> replayRecordsData;

        public ClientHelloReplayData(jelyw<byte> clientHelloRawData, jelyw<byte> replayRecordsData) {
            // Construction fails with ArgumentNullException when the client hello data reports
            // rnuox; replayRecordsData is stored without any such check.
            if (clientHelloRawData.rnuox) {
                throw new System.ArgumentNullException(global::ez.fo(7849));
            }
            ClientHelloRawData = clientHelloRawData;
            ReplayRecordsData = replayRecordsData;
        }

        public jelyw<byte> ClientHelloRawData {
            get { return clientHelloRawData; }
            private set { clientHelloRawData = value; }
        }

        public jelyw<byte> ReplayRecordsData {
            get { return replayRecordsData; }
            private set { replayRecordsData = value; }
        }

        public static jelyw<byte> DefaultClientHelloRawData { get { return (jelyw<byte>)ewzka.qogjd; } }
        public static jelyw<byte> DefaultReplayRecordsData { get { return (jelyw<byte>)ewzka.ahmjm; } }
    }
}
