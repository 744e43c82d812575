/*
 * Pairs the raw bytes of a client hello and a server hello, requiring only the client buffer to be
 * non-null, and exposes two marker buffers cast from HelloConstants.
 */
using System;

namespace ojajd
{
    internal class HelloRawData
    {
        private Buffer<byte> _clientHelloRawData;
        private Buffer<byte> _serverHelloRawData;
        public HelloRawData(Buffer<byte> clientHelloRawData, Buffer<byte> serverHelloRawData)
        {
            // A null server buffer is accepted and stored as is; the setters are private, so both
            // values stay fixed after construction.
            if (clientHelloRawData.IsNull)
                throw new ArgumentNullException("clientHelloRawData");

            ClientHelloRawData = clientHelloRawData;
            ServerHelloRawData = serverHelloRawData;
        }
        public Buffer<byte> ClientHelloRawData
        {
            get { return _clientHelloRawData; }
            private set { _clientHelloRawData = value; }
        }
        public Buffer<byte> ServerHelloRawData
        {
            get { return _serverHelloRawData; }
            private set { _serverHelloRawData = value; }
        }
        /// <summary>
        /// The cast from HelloConstants runs again each time this is read.
        /// </summary>
        public static Buffer<byte> FirstMarker
        {
            get { return (Buffer<byte>)HelloConstants.FirstMarker; }
        }
        public static Buffer<byte> SecondMarker
        {
            get { return (Buffer<byte>)HelloConstants.SecondMarker; }
        }
    }
}
