/*
 * Looks up an element type by a key built from its namespace and local name, creating and
 * registering one when none is found, and writes an element type to an XmlWriter as an empty
 * element.
 */
namespace efdil
{
    internal class XmlElementType : tfhxp
    {
        public static XmlElementType GetOrAdd(string localName, string namespaceUri)
        {
            // The key joins namespace and name with a slash: "urn:a" and "b" give "urn:a/b".
            XmlElementType element = wvawi.twxcz<XmlElementType>(namespaceUri + "/" + localName);

            if (element == null)
            {
                element = new XmlElementType(localName, namespaceUri);
                wvawi.vfkva(element);
            }

            return element;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="XmlElementType"/> class.
        /// </summary>
        public XmlElementType(string localName, string namespaceUri)
            : base(localName, namespaceUri)
        {
        }

        public void WriteTo(System.Xml.XmlWriter writer, zxusq context)
        {
            // If cfskf is null nothing is written; otherwise the end follows the start directly,
            // so the element has no content.
            if (cfskf != null)
            {
                writer.WriteStartElement(xloty.nfcdl(djgxr), cfskf, djgxr);
            }

            if (cfskf != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
