namespace nwfws
{
    /// <summary>
    /// Shared descriptor of an XML element name within a namespace.
    /// </summary>
    internal class XmlElementName : trbga
    {
        #region Factory members

        /// <summary>
        /// Returns the registered descriptor for the specified element, creating and registering it when missing.
        /// </summary>
        /// <param name="localName">Local name of the element.</param>
        /// <param name="namespaceUri">Namespace of the element.</param>
        /// <returns>The shared descriptor.</returns>
        public static XmlElementName GetOrCreate(string localName, string namespaceUri)
        {
            // Lookup key joins namespace and local name, e.g. "urn:a" and "Item" give
            // "urn:a/Item".
            string fullName = namespaceUri + "/" + localName;
            XmlElementName element = bttww.jiezc<XmlElementName>(fullName);

            if (element == null)
            {
                element = new XmlElementName(localName, namespaceUri);
                // Registering makes later calls with the same key return this instance.
                bttww.sfszb(element);
            }

            return element;
        }

        #endregion Factory members

        public XmlElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        /// <summary>
        /// Writes this element as an empty element; nothing is written when the element has no name.
        /// </summary>
        /// <param name="writer">Writer for the output.</param>
        /// <param name="context">Writing context.</param>
        public void WriteEmptyElement(System.Xml.XmlWriter writer, nfvuh context)
        {
            if (vquxm != null)
            {
                // Nothing is written before the end call, so the writer emits a self-closing empty
                // element.
                writer.WriteStartElement(vjtsh.nombh(hhdza), vquxm, hhdza);
            }

            // The same check guards the end call, so WriteEndElement runs only after a matching
            // start; an unmatched call would close the caller's enclosing element.
            if (vquxm != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
