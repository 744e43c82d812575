namespace bbxbl {
    /// <summary>
    /// Exception class for faults of the CommunicationFailure type.
    /// </summary>
    internal class CommunicationFailureException : kiewt {
        /// <summary>
        /// Gets an instance of exception object for the specified error fault.
        /// </summary>
        public static CommunicationFailureException GetInstance(string message, string innerXml) {
            // Looks up a cached instance keyed by details and message joined with "/", so a
            // repeated fault returns the same object.
            CommunicationFailureException exception = nmyjr.mkpmo<CommunicationFailureException>(innerXml + "/" + message);
            if (exception == null) {
                exception = new CommunicationFailureException(message, innerXml);
                // Cached so later calls with this pair reuse it.
                nmyjr.gzikk(exception);
            }
            return exception;
        }
        
        /// <summary>
        /// Creates a new instance of the <see cref="CommunicationFailureException"/>.
        /// </summary>
        public CommunicationFailureException(string message, string innerXml) : base(message, innerXml) {
        }

        /// <summary>
        /// Converts a specified exception to a CommunicationFailure SOAP fault element.
        /// </summary>
        public void WriteFaultElement(System.Xml.XmlWriter writer, awjey context) {
            if (audfx != null) {
                writer.WriteStartElement(qzghv.zawau(xblkb), audfx, xblkb);
            }

            // Same check as above, so an end element is written only after a matching start
            // element.
            if (audfx != null)
                writer.WriteEndElement();
        }
    }
}
