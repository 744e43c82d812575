/*
 * Pairs two ezwqd<byte> values, the client and server hello raw data, in an object whose
 * properties can only be set by its constructor. Static properties expose default values taken
 * from ffsug.
 */
namespace fxjsd
{
    internal class HelloRawData
    {
        private ezwqd<byte> clientHelloRawData;
        private ezwqd<byte> serverHelloRawData;

        public HelloRawData(ezwqd<byte> clientHelloRawData, ezwqd<byte> serverHelloRawData)
        {
            // Only the client data is checked: if its ihfrx flag is true, an ArgumentNullException
            // is thrown, while the server data is stored as given.
            if (clientHelloRawData.ihfrx)
            {
                throw new System.ArgumentNullException("clientHelloRawData");
            }
            ClientHelloRawData = clientHelloRawData;
            ServerHelloRawData = serverHelloRawData;
        }

        public ezwqd<byte> ClientHelloRawData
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

        public ezwqd<byte> ServerHelloRawData
        {
            get
            {
                return serverHelloRawData;
            }
            private set
            {
                serverHelloRawData = value;
            }
        }

        /// <summary>
        /// Read from ffsug on each access rather than cached in this class.
        /// </summary>
        public static ezwqd<byte> DefaultClientHelloRawData
        {
            get
            {
                return ffsug.njixh;
            }
        }

        public static ezwqd<byte> DefaultServerHelloRawData
        {
            get
            {
                return ffsug.ouwxx;
            }
        }
    }
}
