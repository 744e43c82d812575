/*
 * Pairs two byte views: a required client-hello view and an optional replay-records view. Both are
 * fixed at construction, because their setters are private. Two static getters read values from
 * SharedTlsData and cast them to byte views on every access.
 */
namespace Tls
{
    using System;
    using Rebex;
    
    internal class ClientHelloReplay
    {
        private ArrayView<byte> clientHelloRawData;
        private ArrayView<byte> replayRecordsData;

        public ClientHelloReplay(ArrayView<byte> clientHelloRawData, ArrayView<byte> replayRecordsData)
        {
            // Only the first view is checked here, so a replayRecordsData whose IsNull is true is
            // stored as given.
            if(clientHelloRawData.IsNull == true)
                throw new ArgumentNullException("clientHelloRawData");

            this.ClientHelloRawData = clientHelloRawData;
            this.ReplayRecordsData = replayRecordsData;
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

        public static ArrayView<byte> FirstSharedData
        {
            get
            {
                // Cast from SharedTlsData's value, so it throws if that value is not a
                // ArrayView<byte>.
                return (ArrayView<byte>)SharedTlsData.FirstValue;
            }
        }

        public static ArrayView<byte> SecondSharedData
        {
            get
            {
                // As with FirstSharedData, a SharedTlsData.SecondValue of another type makes this
                // getter throw.
                return (ArrayView<byte>)SharedTlsData.SecondValue;
            }
        }

    }

}
