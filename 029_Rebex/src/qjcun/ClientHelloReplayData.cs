/*
 * Holds two exaqe<byte> values, the raw client hello data and the replay records data, which are
 * set once through the constructor and read through public getters with private setters; two
 * static properties pass through values from vbjsw.
 */
using System;
namespace qjcun
{
    internal class ClientHelloReplayData
    {
        private exaqe<byte> clientHelloRawData;

        private exaqe<byte> replayRecordsData;

        public exaqe<byte> ClientHelloRawData
        {
            get => clientHelloRawData;
            private set => clientHelloRawData = value;
        }

        public exaqe<byte> ReplayRecordsData
        {
            get => replayRecordsData;
            private set => replayRecordsData = value;
        }

        public static exaqe<byte> SharedDataA => vbjsw.trdhw;

        public static exaqe<byte> SharedDataB => vbjsw.xuaja;

        public ClientHelloReplayData(exaqe<byte> clientHelloRawData, exaqe<byte> replayRecordsData)
        {
            // Only the client hello value is checked, through its zycjp flag; the replay records
            // value is stored without any check.
            if (clientHelloRawData.zycjp)
            {
                throw new ArgumentNullException(ez.fo(37043));
            }
            ClientHelloRawData = clientHelloRawData;
            ReplayRecordsData = replayRecordsData;
        }
    }
}
