/*
 * Holds a handshake line and its replay content as zxtxq<byte> values, set once by the constructor
 * and then read-only, and exposes two static byte values cast from dgfeo.
 */
using System;

namespace zclgv
{
    internal class ClientHelloReplay
    {
        private zxtxq<byte> handshakeLine;

        private zxtxq<byte> replayContent;

        public ClientHelloReplay(zxtxq<byte> clientHelloRawData, zxtxq<byte> replayRecordsData)
        {
            // Only the handshake data is checked, and it is rejected when its gdtep flag is set;
            // replayRecordsData is stored without that check.
            if (clientHelloRawData.gdtep)
                throw new ArgumentNullException(et.fi(57297));
            HandshakeLine = clientHelloRawData;
            ReplayContent = replayRecordsData;
        }

        public zxtxq<byte> HandshakeLine
        {
            get { return handshakeLine; }
            private set { handshakeLine = value; }
        }

        public zxtxq<byte> ReplayContent
        {
            get { return replayContent; }
            private set { replayContent = value; }
        }

        public static zxtxq<byte> ClientRequest
        {
            get { return (zxtxq<byte>)dgfeo.curub; }
        }

        public static zxtxq<byte> ServerConfirmation
        {
            get { return (zxtxq<byte>)dgfeo.gorfm; }
        }
    }
}
