/*
 * Keeps two hyxor<byte> buffers, raw client hello data and replay record data, which are set once
 * in the constructor and then only read through properties; static defaults are cast from vmpkt
 * members.
 */
namespace jadcx
{
    using System;

    internal class ClientHelloReplayData
    {
        hyxor<byte> clientHelloRawData;
        hyxor<byte> replayRecordsData;

        public ClientHelloReplayData(hyxor<byte> clientHelloRawData, hyxor<byte> replayRecordsData)
        {
            // Only the first buffer is checked; replayRecordsData is stored whatever its qgexz
            // value.
            if (clientHelloRawData.qgexz)
                throw new ArgumentNullException(ex.fm(42219));
            ClientHelloRawData = clientHelloRawData;
            ReplayRecordsData = replayRecordsData;
        }

        public hyxor<byte> ClientHelloRawData
        {
            get => clientHelloRawData;
            // Private setters keep both buffers fixed after construction.
            private set => clientHelloRawData = value;
        }

        public hyxor<byte> ReplayRecordsData
        {
            get => replayRecordsData;
            private set => replayRecordsData = value;
        }

        /// <summary>
        /// Each default casts a vmpkt member to hyxor&lt;byte&gt; on every read.
        /// </summary>
        public static hyxor<byte> DefaultClientHelloRawData => (hyxor<byte>) vmpkt.ulggo;

        public static hyxor<byte> DefaultReplayRecordsData => (hyxor<byte>) vmpkt.dszht;
    }
}
