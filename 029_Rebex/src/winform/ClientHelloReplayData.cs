/*
 * Holds a raw ClientHello byte segment together with a segment of replay records, and exposes two
 * SharedData constants as byte segments.
 */
using System;

namespace winform
{
    internal class ClientHelloReplayData
    {
        public ClientHelloReplayData(ByteSegment<byte> clientHelloRawData, ByteSegment<byte> replayRecordsData)
        {
            // Only the ClientHello segment is required; the replay records segment is stored
            // without any check, so it may be a null segment.
            if (clientHelloRawData.IsNull)
            {
                throw new ArgumentNullException(nameof(clientHelloRawData));
            }
            
            this.ClientHelloRawData = clientHelloRawData;
            this.ReplayRecordsData = replayRecordsData;
        }
        
        public ByteSegment<byte> ClientHelloRawData { get; private set; }
        
        public ByteSegment<byte> ReplayRecordsData { get; private set; }
        
        public static ByteSegment<byte> FirstConstant
        {
            // Each read casts the SharedData value again, and no result is cached here.
            get { return (ByteSegment<byte>)SharedData.FirstConstant; }
        }
        
        public static ByteSegment<byte> SecondConstant
        {
            get { return (ByteSegment<byte>)SharedData.SecondConstant; }
        }
    }
}
