namespace nfynz {
    using System.Xml;

    /// <summary>
    /// Represents ExpandDL request.
    /// </summary>
    internal class ExpandDLRequest : onomh {
        /// <summary>
        /// Factory method for the class.
        /// </summary>
        /// <returns>New instance of the <see cref="ExpandDLRequest"/>.</returns>
        /// <remarks>
        /// This method provides instance cache, so the same request will not be 
        /// created for two different call sites.
        /// </remarks>
        public static ExpandDLRequest Create(string elementName, string elementNamespace) {
            // The lookup key joins namespace and name with a slash, so "ns" and "ExpandDL" give
            // "ns/ExpandDL". The same name in another namespace gets a separate entry.
            ExpandDLRequest result = ttmob.tflfg<ExpandDLRequest>(elementNamespace + "/" + elementName);
            if (result == null) {
                result = new ExpandDLRequest(elementName, elementNamespace);
                // A new instance is registered only when the lookup returned nothing.
                ttmob.xaxxz(result);
            }
            return result;
        }

        /// <summary>
        /// Creates an instance of the <see cref="ExpandDLRequest"/>.
        /// </summary>
        public ExpandDLRequest(string elementName, string elementNamespace) : base(elementName, elementNamespace) {
        }

        /// <summary>
        /// Writes runtime target of the request.
        /// </summary>
        /// <param name="writer">Writer, where raw request data should be written</param>
        /// <param name="value">Value to write</param>
        public void Write(XmlWriter writer, whucy value) {
            // When icqhm is null, no wrapper is written and the members go straight into the
            // writer's current element.
            if (icqhm != null) {
                writer.WriteStartElement(avfvd.foffb(bryac), icqhm, bryac);
            }

            // Optional members are emitted only if they are specified.
            if (value.xnnib) {
                lblrn.ygdbp(writer, value.hmtwi, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", jqyus.nojpm);
            }

            // This must test the same condition as the start, or it would close an element this
            // method never opened.
            if (icqhm != null) { writer.WriteEndElement(); }
        }
    }
}
