/*
 * Stores two byte buffers, the client hello raw data and the replay records data, which are set
 * once in the constructor and can only be read afterwards; it also exposes two static buffers that
 * no instance owns.
 */
using System;

namespace jalledor
{
    internal class ClientHelloReplayData
    {
        #region fields

        private izxdm<byte> clientHelloRawData;
        private izxdm<byte> replayRecordsData;

        #endregion
        #region constructor

        public ClientHelloReplayData(izxdm<byte> clientHelloRawData, izxdm<byte> replayRecordsData)
        {
            // Only the client hello buffer is checked, through its psxgn flag. The replay records
            // buffer is stored without any check.
            if (clientHelloRawData.psxgn)
            {
                throw new ArgumentNullException(global::et.fi(6942));
            }

            this.ClientHelloRawData = clientHelloRawData;
            this.ReplayRecordsData = replayRecordsData;
        }

        #endregion
        #region properties

        public izxdm<byte> ClientHelloRawData
        {
            get => this.clientHelloRawData;
            private set => this.clientHelloRawData = value;
        }

        public izxdm<byte> ReplayRecordsData
        {
            get => this.replayRecordsData;
            private set => this.replayRecordsData = value;
        }

#nullable enable

        /// <summary>
        /// Each read casts the cwahm field again, and no instance state is involved.
        /// </summary>
        public static izxdm<byte> SharedDataFirst => (izxdm<byte>)cwahm.faovl;

        public static izxdm<byte> SharedDataSecond => (izxdm<byte>)cwahm.vqkyx;

#nullable disable

        #endregion
    }
}
