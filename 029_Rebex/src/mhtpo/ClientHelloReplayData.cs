/*
 * Pairs two byte buffers that are fixed once the constructor runs, and exposes two static defaults
 * cast from fields of soefz.
 */
using System;
using static et;

namespace mhtpo
{
    class ClientHelloReplayData
    {
        didvb<byte> clientHelloRawData;
        
        didvb<byte> replayRecordsData;
        
        public ClientHelloReplayData(didvb<byte> clientHelloRawData, didvb<byte> replayRecordsData)
        {
            // The first buffer is required, so a set tacgp flag throws ArgumentNullException. The
            // second buffer is stored without any check.
            if (clientHelloRawData.tacgp)
            {
                throw new System.ArgumentNullException(fi(63989));
            }
            ClientHelloRawData = clientHelloRawData;
            ReplayRecordsData = replayRecordsData;
        }
        
        public didvb<byte> ClientHelloRawData {
            get {
                return clientHelloRawData;
            }
            // Both setters are private, so neither value can change after construction.
            private set {
                clientHelloRawData = value;
            }
        }

        public didvb<byte> ReplayRecordsData {
            get {
                return replayRecordsData;
            }
            private set {
                replayRecordsData = value;
            }
        }
        
        /// <summary>
        /// Each read repeats the cast from soefz.
        /// </summary>
        public static didvb<byte> PrimaryDefault => (didvb<byte>)soefz.xecqy;
        
        public static didvb<byte> SecondaryDefault => (didvb<byte>)soefz.bfswq;
    }
}
