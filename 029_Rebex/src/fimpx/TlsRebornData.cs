namespace fimpx
{
    /// <summary>
    /// Holds the raw data needed to replay a TLS handshake for a reborn session.
    /// </summary>
    internal class TlsRebornData
    {
        private bttvv<byte> clientHelloData;
        private bttvv<byte> replayRecordsData;

        /// <summary>
        /// Constructs a new TlsRebornData instance.
        /// </summary>
        /// <param name="clientHelloRawData">
        /// The raw data of a ClientHello message (without the 'record marker' bytes).
        /// </param>
        /// <param name="replayRecordsData">
        /// The raw data of the 'replay records' (VELRANEX and FINSHED) that must be replayed.
        /// </param>
        public TlsRebornData(bttvv<byte> clientHelloRawData, bttvv<byte> replayRecordsData)
        {
            // Only the ClientHello is checked; a replay-records value that fails the same test is
            // still accepted and stored as given.
            if (clientHelloRawData.lktua)
            {
                // The parameter name comes from an encoded string table, so the exception can name
                // the argument without a plain literal.
                throw new System.ArgumentNullException(global::eu.fj(49089));
            }

            this.ClientHelloRawData = clientHelloRawData;
            this.ReplayRecordsData = replayRecordsData;
        }

        /// <summary>Raw ClientHello message.</summary>
        public bttvv<byte> ClientHelloRawData
        {
            get { return this.clientHelloData; }
            // The private setters leave both values fixed after construction, and the constructor
            // is the one place that sets them.
            private set { this.clientHelloData = value; }
        }

        /// <summary>Raw collection of VELRANEX-FINISHED records to replay.</summary>
        public bttvv<byte> ReplayRecordsData
        {
            get { return this.replayRecordsData; }
            private set { this.replayRecordsData = value; }
        }

        /// <summary>Reborn success response message (as raw bytes).</summary>
        public static bttvv<byte> SuccessResponse
        {
            // Both replies are shared static values, converted to bttvv<byte> on each read rather
            // than built per instance.
            get { return (bttvv<byte>)vqddm.bautd; }
        }

        /// <summary>Reborn failure response message (as raw bytes).</summary>
        public static bttvv<byte> FailureResponse
        {
            get { return (bttvv<byte>)vqddm.hzqor; }
        }
    }
}
