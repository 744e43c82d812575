/*
 * Pairs ClientHello raw bytes with replay record bytes, both fixed in the constructor, and exposes
 * two static yzzva<byte> values cast from govyn fields.
 */
using System;

namespace digll {
    internal class ClientHelloReplayData {
        private yzzva<byte> clientHelloRawData;
        private yzzva<byte> replayRecordsData;

        public ClientHelloReplayData(yzzva<byte> clientHelloRawData, yzzva<byte> replayRecordsData) {
            // Only clientHelloRawData is checked: jluis being true throws ArgumentNullException,
            // while replayRecordsData is stored unchecked.
            if (clientHelloRawData.jluis)
                throw new ArgumentNullException("clientHelloRawData");


            this.ClientHelloRawData = clientHelloRawData;
            this.ReplayRecordsData = replayRecordsData;
        }


        /// <summary>
        /// The private setter means this value changes only in the constructor.
        /// </summary>
        public yzzva<byte> ClientHelloRawData {
            get { return clientHelloRawData; }
            private set { clientHelloRawData = value; }
        }


        public yzzva<byte> ReplayRecordsData {
            get { return replayRecordsData; }
            private set { replayRecordsData = value; }
        }


        /// <summary>
        /// Each read casts govyn.wgyoi afresh.
        /// </summary>
        public static yzzva<byte> SharedDataFirst {
            get { return (yzzva<byte>)govyn.wgyoi; }
        }


        public static yzzva<byte> SharedDataSecond {
            get { return (yzzva<byte>)govyn.rnirw; }
        }
    }
}
