/*
 * Looks up an XML element name in a shared cache by namespace and local name, creating and caching
 * it on a miss, and can write the name as an empty element.
 */
using Rebex.Mail.ExchangeWebServices;
using Rebex.Web;
using Rebex.Xml;
namespace ExchangeInternals
{
    internal class ElementName : QualifiedName
    {
        public static ElementName GetOrCreate(string localName, string namespaceUri)
        {
            // The lookup key joins namespace and local name with a slash, so "urn:x" and "Item"
            // give "urn:x/Item".
            ElementName a = NameCache.Find<ElementName>(namespaceUri + "/" + localName);

            if (a == null)
            {
                a = new ElementName(localName, namespaceUri);
                NameCache.Add(a);
            }

            return a;
        }

        public ElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public void WriteEmpty(
        System.Xml.XmlWriter writer,
        SerializationContext context)
        {
			// A null LocalName writes nothing at all.
			if (LocalName != null) writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
        	// The same check as the start tag keeps the start and end tags paired.
        	if (LocalName != null) writer.WriteEndElement();
        }
    }
}
