namespace niwbg
{
    /// <summary>
    ///     Container class for "raw" deserialization of messages.
    /// </summary>
    /// <typeparam name="T0">The message type the "raw" data belongs to.</typeparam>
    internal class yddhx<T0> where T0 : ronca
    {
        /// <summary>
        /// The header and the message are each optional. Only one constructor fills in the message.
        /// </summary>
        private zgxpz<vimmz> lnmof;
        private zgxpz<T0> vzscv;
        private gaksa<byte> varif;

        /// <summary>
        ///     Creates a new data container around already deserialized data.
        /// </summary>
        /// <param name="deserializedObject">TLS message that was deserialized externally.</param>
        /// <param name="remainingRawData">"Raw" data that were left unconsumed by the deserialization process.</param>
        public yddhx(zgxpz<T0> deserializedObject, gaksa<byte> remainingRawData)
        {
            djsnh = deserializedObject;
            // The header is taken from the message when the message is present, so the two always
            // agree.
            svszg = erzwe.psvzf(deserializedObject, message => message.igcnn);
            rbrke = remainingRawData;
        }

        /// <summary>
        ///     Creates a new data container around already deserialized data.
        /// </summary>
        /// <param name="deserializedHeader">container header that was deserialized externally.</param>
        /// <param name="remainingRawData">"Raw" data that were left unconsumed by the deserialization process.</param>
        public yddhx(zgxpz<vimmz> deserializedHeader, gaksa<byte> remainingRawData)
        {
            svszg = deserializedHeader;
            // When only a header is known, the message is left empty and the caller keeps working
            // from the unconsumed bytes.
            djsnh = zgxpz<T0>.kgujt;
            rbrke = remainingRawData;
        }

        /// <summary>
        ///     TLS message header that was deserialized along with data of the message.
        /// </summary>
        public zgxpz<vimmz> svszg
        {
            get { return lnmof; }
            private set { lnmof = value; }
        }

        /// <summary>
        ///     TLS message that was deserialized along with the header and the remainder of the data.
        /// </summary>
        public zgxpz<T0> djsnh
        {
            get { return vzscv; }
            private set { vzscv = value; }
        }

        /// <summary>
        ///     "Raw" data that were left unconsumed by the deserialization process.
        /// </summary>
        public gaksa<byte> rbrke
        {
            get { return varif; }
            private set { varif = value; }
        }
    }
}
