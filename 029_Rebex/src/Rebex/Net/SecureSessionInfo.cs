/*
 * Keeps the raw client hello and server hello bytes of a secure session; the client hello must be
 * present, while the server hello is stored unchecked.
 */
using System;

namespace Rebex.Net
{
    internal class SecureSessionInfo
    {
        private ArrayView<byte> _clientHelloRawData;
        private ArrayView<byte> _serverHelloRawData;

        public SecureSessionInfo(ArrayView<byte> clientHelloRawData, ArrayView<byte> serverHelloRawData)
        {
            // Only the client hello is checked for null, so a null server hello view is accepted.
            if (clientHelloRawData.IsNull)
                throw new ArgumentNullException("clientHelloRawData");

            ClientHelloRawData = clientHelloRawData;
            ServerHelloRawData = serverHelloRawData;
        }

        public ArrayView<byte> ClientHelloRawData
        {
            get
            {
                return _clientHelloRawData;
            }
            // Only the constructor calls this setter, so both views stay fixed once the object is
            // built.
            private set
            {
                _clientHelloRawData = value;
            }
        }

        public ArrayView<byte> ServerHelloRawData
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
        /// Converts MessageWriter's empty and null messages to byte views.
        /// </summary>
        public static ArrayView<byte> EmptyMessage => (ArrayView<byte>)MessageWriter.EmptyMessage;
        public static ArrayView<byte> NullMessage => (ArrayView<byte>)MessageWriter.NullMessage;
    }
}
