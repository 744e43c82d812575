namespace utwfw
{
    using System;

    /// <summary>
    /// Holds the TLS 1.3 Early Data state: the exact Client Hello and the Replay Records
    /// previously sent from this client to the same server.
    /// </summary>
    internal class EarlyDataState
    {
        /// <summary>
        ///  Constructor.
        /// </summary>
        /// <param name="clientHelloRawData">Raw bytes of Client Hello message. It has to be exact the same as one that previously was use to create the same TLS 1.3 connection. It cant't be null or empty.</param>
        /// <param name="replayRecordsData">Raw TLS Record bytes with Application Data, the same as previously sent from this client. This parameter is optional, so it can be null or empty.</param>
        public EarlyDataState(stcsz<byte> clientHelloRawData, stcsz<byte> replayRecordsData)
        {
            // Only the Client Hello is checked here, so an empty replay buffer is accepted and
            // means there are no records to replay.
            if (clientHelloRawData.oehtj)
            {
                // The Client Hello must be the exact bytes used before, so without it early data
                // cannot be resumed.
                throw new ArgumentNullException("clientHelloRawData");
            }

            // The buffers are stored as given, with no copy or length check made here.
            this.ClientHelloRawData = clientHelloRawData;
            this.ReplayRecordsData = replayRecordsData;
        }

        /// <summary>
        /// Raw bytes of Client Hello message. Read only.
        /// </summary>
        public stcsz<byte> ClientHelloRawData
        {
            get;
            private set;
        }

        /// <summary>
        /// Raw TLS Record bytes with Application Data, the same as previously sent from this client. Read only. It can be empty.
        /// </summary>
        public stcsz<byte> ReplayRecordsData
        {
            get;
            // The private setters leave both values fixed once the constructor has run.
            private set;
        }

        /// <summary>
        /// Returns the first preset value as a byte buffer.
        /// </summary>
        public static stcsz<byte> PresetClientHelloData
        {
            get
            {
                // Each read converts the stored preset into a new byte buffer value.
                return (stcsz<byte>)fvxax.vctfm;
            }
        }

        /// <summary>
        /// Returns the second preset value as a byte buffer.
        /// </summary>
        public static stcsz<byte> PresetReplayRecordsData
        {
            get
            {
                return (stcsz<byte>)fvxax.bxjnj;
            }
        }
    }
}
