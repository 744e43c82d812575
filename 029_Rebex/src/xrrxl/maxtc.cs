/*
 * Wraps a client hello's raw bytes and replay record bytes, which are set once in the constructor
 * because both setters are private. It also exposes two static alert byte values taken from rgnkp.
 */
using System;
namespace xrrxl
{
    internal class maxtc
    {
        private vighd<byte> _clientHelloRawData;
        private vighd<byte> _replayRecordsData;

        public maxtc(vighd<byte> clientHelloRawData, vighd<byte> replayRecordsData)
        {
            // Construction fails when gzbqr is true on the client hello data, while
            // replayRecordsData is stored without any check.
            if (clientHelloRawData.gzbqr) {
                throw new ArgumentNullException("clientHelloRawData");
            }

            ClientHelloRawData = clientHelloRawData;
            ReplayRecordsData = replayRecordsData;
        }

        /// <summary>
        /// Gets client hello raw data.
        /// </summary>
        public vighd<byte> ClientHelloRawData {
            get { return _clientHelloRawData; }
            private set { _clientHelloRawData = value; }
        }

        /// <summary>
        /// Gets replay records raw data.
        /// </summary>
        public vighd<byte> ReplayRecordsData {
            get { return _replayRecordsData; }
            private set { _replayRecordsData = value; }
        }

        public static vighd<byte> AlertUnexpectedMessage {
            // Each read casts the rgnkp field again rather than caching it.
            get { return (vighd<byte>)rgnkp.osyky; }
        }

        public static vighd<byte> AlertBadRecordMac {
            get { return (vighd<byte>)rgnkp.meant; }
        }
    }
}
