namespace Tls
{
    using System;
    
    /// <summary>
    /// Pairs a client hello's raw bytes with the records to replay; the hello data must be present,
    /// while the replay records may be any value, including a null segment.
    /// </summary>
    internal class ClientHelloReplay
    {
        private BufferSegment<byte> clientHelloRawData;
        private BufferSegment<byte> replayRecordsData;

        public ClientHelloReplay(BufferSegment<byte> clientHelloRawData, BufferSegment<byte> replayRecordsData)
        {
            // Only the hello data is checked, because replay records are optional; a null hello
            // segment fails here instead of later, when it is read.
            if(clientHelloRawData.IsNull == true)
                throw new ArgumentNullException("clientHelloRawData");

            this.ClientHelloRawData = clientHelloRawData;
            this.ReplayRecordsData = replayRecordsData;
        }

        public BufferSegment<byte> ClientHelloRawData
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

        public BufferSegment<byte> ReplayRecordsData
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

        public static BufferSegment<byte> FirstSharedData
        {
            get
            {
                // Cast from SharedTlsData's value, so it throws if that value is not a
                // BufferSegment<byte>.
                return (BufferSegment<byte>)SharedTlsData.FirstValue;
            }
        }

        public static BufferSegment<byte> SecondSharedData
        {
            get
            {
                return (BufferSegment<byte>)SharedTlsData.SecondValue;
            }
        }

    }

}
