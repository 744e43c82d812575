/*
 * Stores two byte segments from a handshake, rejecting an invalid client hello segment when the
 * object is built, and passes through two static segments held by CryptoUtils.
 */
using System;

namespace System.Data.SqlClient.SNI
{
    /// <summary>
    /// Holds the raw client hello data and the replayed records data of a handshake.
    /// </summary>
    internal class HandshakeRawData
    {
        private ReadOnlyArraySegment<byte> _clientHelloRawData;
        private ReadOnlyArraySegment<byte> _replayRecordsData;

        public HandshakeRawData(ReadOnlyArraySegment<byte> clientHelloRawData, ReadOnlyArraySegment<byte> replayRecordsData)
        {
            // Only the client hello segment is checked; an invalid replay records segment is
            // stored as given.
            if (clientHelloRawData.IsInvalid)
            {
                throw new ArgumentNullException(nameof(clientHelloRawData));
            }

            this.ClientHelloRawData = clientHelloRawData;
            this.ReplayRecordsData = replayRecordsData;
        }


        public ReadOnlyArraySegment<byte> ClientHelloRawData
        {
            get { return _clientHelloRawData; }
            // The private setter means the stored segment cannot be replaced after construction.
            private set { _clientHelloRawData = value; }
        }

        public ReadOnlyArraySegment<byte> ReplayRecordsData
        {
            get { return _replayRecordsData; }
            private set { _replayRecordsData = value; }
        }

        public static ReadOnlyArraySegment<byte> ProcessedRequestPart
        {
            // Each read goes straight to CryptoUtils, and nothing is cached here.
            get { return CryptoUtils.LegacyLoginTokenRequiredPrefix; }
        }

        public static ReadOnlyArraySegment<byte> SslcryptoMATlsReadRecord
        {
            get { return CryptoUtils.SslcryptoServerCertificateRecord; }
        }
    }
}
