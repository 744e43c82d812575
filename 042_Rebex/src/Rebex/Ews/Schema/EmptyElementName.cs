/*
 * Looks up or creates cached XML element names and writes each as an element with no content,
 * opened and closed in one step.
 */
namespace Rebex.Ews.Schema
{
    internal class EmptyElementName : XmlNameBase
    {
        public static EmptyElementName Get(string localName, string namespaceUri)
        {
            // The lookup key joins namespace and local name with a slash; on a miss the new
            // instance is cached, so later calls reuse it.
            EmptyElementName name = NameCache.Find<EmptyElementName>(namespaceUri + "/" + localName);
            if (name == null)
            {
                name = new EmptyElementName(localName, namespaceUri);
                NameCache.Add(name);
            }
            return name;
        }

        public EmptyElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public void Write(System.Xml.XmlWriter writer, SerializationContext context)
        {
            // A null local name writes nothing; otherwise the end tag closes the start tag with no
            // content between them.
            if (LocalName != null)
            {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
            }
            if (LocalName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
