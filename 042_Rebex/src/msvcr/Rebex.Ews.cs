/*
 * Looks up an element name by a namespace-plus-name key, creating and registering a new one when
 * the lookup returns null, and writes it as an element with no content.
 */
namespace msvcr {
    internal class ElementName : xrqms
    {
        public static ElementName GetOrCreate(string name, string namespaceUri)
        {
            // The key joins namespace and name with a slash, so "urn:x" and "Item" give
            // "urn:x/Item".
            ElementName element = tcirq.ntzro<ElementName>(namespaceUri + "/" + name);
            if (element == null)
            {
                element = new ElementName(name, namespaceUri);
                tcirq.rfejp(element);
            }
            return element;
        }

        public ElementName(string name, string namespaceUri) : base(name, namespaceUri)
        {
        }

        /// <summary>
        /// Writes the start and end tags together only when drplj is non-null; otherwise nothing is
        /// written.
        /// </summary>
        public void WriteEmptyElement(System.Xml.XmlWriter writer, vyoyb context) {
            if (drplj != null) {
                writer.WriteStartElement(usggh.mznhi(wpuwp), drplj, wpuwp);
            }
            if (drplj != null) {
                writer.WriteEndElement();
            }
        }
    }
}
