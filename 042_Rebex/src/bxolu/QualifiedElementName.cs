/*
 * Finds a qualified element name by a namespace-plus-local-name key, creates and registers one
 * when none is found, and writes it to an XmlWriter as an empty element.
 */
namespace bxolu
{
    internal class QualifiedElementName : aibjm
    {
        public static QualifiedElementName GetOrCreate(string localName, string namespaceUri)
        {
            // The key joins the namespace and the local name with a slash, so "urn:x" and "item"
            // give "urn:x/item".
            QualifiedElementName element = nuvlq.vfvsy<QualifiedElementName>(namespaceUri + "/" + localName);
            if (element == null)
            {
                element = new QualifiedElementName(localName, namespaceUri);
                nuvlq.ycxsy(element);
            }
            return element;
        }
        public QualifiedElementName(string localName, string namespaceUri)
            : base(localName, namespaceUri)
        {
        }
        public void WriteTo(System.Xml.XmlWriter writer, uzagj context)
        {
            if (yrkgy != null)
            {
                // The prefix comes from qaxom.bdpcl(zcrna), and zcrna is also passed as the
                // namespace.
                writer.WriteStartElement(qaxom.bdpcl(zcrna), yrkgy, zcrna);
            }
            if (yrkgy != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
