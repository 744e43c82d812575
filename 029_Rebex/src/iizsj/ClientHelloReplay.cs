namespace iizsj
{

    /// <summary>
    /// Contains received raw ClientHello message and replayed encrypted applications records.
    /// </summary>
    internal class ClientHelloReplay
    {
        private zifrq<byte> clientHelloRawData;
        private zifrq<byte> replayRecordsData;

        /// <summary>
        /// Initializes a new instance of the <see cref="ClientHelloReplay"/> class.
        /// </summary>
        /// <param name="clientHelloRawData">The raw bytes of received ClientHello message.</param>
        /// <param name="replayRecordsData">The raw replayed application data TLS records. May be <c>null</c> if no records available.</param>
        public ClientHelloReplay(zifrq<byte> clientHelloRawData, zifrq<byte> replayRecordsData)
        {
            // The greeting bytes are the only required input, so the constructor rejects them up
            // front and the instance never holds a value that fails this check.
            if (clientHelloRawData.rgrwc)
                throw new global::System.ArgumentNullException("clientHelloRawData");

            this.ClientHelloRawData = clientHelloRawData;
            // The replayed records are stored without any check, so callers reading this property
            // must handle the case with no records.
            this.ReplayRecordsData = replayRecordsData;
        }

        /// <summary>
        /// The raw bytes of received ClientHello message.
        /// </summary>
        public zifrq<byte> ClientHelloRawData
        {
            get => this.clientHelloRawData;
            private set => this.clientHelloRawData = value;
        }

        /// <summary>
        /// The raw replayed application data TLS records.
        /// May be <c>null</c> if no records available.
        /// </summary>
        public zifrq<byte> ReplayRecordsData
        {
            get => this.replayRecordsData;
            private set => this.replayRecordsData = value;
        }

        /// <summary>
        /// The cast runs on every read of this property, since the expression-bodied getter keeps
        /// no cached result.
        /// </summary>
        public static zifrq<byte> SharedData1 => (zifrq<byte>)vzmoy.opysv;

        public static zifrq<byte> SharedData2 => (zifrq<byte>)vzmoy.zfdjq;
    }
}
