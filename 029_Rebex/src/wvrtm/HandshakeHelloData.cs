/*
 * Holds a pair of raw hello payloads as zuczc<byte> values, set once in the constructor and read
 * through public getters. Static properties return default payloads taken from vifcm.
 */
using System;

namespace wvrtm
{
    internal class HandshakeHelloData
    {
        private zuczc<byte> clientHello;
        private zuczc<byte> serverHello;

        public HandshakeHelloData(zuczc<byte> clientHelloRawData, zuczc<byte> serverHelloRawData)
        {
            // Only the client payload is checked: if its kcvnr flag is set, the constructor throws
            // ArgumentNullException. The server payload is stored with no check.
            if (clientHelloRawData.kcvnr)
            {
                throw new System.ArgumentNullException("clientHelloRawData");
            }

            ClientHelloRawData = clientHelloRawData;
            ServerHelloRawData = serverHelloRawData;
        }

        /// <summary>
        /// The setter is private, so this value changes only in the constructor.
        /// </summary>
        public zuczc<byte> ClientHelloRawData
        {
            get
            {
                return clientHello;
            }
            private set
            {
                clientHello = value;
            }
        }

        public zuczc<byte> ServerHelloRawData
        {
            get
            {
                return serverHello;
            }
            private set
            {
                serverHello = value;
            }
        }

        /// <summary>
        /// Each read returns vifcm.oqkzp directly; no copy is made here.
        /// </summary>
        public static zuczc<byte> DefaultClientHello
        {
            get
            {
                return vifcm.oqkzp;
            }
        }

        public static zuczc<byte> DefaultServerHello
        {
            get
            {
                return vifcm.wbwga;
            }
        }
    }
}
