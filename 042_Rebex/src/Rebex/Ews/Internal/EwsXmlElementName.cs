/*
 * Interns element names by namespace and name, and writes them as empty elements with their
 * namespace's prefix.
 */
using Rebex.Ews.Internal;

namespace Rebex.Ews.Internal {
	internal class EwsXmlElementName : XmlQualifiedNameBase
	{
        public static EwsXmlElementName GetOrCreate(string name, string namespaceUri) {
            // The key joins namespace and name with a slash, e.g. "urn:x" and "Item" give
            // "urn:x/Item".
            EwsXmlElementName a = XmlNameCache.Find<EwsXmlElementName>(namespaceUri + "/" + name);
            if (a == null) {
                a = new EwsXmlElementName(name, namespaceUri);
                XmlNameCache.Add(a);
            }
            return a;
        }

        public EwsXmlElementName(string name, string namespaceUri): base(name, namespaceUri) {}

         public void WriteEmptyElement(System.Xml.XmlWriter writer, EwsSerializationContext context) {
             if (LocalName != null) {
                 writer.WriteStartElement(XmlNamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
             }
             // A null local name writes nothing, keeping start and end tags paired.
             if (LocalName != null) {
                 writer.WriteEndElement();
             }
         }
	}
}
