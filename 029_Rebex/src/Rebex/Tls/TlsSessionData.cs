using System;

namespace Rebex.Tls
{
    /// <summary>
    /// Contains data from previous TLS Session to be used in session resumption.
    /// </summary>
    internal class TlsSessionData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TlsSessionData"/> class.
        /// </summary>
        /// <param name="clientHelloRawData">The raw data of the client hello message of the previous session.</param>
        /// <param name="replayRecordsData">The raw data of the records from the response of the previous session.</param>
        public TlsSessionData(ArraySlice<byte> clientHelloRawData, ArraySlice<byte> replayRecordsData)
        {
            // An empty opening message is rejected, since there is nothing to resume from; note it
            // throws ArgumentNullException rather than ArgumentException.
            if (clientHelloRawData.Empty)
                throw new ArgumentNullException(nameof(clientHelloRawData));
            this.ClientHelloRawData = clientHelloRawData;
            // The reply records are stored as given and may be empty; no check is applied to them.
            this.ReplayRecordsData = replayRecordsData;
        }

        /// <summary>
        /// Gets a raw data of previous client hello message.
        /// </summary>
        public ArraySlice<byte> ClientHelloRawData { get; private set; }

        /// <summary>
        /// Gets a raw data of records of previous response.
        /// </summary>
        public ArraySlice<byte> ReplayRecordsData { get; private set; }

        /// <summary>
        /// Shared by all instances and read from SessionReplyCache on each access, so every session
        /// sees the same cached TLS 1.2 reply.
        /// </summary>
        public static ArraySlice<byte> SessionReplyHandshakeV12 { get => SessionReplyCache.ServerHelloReplyData; }

        public static ArraySlice<byte> SessionReplyHandshakeV13 { get => SessionReplyCache.ServerHelloReplyDataTls13; }

    }
}
