/*
 * Holds a client hello and server hello pair, each a ykbcc<byte>, set once in the constructor
 * through private setters. Two static properties pass through values from jvjli and never touch
 * the stored pair.
 */
using System;

namespace kbjce
{
    /// <summary>
    /// Handshake message data.
    /// </summary>
    internal class HandshakeInfo
    {
        private ykbcc<byte> clientHello;
        private ykbcc<byte> serverHello;

        /// <summary>
        /// Create instance.
        /// </summary>
        public HandshakeInfo(ykbcc<byte> clientHelloRawData, ykbcc<byte> serverHelloRawData)
        {
            // When the client hello's hgrap is true, construction fails with
            // ArgumentNullException; the server hello gets no such check.
            if (clientHelloRawData.hgrap)
                throw new ArgumentNullException(nameof(clientHelloRawData));

            ClientHelloRawData = clientHelloRawData;
            ServerHelloRawData = serverHelloRawData;
        }

        /// <summary>Gets the client hello data.</summary>
        public ykbcc<byte> ClientHelloRawData
        {
            get { return clientHello; }
            private set { clientHello = value; }
        }

        /// <summary>Gets the server hello data.</summary>
        public ykbcc<byte> ServerHelloRawData
        {
            get { return serverHello; }
            private set { serverHello = value; }
        }

        /// <summary>
        /// Static, so the value does not depend on any instance; each read fetches jvjli.ywiwp
        /// again.
        /// </summary>
        public static ykbcc<byte> ServerVerifyData
        {
            get
            {
                return jvjli.ywiwp;
            }
        }

        ///<summary>Gets the server finish data.</summary>
        public static ykbcc<byte> ServerFinishedData
        {
            get { return jvjli.rsjlx; }
        }
    }
}
