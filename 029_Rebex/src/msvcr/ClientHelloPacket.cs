/*
 * Stores a client hello payload and a hello verify payload as csdmy<byte> values, rejecting
 * unusable hello data at construction and exposing static defaults cast from juvkm.
 */
using System;

namespace msvcr
{
    /// <summary>
    /// Packet for client hello/client hello verify.
    /// </summary>
    internal class ClientHelloPacket
    {
        /// <summary>
        /// Create new client hello packet.
        /// </summary>
        public ClientHelloPacket(csdmy<byte> clientHelloRawData, csdmy<byte> clientHelloVerifyRawData)
        {
            // Only the hello data is checked; the verify data is stored without any check.
            if (clientHelloRawData.olutd)
            {
                throw new ArgumentNullException(nameof(clientHelloRawData));
            }

            ClientHelloRawData = clientHelloRawData;
            ClientHelloVerifyRawData = clientHelloVerifyRawData;
        }

        /// <summary>
        /// The private setter means these values can only be changed inside this class.
        /// </summary>
        public csdmy<byte> ClientHelloRawData { get; private set; }

        public csdmy<byte> ClientHelloVerifyRawData { get; private set; }

        /// <summary>
        /// The cast runs on every access because this is an expression-bodied property.
        /// </summary>
        public static csdmy<byte> DefaultClientHelloData => (csdmy<byte>)juvkm.ggaiu;

        public static csdmy<byte> DefaultClientHelloVerifyData => (csdmy<byte>)juvkm.ctxmv;
    }
}
