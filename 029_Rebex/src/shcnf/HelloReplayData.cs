/*
 * Holds a client hello buffer and a replay-records buffer, both set once by the constructor, and
 * exposes two shared buffers from HandshakeBuffers as Buffer<byte>.
 */
using System;

namespace shcnf
{
	class HelloReplayData
    {
        /// <exception cref="ArgumentNullException">clientHelloRawData is null</exception>
        public HelloReplayData(Buffer<byte> clientHelloRawData, Buffer<byte> replayRecordsData)
        {
            // Only the client hello is checked, and replayRecordsData is stored as given without
            // an IsNull test.
            if (clientHelloRawData.IsNull)
                throw new ArgumentNullException("clientHelloRawData");

            this.ClientHelloRawData = clientHelloRawData;
            this.ReplayRecordsData = replayRecordsData;
        }

        private Buffer<byte> clientHelloRawData;
        public Buffer<byte> ClientHelloRawData
        {
            get
            {
                return clientHelloRawData;
            }
            // The private setter keeps the value fixed after the constructor has run.
            private set
            {
                clientHelloRawData = value;
            }
        }

        private Buffer<byte> replayRecordsData;
        public Buffer<byte> ReplayRecordsData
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

        static public Buffer<byte> PostHandshakeMessage
        {
            // Each read casts the value that HandshakeBuffers holds at that moment, so nothing is
            // cached here.
            get { return (Buffer<byte>)HandshakeBuffers.PostHandshakeMessage; }
        }

        static public Buffer<byte> EmptyCache 
        {
            get { return (Buffer<byte>)HandshakeBuffers.EmptyCache; }
        }
    }
}
