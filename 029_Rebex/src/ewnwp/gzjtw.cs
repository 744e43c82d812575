using System;


namespace ewnwp
{
    /// <summary>
    /// Pairs an opening handshake message with the records that must go out immediately before it,
    /// so both can be replayed together in order.
    /// </summary>
    class gzjtw
    {
        cdpme<byte> clientHello;
        cdpme<byte> replayRecords;

        public gzjtw(cdpme<byte> clientHelloRawData, cdpme<byte> replayRecordsData)
        {
            // The handshake message is required and is rejected when rrdcm reports it empty; the
            // preceding records are stored as given and may be null.
            if (clientHelloRawData.rrdcm) throw new ArgumentNullException("clientHelloRawData");
            tbzvi = clientHelloRawData;
            mqzkt = replayRecordsData;
        }

        /// <summary>
        /// Gets full ClientHello message (Handshake + ClientHello).
        /// </summary>
        public cdpme<byte> tbzvi
        {
            get { return this.clientHello; }
            private set { this.clientHello = value; }
        }

        /// <summary>
        /// Gets optional preceding replay records like ChangeCipherSpec, which must be sent immediately before Client Hello.
        /// May be <see langword="null"/> if not applicable.
        /// </summary>
        public cdpme<byte> mqzkt
        {
            get { return this.replayRecords; }
            private set { this.replayRecords = value; }
        }

        /// <summary>
        /// Predefined ChangeCipherSpec record.
        /// </summary>
        public static cdpme<byte> ftwhd
        {
            // Shared ready-made record, not tied to any instance.
            get { return bprjl.dhgze; }
        }

        /// <summary>
        /// Predefined Alert - protocol_version record.
        /// </summary>
        public static cdpme<byte> ywhba
        {
            get { return bprjl.bdeib; }
        }
    }
}
