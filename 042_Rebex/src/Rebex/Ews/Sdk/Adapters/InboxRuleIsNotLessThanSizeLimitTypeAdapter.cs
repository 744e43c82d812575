/*
 * Writes an inbox-rule size-limit value as an empty element named by the adapter's local name and
 * namespace. When the local name is null, nothing is written. Adapters are reused through a cache
 * keyed by namespace and local name.
 */
namespace Rebex.Ews.Sdk.Adapters
{
    using System.Xml;

    /// <content>
    /// Manages serializing of <see cref="InboxRuleIsNotLessThanSizeLimitType" /> type.
    /// </content>
    internal class InboxRuleIsNotLessThanSizeLimitTypeAdapter : SerializationTypeAdapterBase
    {
        public static InboxRuleIsNotLessThanSizeLimitTypeAdapter CreateInstance(string localName, string namespaceUri)
        {
            // The cache key joins namespace and name with a slash, so "urn:a" and "Item" give
            // "urn:a/Item".
            InboxRuleIsNotLessThanSizeLimitTypeAdapter value = SerializationTypeAdapterCache.FromCache<InboxRuleIsNotLessThanSizeLimitTypeAdapter>(namespaceUri + "/" + localName);
            if (value == null)
            {
                value = new InboxRuleIsNotLessThanSizeLimitTypeAdapter(localName, namespaceUri);
                // Stores the new adapter so later calls with the same pair reuse it.
                SerializationTypeAdapterCache.ToCache(value);
            }
            return value;
        }

        public InboxRuleIsNotLessThanSizeLimitTypeAdapter(string localName, string namespaceUri)
            : base(localName, namespaceUri)
        {
        }

        public void WriteObject(XmlWriter writer, SerializationContext context)
        {
            if (LocalName != null)
            {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), LocalName, Namespace);
            }
            
            // Uses the same test as the start element so the start and end tags always stay
            // paired.
            if (LocalName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
