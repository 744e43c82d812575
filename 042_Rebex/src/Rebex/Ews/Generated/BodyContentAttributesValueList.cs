/*
 * Represents a schema type that is fetched from, or added to, a shared type cache by namespace and
 * name. It writes itself as an empty XML element when it has an element name.
 */
namespace Rebex.Ews.Generated
{
    using System.Xml;
    using System.Xml.Schema;
    using Rebex;
    using Rebex.Net;
    using Rebex.Mail;

    internal class BodyContentAttributesValueList : SchemaTypeBase
    {

        public static BodyContentAttributesValueList GetOrCreate(string name, string namespaceUri)
        {
            // The cache key joins namespace and name with a slash, so name "A" in namespace
            // "urn:x" becomes "urn:x/A".
            BodyContentAttributesValueList vl = SchemaTypeCache.Find<BodyContentAttributesValueList>(namespaceUri + "/" + name);
            if (vl == null)
            {
                vl = new BodyContentAttributesValueList(name, namespaceUri);
                SchemaTypeCache.Add(vl);
            }
            return vl;
        }

        public BodyContentAttributesValueList(string name, string namespaceUri) : base(name, namespaceUri)
        {
        }

        public void Write(XmlWriter writer, SerializationContext context)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }

            // Uses the same check as the start tag, so each start tag written here is closed, and
            // nothing is written when ElementName is null.
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
} // namespace Rebex.Ews.Generated
