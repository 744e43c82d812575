/*
 * Holds two ydxqx<byte> buffers, the client hello and the replay records, and exposes static
 * defaults for both, read from wwydv.
 */
using System;


namespace dallenor
{
    class ClientHelloTemplate
    {
        public ClientHelloTemplate(ydxqx<byte> clientHelloRawData, ydxqx<byte> replayRecordsData)
        {
            // Only the client hello is checked; the replay records buffer is stored without any
            // check.
            if (clientHelloRawData.vqnvu)
            {
                throw new ArgumentNullException(fs.gh(48209));
            }
            ClientHelloRawData = clientHelloRawData;
            ReplayRecordsData = replayRecordsData;
        }


        public ydxqx<byte> ClientHelloRawData { get; private set; }

        public ydxqx<byte> ReplayRecordsData { get; private set; }

        public static ydxqx<byte> DefaultClientHelloData { get { return wwydv.zuzrt; } }

        public static ydxqx<byte> DefaultReplayRecordsData { get { return wwydv.fcyhc; } }
    }
}
