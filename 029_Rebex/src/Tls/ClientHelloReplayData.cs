/*
 * Pairs a client hello byte view with a replay records byte view; both are set only in the
 * constructor, since the setters are private, and two static properties expose default views taken
 * from shared buffer constants.
 */
using System;
using Rebex;

namespace Tls
{
    internal class ClientHelloReplayData
    {
        private ArrayView<byte> rawData;
        private ArrayView<byte> replayData;

        /// <summary>
        /// Only the client hello view is checked for null; the replay view is stored as given, even
        /// when null.
        /// </summary>
        public ClientHelloReplayData(ArrayView<byte> clientHelloRawData, ArrayView<byte> replayRecordsData)
        {
            if (clientHelloRawData.IsNull)
            {
                throw new ArgumentNullException(global::StringResources.Get(65483));
            }

            this.ClientHelloRawData = clientHelloRawData;
            this.ReplayRecordsData = replayRecordsData;
        }

        public ArrayView<byte> ClientHelloRawData
        {
            get => rawData;
            private set => rawData = value;
        }

        public ArrayView<byte> ReplayRecordsData
        {
            get => replayData;
            private set => replayData = value;
        }

        /// <summary>
        /// Each read casts the shared constant to a view.
        /// </summary>
        public static ArrayView<byte> DefaultRawData => (ArrayView<byte>)BufferConstants.RawDataDefault;

        public static ArrayView<byte> DefaultReplayData => (ArrayView<byte>)BufferConstants.ReplayDataDefault;
    }
}
