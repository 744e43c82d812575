/*
 * Keeps a client hello as two byte segments, the whole message and its body, set only by the
 * constructor; static properties expose two hello reserved values as segments.
 */
using System;

namespace Rebex.Net.Ssl
{
    internal class SslClientHelloData
    {
        private ArraySegment<byte> rliki;
        private ArraySegment<byte> bljho;
        public SslClientHelloData(ArraySegment<byte> clientHelloRawData, ArraySegment<byte> clientHelloBodyRawData)
        {
            // A default segment has a null Array, so it is rejected here; the body segment gets no
            // such check and is stored as given.
            if (clientHelloRawData.Array == null)
            {
                throw new ArgumentNullException("clientHelloRawData");
            }

            ClientHelloRawData = clientHelloRawData;
            ClientHelloBodyRawData = clientHelloBodyRawData;
        }

        public ArraySegment<byte> ClientHelloRawData
        {
            get
            {
                return rliki;
            }

            // Private setters keep both segments fixed after construction.
            private set
            {
                rliki = value;
            }
        }

        public ArraySegment<byte> ClientHelloBodyRawData
        {
            get
            {
                return bljho;
            }

            private set
            {
                bljho = value;
            }
        }

        public static ArraySegment<byte> HelloVerifyRequestReserved => (ArraySegment<byte>)SslHelloConstants.HelloVerifyRequestReserved;

        public static ArraySegment<byte> ServerHelloReserved => (ArraySegment<byte>)SslHelloConstants.ServerHelloReserved;
    }
}
