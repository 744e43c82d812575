/*
 * Holds two hgojv<byte> values, a Client Hello and the records to replay, which are set only in
 * the constructor through private setters and cannot change afterwards. It also exposes two static
 * hgojv<byte> values read from lysms.
 */
using System;

namespace vcglw {
    internal class ClientHelloReplayData {
        public ClientHelloReplayData(hgojv<byte> clientHelloRawData, hgojv<byte> replayRecordsData) {
            // The constructor rejects clientHelloRawData when its aebma flag is set, but it does
            // not check replayRecordsData.
            if(clientHelloRawData.aebma)
                throw new ArgumentNullException(global::ey.fn(43033));
            this.ClientHelloRawData = clientHelloRawData;
            this.ReplayRecords = replayRecordsData;
        }

        private hgojv<byte> clientHelloRawData;
        private hgojv<byte> replayRecords;

        // The Client Hello raw data.
        public hgojv<byte> ClientHelloRawData {
            get { return this.clientHelloRawData; }
            private set { this.clientHelloRawData = value; }
        }

        // The records to replay.
        public hgojv<byte> ReplayRecords {
            get { return this.replayRecords; }
            private set { this.replayRecords = value; }
        }

        /// <summary>
        /// Each read casts lysms.dpoxw to hgojv&lt;byte&gt; again, and SharedDataSecond does the
        /// same with lysms.dxqcf.
        /// </summary>
        public static hgojv<byte> SharedDataFirst { get { return (hgojv<byte>)lysms.dpoxw; } }
        public static hgojv<byte> SharedDataSecond { get { return (hgojv<byte>)lysms.dxqcf; } }
    }
}
