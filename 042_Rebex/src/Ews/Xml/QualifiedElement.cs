/*
 * Writes an empty XML element for a qualified name, reusing one cached instance per name.
 */
namespace Ews.Xml
{
    class QualifiedElement : QualifiedName
    {

        public static QualifiedElement Get(string providerId, string publisherId)
        {
            // The cache key puts publisherId before providerId, so Get("item", "ns") looks up
            // "ns/item".
            var caller = QualifiedNameCache.Find<QualifiedElement>(publisherId + "/" + providerId);
            if (caller == null)
            {
                caller = new QualifiedElement(providerId, publisherId);
                QualifiedNameCache.Add(caller);
            }
            return caller;
        }


        public QualifiedElement(string providerId, string publisherId)
            : base(providerId, publisherId) { }


        public void WriteEmpty(
            System.Xml.XmlWriter writer, SerializationContext publisherInfo)
        {
            // With a null LocalName nothing is written; the start and end calls share this check
            // so they stay paired.
            if (LocalName != null)
            {
                writer.WriteStartElement(
                    NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
            }
            if (LocalName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
