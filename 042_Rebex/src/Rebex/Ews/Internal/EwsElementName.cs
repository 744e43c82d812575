/*
 * Keeps one shared element name per namespace and local name pair, and writes it as an empty XML
 * element.
 */
using System.Xml;

namespace Rebex.Ews.Internal
{
    internal class EwsElementName : EwsQualifiedName
    {
        public static EwsElementName Get(string name, string namespaceUri)
        {
            // The cache key is the namespace and name joined by a slash; a miss creates and caches
            // a new instance.
            EwsElementName element = EwsNameCache.Find<EwsElementName>(namespaceUri + "/" + name);
            if (element == null)
            {
                element = new EwsElementName(name, namespaceUri);
                EwsNameCache.Add(element);
            }
            return element;
        }

        public EwsElementName(string name, string namespaceUri) : base(name, namespaceUri)
        {
        }

        public void WriteTo(XmlWriter writer, EwsWriteContext context)
        {
            // A null local name writes nothing; otherwise start and end tags are written back to
            // back.
            if (LocalName != null)
            {
                writer.WriteStartElement(EwsNamespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
            }
            if (LocalName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
