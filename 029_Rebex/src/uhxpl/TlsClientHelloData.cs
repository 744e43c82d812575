/*
 * Stores a raw client hello buffer and a replay records buffer, and exposes two static marker
 * buffers cast from jjgzc fields.
 */
using System;

namespace uhxpl {
     class TlsClientHelloData {
        public TlsClientHelloData(dppez<byte> clientHelloRawData, dppez<byte> replayRecordsData) {
            // Only the client hello argument is checked here; replayRecordsData is stored as
            // given, whatever its mzkdb value.
            if (clientHelloRawData.mzkdb) {
                throw new ArgumentNullException(ez.fo(56773));
            }
            ClientHelloRawData = clientHelloRawData;
            ReplayRecordsData = replayRecordsData;
        }

        /// <summary>
        /// The private setters mean both buffers are assigned only in the constructor.
        /// </summary>
        public dppez<byte> ClientHelloRawData { get; private set; }

        public dppez<byte> ReplayRecordsData { get; private set; }

        public static dppez<byte> PrimaryMarker {
            get { return (dppez<byte>)jjgzc.wkdki; }
        }

        public static dppez<byte> SecondaryMarker {
            get { return (dppez<byte>)jjgzc.miyif; }
        }
    }
}
