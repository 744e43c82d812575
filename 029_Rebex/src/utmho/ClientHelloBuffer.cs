/*
 * Stores a ClientHello's raw bytes with a second buffer, both set once in the constructor and
 * readable afterward, and exposes two static byte samples read from muwcr.
 */
using System;

namespace utmho {

    internal class ClientHelloBuffer {
        private ijaxj<byte> clientHelloRawData;
        private ijaxj<byte> replayRecordsData;

        public ClientHelloBuffer(ijaxj<byte> clientHelloRawData, ijaxj<byte> replayRecordsData) {
            // Only the first buffer is checked: if its xtfbx flag is set, construction throws
            // ArgumentNullException, while replayRecordsData is stored as given.
            if(clientHelloRawData.xtfbx) {
                throw new ArgumentNullException("clientHelloRawData");
            }
            this.ClientHelloRawData = clientHelloRawData;
            this.ReplayRecordsData = replayRecordsData;
        }

        public ijaxj<byte> ClientHelloRawData {
            get { return this.clientHelloRawData; }
            // With private setters, both buffers stay fixed after construction.
            private set { this.clientHelloRawData = value; }
        }

        public ijaxj<byte> ReplayRecordsData {
            get { return this.replayRecordsData; }
            private set { this.replayRecordsData = value; }
        }

        /// <summary>
        /// Each get reads the muwcr field directly, so it returns whatever that field holds at the
        /// time.
        /// </summary>
        public static ijaxj<byte> PrimarySample {
            get { return muwcr.iuujo; }
        }

        public static ijaxj<byte> SecondarySample {
            get { return muwcr.kvqft; }
        }
    }
}
