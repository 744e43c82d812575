/*
 * Stores a pair of byte buffers for a client hello and its replay records. They are set once in
 * the constructor and read-only afterwards. Two static properties expose values taken from flhrm.
 */
using System;

namespace kmiva
{
    class ClientHelloReplayInfo
    {
        private iquwd<byte> clientHelloRawData;
        private iquwd<byte> replayRecordsData;

        public ClientHelloReplayInfo(iquwd<byte> clientHelloRawData, iquwd<byte> replayRecordsData)
        {
            // Only the first buffer is checked here; the replay-records buffer is stored as
            // passed, whatever its uynha state.
            if (clientHelloRawData.uynha)
                throw new System.ArgumentNullException(global::eu.fj(4897));
            this.ClientHelloRawData = clientHelloRawData;
            this.ReplayRecordsData = replayRecordsData;
        }

        public iquwd<byte> ClientHelloRawData
        {
            get
            {
                return this.clientHelloRawData;
            }

            // Private setters keep both buffers fixed after construction.
            private set
            {
                this.clientHelloRawData = value;
            }
        }

        public iquwd<byte> ReplayRecordsData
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
        /// Reads flhrm.lkyvb and casts it on every access rather than caching it.
        /// </summary>
        public static iquwd<byte> FirstSharedValue
        {
            get
            {
                return (iquwd<byte>)flhrm.lkyvb;
            }
        }

        /// <summary>
        /// Same pattern, reading flhrm.szqcd.
        /// </summary>
        public static iquwd<byte> SecondSharedValue
        {
            get
            {
                return (iquwd<byte>)flhrm.szqcd;
            }
        }
    }
}
