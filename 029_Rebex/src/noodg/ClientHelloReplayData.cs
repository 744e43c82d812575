/*
 * Wraps a raw ClientHello byte buffer and a replay-records buffer, both set once at construction,
 * and exposes two static preset buffers.
 */
namespace noodg {
    internal class ClientHelloReplayData {
        private mhlho<byte> clientHelloRawData;
        private mhlho<byte> replayRecordsData;
        public ClientHelloReplayData(mhlho<byte> clientHelloRawData, mhlho<byte> replayRecordsData) {
            // A set hidts flag on the ClientHello buffer makes the constructor throw
            // ArgumentNullException; the replay-records buffer is stored unchecked.
            if (clientHelloRawData.hidts) {
                throw new System.ArgumentNullException(global::eu.fj(51719));
            }
            ClientHelloRawData = clientHelloRawData;
            ReplayRecordsData = replayRecordsData;
        }
        /// <summary>
        /// Private setters keep both buffers as the constructor received them.
        /// </summary>
        public mhlho<byte> ClientHelloRawData {
            get {
                return clientHelloRawData;
            }
            private set {
                clientHelloRawData = value;
            }
        }
        public mhlho<byte> ReplayRecordsData {
            get {
                return replayRecordsData;
            }
            private set {
                replayRecordsData = value;
            }
        }
        /// <summary>
        /// Each read casts the static eakwy value to mhlho&lt;byte&gt; again; nothing is cached
        /// here.
        /// </summary>
        public static mhlho<byte> PresetData1 {
            get {
                return (mhlho<byte>)eakwy.vnyqy;
            }
        }
        public static mhlho<byte> PresetData2 {
            get {
                return (mhlho<byte>)eakwy.cpiwz;
            }
        }
    }
}
