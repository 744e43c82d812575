/*
 * Looks up or creates cached qualified elements and writes each as an empty, namespace-prefixed
 * XML element.
 */
using System.Xml;

namespace Rebex.Net.Ews.ProtocolXml
{
    internal class DistinguishedFolderIdXml : XmlQualifiedElement
    {
        public static DistinguishedFolderIdXml Get(string name, string ns)
        {
            // The cache key joins namespace and name with a slash, so "urn:a" and "b" give
            // "urn:a/b".
            DistinguishedFolderIdXml element = XmlElementCache.Find<DistinguishedFolderIdXml>(ns + "/" + name);
            if (element == null)
            {
                element = new DistinguishedFolderIdXml(name, ns);
                // Later calls with the same name and namespace then reuse this instance.
                XmlElementCache.Add(element);
            }
            return element;
        }

        public DistinguishedFolderIdXml(string name, string ns) : base(name, ns)
        {
        }

        public void Write(XmlWriter writer, XmlWriteContext context)
        {
            // With a null LocalName nothing is written; otherwise the start and end tags enclose
            // no content.
            if (LocalName != null)
            {
                writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(Namespace), LocalName, Namespace);
            }
            if (LocalName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
