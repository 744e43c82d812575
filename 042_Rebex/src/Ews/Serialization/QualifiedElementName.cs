/*
 * Interns element names through a shared registry keyed by namespace and local name, and writes
 * each as a content-free XML element whose prefix is looked up from its namespace.
 */
namespace Ews.Serialization
{
    internal class QualifiedElementName
        : QualifiedName
    {
        public static QualifiedElementName Get(string localName, string namespaceUri)
        {
            // The lookup key is the namespace, a slash, then the local name, so "urn:a" and "Item"
            // give "urn:a/Item".
            QualifiedElementName name = NameRegistry.Find<QualifiedElementName>(namespaceUri + '/' + localName);
            // On a miss a new instance is built and registered, and that instance is returned.
            if (name == null)
            {
                name = new QualifiedElementName(localName, namespaceUri);
                NameRegistry.Register(name);
            }
            return name;
        }
        public QualifiedElementName(string localName, string namespaceUri)
            : base(localName, namespaceUri)
        {
        }
        public void Write(System.Xml.XmlWriter writer, XmlWriteContext ctx)
        {
            // A null local name writes nothing, and both the start and end calls are skipped
            // together, so the writer stays balanced.
            if (LocalName != null)
            {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
            }
            if (LocalName != null) writer.WriteEndElement();
        }
    }
}
