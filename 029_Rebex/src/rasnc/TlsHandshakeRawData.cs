using System;

namespace rasnc
{
    /// <summary>
    /// Keeps the raw client hello bytes, which are required, alongside one optional extra block.
    /// </summary>
    internal class TlsHandshakeRawData
    {
        owprj<byte> clientHelloRawData;
        owprj<byte> extraRawData;

        public TlsHandshakeRawData( owprj<byte> clientHello, owprj<byte> extra)
        {
            // Only the client hello is checked: an empty or absent extra block is accepted and
            // stored as given.
            if (clientHello.opuew)
                throw new System.ArgumentNullException("clientHelloRawData");

            // Set through the private setters, so both values stay fixed once the object is built.
            ClientHelloRawData = clientHello;
            ExtraRawData = extra;
        }

        public owprj<byte> ClientHelloRawData
        {
            get { return clientHelloRawData; }
            private set { clientHelloRawData = value; }
        }

        public owprj<byte> ExtraRawData
        {
            get { return extraRawData; }
            private set { extraRawData = value; }
        }

        /// <summary>
        ///  Gets a TLS "ChangeCipherSpec" message raw data (complete TLS record).
        /// </summary>
        public static owprj<byte> ChangeCipherSpecRecord
        {
            get { return rwksy.ihurh; }
        }

        ///<summary>
        /// Gets an Application data fragment containing zero bytes.
        /// It can be used to mitigate the issue of implicit initialization vector (CBC/TLS 1.0)
        ///</summary>
        public static owprj<byte> EmptyApplicationDataRecord
        {
            get { return rwksy.fgywk; }
        }
    }
}
