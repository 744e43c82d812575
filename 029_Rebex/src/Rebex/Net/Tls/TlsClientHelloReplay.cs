/*
 * Pairs a required view of raw ClientHello bytes with a view of replay record bytes, both fixed
 * once constructed through private setters, and exposes default values for each taken from
 * TlsReplayDefaults.
 */
namespace Rebex.Net.Tls
{
    internal class TlsClientHelloReplay
    {
        private ArrayView<byte> clientHelloRawData;
        private ArrayView<byte> replayRecordsData;
        public TlsClientHelloReplay(ArrayView<byte> clientHelloRawData, ArrayView<byte> replayRecordsData)
        {
            // n becomes 0 for a null ClientHello view and 1 otherwise, and only 0 throws;
            // replayRecordsData is not checked, so a null view there is stored as given.
            int n;
            if (clientHelloRawData.IsNull)
            {
                n = 0;
            }
            else
            {
                n = 1;
            }
            if (n == 0)
            {
                throw new System.ArgumentNullException("clientHelloRawData");
            }
            ClientHelloRawData = clientHelloRawData;
            ReplayRecordsData = replayRecordsData;
        }
        public ArrayView<byte> ClientHelloRawData
        {
            get
            {
                return clientHelloRawData;
            }
            private set
            {
                clientHelloRawData = value;
            }
        }
        public ArrayView<byte> ReplayRecordsData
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
        /// Each get returns whatever TlsReplayDefaults holds at that moment, with no null check
        /// here.
        /// </summary>
        public static ArrayView<byte> DefaultClientHelloRawData
        {
            get
            {
                return TlsReplayDefaults.ClientHelloRawData;
            }
        }
        public static ArrayView<byte> DefaultReplayRecordsData
        {
            get
            {
                return TlsReplayDefaults.ReplayRecordsData;
            }
        }
    }
}
