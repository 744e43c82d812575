namespace nfynz {
    using System.Xml;

    /// <summary>
    /// Represents GetAttachments request.
    /// </summary>
    internal class GetAttachmentsRequest : onomh {
        /// <summary>
        /// Factory method for the class.
        /// </summary>
        /// <returns>New instance of the <see cref="GetAttachmentsRequest"/>.</returns>
        /// <remarks>
        /// This method provides instance cache, so the same request will not be 
        /// created for two different call sites.
        /// </remarks>
        public static GetAttachmentsRequest Create(string elementName, string elementNamespace) {
            // The key is namespace, a slash, then name, as in "ns/GetAttachments".
            GetAttachmentsRequest result = ttmob.tflfg<GetAttachmentsRequest>(elementNamespace + "/" + elementName);
            if (result == null) {
                result = new GetAttachmentsRequest(elementName, elementNamespace);
                // A new instance is registered only after the lookup returned nothing.
                ttmob.xaxxz(result);
            }
            return result;
        }

        /// <summary>
        /// Creates an instance of the <see cref="GetAttachmentsRequest"/>.
        /// </summary>
        public GetAttachmentsRequest(string elementName, string elementNamespace) : base(elementName, elementNamespace) {
        }

        /// <summary>
        /// Writes runtime target of the request.
        /// </summary>
        /// <param name="writer">Writer, where raw request data should be written</param>
        /// <param name="value">Value to write</param>
        public void Write(XmlWriter writer, pnhwq value) {
            // Nothing from value is written, so the output is at most an empty element. When icqhm
            // is null, the method writes nothing.
            if (icqhm != null) {
                writer.WriteStartElement(avfvd.foffb(bryac), icqhm, bryac);
            }

            // This mirrors the start check so that start and end calls stay paired.
            if (icqhm != null) { writer.WriteEndElement(); }
        }
    }
}
