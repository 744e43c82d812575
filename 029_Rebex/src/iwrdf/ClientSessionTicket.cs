using System;

using Rebex.Net;

namespace iwrdf
{
    /// <summary>
    /// Holds the data of a client session ticket.
    /// </summary>
    internal class ClientSessionTicket
    {
        #region Fields

        /// <summary>
        /// See <see cref="ClientHelloRawData"/>.
        /// </summary>
        private ijvtj<byte> clientHelloRawData;

        /// <summary>
        /// See <see cref="ReplayRecordsData"/>.
        /// </summary>
        private ijvtj<byte> replayRecordsData;

        #endregion

        #region Methods

        /// <summary>
        /// Initializes a new instance of the <see cref="ClientSessionTicket"/> class.
        /// </summary>
        /// <param name="clientHelloRawData">
        /// Raw data of the client hello associated with the session ticket.
        /// </param>
        /// <param name="replayRecordsData">
        /// Raw data of replay records sent prior to the client hello.
        /// </param>
        public ClientSessionTicket(ijvtj<byte> clientHelloRawData, ijvtj<byte> replayRecordsData)
        {
            // The client hello is mandatory, so a value whose dmikc is set is rejected with
            // ArgumentNullException before anything is stored.
            if (clientHelloRawData.dmikc)
                throw new ArgumentNullException(nameof(clientHelloRawData));

            // The setters are private and only the constructor calls them, so both values stay
            // fixed for the life of the ticket.
            ClientHelloRawData = clientHelloRawData;
            // Replay records are optional and are stored without any check, so a value whose dmikc
            // is set is kept as it is.
            ReplayRecordsData = replayRecordsData;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets raw data of the client hello associated with the session ticket.
        /// Mandatory.
        /// </summary>
        public ijvtj<byte> ClientHelloRawData
        {
            // Returns the stored value exactly as the constructor received it.
            get { return clientHelloRawData; }
            private set { clientHelloRawData = value; }
        }

        /// <summary>
        /// Gets raw data of replay records sent prior to the client hello.
        /// </summary>
        public ijvtj<byte> ReplayRecordsData
        {
            // Returns the stored value exactly as the constructor received it.
            get { return replayRecordsData; }
            private set { replayRecordsData = value; }
        }

        /// <summary>
        /// Gets the first set of default replay records.
        /// </summary>
        public static ijvtj<byte> DefaultReplayRecords1 => djofd.lqcbt;

        /// <summary>
        /// Gets the second set of default replay records.
        /// </summary>
        public static ijvtj<byte> DefaultReplayRecords2 => djofd.nhsbj;

        #endregion
    }
}
