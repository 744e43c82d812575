/*
 * Holds the raw bytes of a DTLS client hello and an accompanying segment of records to replay, and
 * exposes fixed-length default cookie and session id values taken from DtlsReadyCookieBytes.
 */
namespace Rebex.Net.Dtls.Internal
{
    using System;
    using Rebex.Net.Dtls.Crypto;

    internal class DtlsClientHelloParams
    {
        private DtlsArraySegment<byte> _clientHelloRawData;
        private DtlsArraySegment<byte> _replayRecordsData;

        /// <summary>
        /// An empty hello segment is rejected with ArgumentNullException, while the replay segment
        /// is stored as given without any check.
        /// </summary>
        public DtlsClientHelloParams(DtlsArraySegment<byte> clientHelloRawData, DtlsArraySegment<byte> replayRecordsData)
        {
            if (clientHelloRawData.IsEmpty)
            {
                throw new ArgumentNullException("clientHelloRawData");
            }

            ClientHelloRawData = clientHelloRawData;
            ReplayRecordsData = replayRecordsData;
        }

        /// <summary>
        /// The setter is private, so outside code can read but not reassign this segment after
        /// construction.
        /// </summary>
        public DtlsArraySegment<byte> ClientHelloRawData
        {
            get { return _clientHelloRawData; }
            private set { _clientHelloRawData = value; }
        }

        public DtlsArraySegment<byte> ReplayRecordsData
        {
            get { return _replayRecordsData; }
            private set { _replayRecordsData = value; }
        }

        /// <summary>
        /// Each read returns the current DtlsReadyCookieBytes value; nothing is cached here.
        /// </summary>
        public static DtlsArraySegment<byte> DefaultCookie
        {
            get { return DtlsReadyCookieBytes.FixedLengthCookie; }
        }

        public static DtlsArraySegment<byte> DefaultSessionId
        {
            get { return DtlsReadyCookieBytes.FixedLengthSessionId; }
        }
    }
}
