/*
 * Pairs a ClientHello byte buffer with a second buffer of replay records, both set once in the
 * constructor and read through public getters. It also exposes two static buffers taken from
 * akkji.
 */
namespace nmfqt
{
    using System;

    internal class ClientHelloReplayData
    {
        private iqzku<byte> clientHelloRawData;
        private iqzku<byte> replayRecordsData;

        public ClientHelloReplayData(iqzku<byte> clientHelloRawData, iqzku<byte> replayRecordsData)
        {
            // Only the ClientHello buffer is checked: an ArgumentNullException is thrown when its
            // mvmxp flag is set, while replayRecordsData is stored without any check.
            if (clientHelloRawData.mvmxp)
            {
                throw new ArgumentNullException(global::eu.fj(310));
            }
            ClientHelloRawData = clientHelloRawData;
            ReplayRecordsData = replayRecordsData;
        }

        public iqzku<byte> ClientHelloRawData
        {
            get
            {
                return clientHelloRawData;
            }

            // The private setter means the buffer cannot be replaced after construction.
            private set
            {
                clientHelloRawData = value;
            }
        }

        public iqzku<byte> ReplayRecordsData
        {
            get
            {
                return replayRecordsData;
            }

            private set
            {
                replayRecordsData = value;
            }
        }

        /// <summary>
        /// Casts the akkji field to iqzku&lt;byte&gt; on every read.
        /// </summary>
        public static iqzku<byte> SharedPrimaryData
        {
            get
            {
                return (iqzku<byte>)akkji.igoff;
            }
        }

        public static iqzku<byte> SharedSecondaryData
        {
            get
            {
                return (iqzku<byte>)akkji.cxgke;
            }
        }
    }
}
