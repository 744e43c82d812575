using System;

namespace Rebex.Net
{
    /// <summary>
    /// Holds the raw client and server greeting messages of a secure session. The client message is
    /// required; the server message is accepted as given, without a check.
    /// </summary>
    internal class SecureSessionInfo
    {
        private BufferSegment<byte> _clientHelloRawData;
        private BufferSegment<byte> _serverHelloRawData;

        public SecureSessionInfo(BufferSegment<byte> clientHelloRawData, BufferSegment<byte> serverHelloRawData)
        {
            // Only the client message is checked, so a null server message can still be stored.
            if (clientHelloRawData.IsNull)
                throw new ArgumentNullException("clientHelloRawData");

            ClientHelloRawData = clientHelloRawData;
            ServerHelloRawData = serverHelloRawData;
        }

        public BufferSegment<byte> ClientHelloRawData
        {
            get
            {
                return _clientHelloRawData;
            }
            private set
            {
                _clientHelloRawData = value;
            }
        }

        public BufferSegment<byte> ServerHelloRawData
        {
            get
            {
                return _serverHelloRawData;
            }
            private set
            {
                _serverHelloRawData = value;
            }
        }

        /// <summary>
        /// Shared placeholder messages, exposed by casting the MessageWriter values to
        /// BufferSegment&lt;byte&gt;.
        /// </summary>
        public static BufferSegment<byte> EmptyMessage => (BufferSegment<byte>)MessageWriter.EmptyMessage;
        public static BufferSegment<byte> NullMessage => (BufferSegment<byte>)MessageWriter.NullMessage;
    }
}
