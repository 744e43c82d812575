/*
 * Stores a client hello byte sequence and a replay records byte sequence, both fixed once built
 * because their setters are private; two static properties pass through byte sequences held by
 * bvagq.
 */
using System;

namespace aqspg
{
    internal class ClientHelloReplayData
    {
        private mdyzm<byte> clientHelloRawData;

        private mdyzm<byte> replayRecordsData;

        public ClientHelloReplayData(mdyzm<byte> clientHelloRawData, mdyzm<byte> replayRecordsData)
        {
            // Only the first argument is checked: when its zlfxv flag is set the constructor
            // throws, while the replay records are stored unchecked.
            if (clientHelloRawData.zlfxv)
            {
                throw new ArgumentNullException("clientHelloRawData");
            }

            this.ClientHelloRawData = clientHelloRawData;
            this.ReplayRecordsData = replayRecordsData;
        }

        public mdyzm<byte> ClientHelloRawData
        {
            get
            {
                return this.clientHelloRawData;
            }
            private set
            {
                this.clientHelloRawData = value;
            }
        }

        public mdyzm<byte> ReplayRecordsData
        {
            get
            {
                return this.replayRecordsData;
            }
            private set
            {
                this.replayRecordsData = value;
            }
        }

        /// <summary>
        /// Each access reads bvagq directly; this class keeps no copy.
        /// </summary>
        public static mdyzm<byte> PrimaryTemplate
        {
            get
            {
                return bvagq.pvdyl;
            }
        }

        public static mdyzm<byte> SecondaryTemplate
        {
            get
            {
                return bvagq.zzikj;
            }
        }
    }
}
