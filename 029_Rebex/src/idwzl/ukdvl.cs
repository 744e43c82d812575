namespace idwzl
{
    /// <summary>
    /// Result of a deserialization routine.
    /// </summary>
    /// <typeparam name="T0">
    /// The Message type to be returned.
    /// </typeparam>
    internal struct ukdvl<T0> where T0 : yrfrw
    {
        /// <summary>
        /// The message header.
        /// </summary>
        [oasrs]
        private kfstl<nrghw> header;

        /// <summary>
        /// The message.
        /// </summary>
        [oasrs]
        private kfstl<T0> message;

        /// <summary>
        /// Remains of the data passed to the deserialization routine.
        /// </summary>
        [oasrs]
        private supgy<byte> remainingData;

        /// <summary>
        /// Initializes a new instance of the <see cref="ukdvl&lt;T0&gt;"/> struct.
        /// </summary>
        /// <param name="message">
        /// The deserialized message.
        /// </param>
        /// <param name="unparsableData">
        /// Remains of the data passed to the deserialization routine.
        /// </param>
        public ukdvl(kfstl<T0> message, supgy<byte> unparsableData)
        {
            this.message = message;
            // The header is taken from the message when there is one, so ocwej and obpzo never
            // disagree.
            this.header = message.znyfr
                             ? (kfstl<nrghw>)message.mfxef().pdjqu
                             : kfstl<nrghw>.oacfq;
            this.remainingData = unparsableData;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ukdvl&lt;T0&gt;"/> struct.
        /// </summary>
        /// <param name="header">
        /// The message header.
        /// </param>
        /// <param name="unparsableData">
        /// Remains of the data passed to the deserialization routine.
        /// </param>
        public ukdvl(kfstl<nrghw> header, supgy<byte> unparsableData)
        {
            // Used when only a header, or nothing at all, could be parsed; the message stays empty
            // and the caller keeps the unparsed bytes.
            this.header = header;
            this.message = kfstl<T0>.oacfq;
            this.remainingData = unparsableData;
        }

        /// <summary>
        /// The message header.
        /// </summary>
        public kfstl<nrghw> ocwej
        {
            get
            {
                return this.header;
            }
        }

        /// <summary>
        /// The message.
        /// </summary>
        public kfstl<T0> obpzo
        {
            get
            {
                return this.message;
            }
        }

        /// <summary>
        /// Remains of the data passed to the deserialization routine.
        /// </summary>
        public supgy<byte> wovqo
        {
            get
            {
                return this.remainingData;
            }
        }
    }
}
