/*
 * Writes a quota value as XML, reusing one cached node per namespace and name; each write emits
 * the value's start date, wrapped in the node's element when it has one.
 */
using System;
using System.Xml;

namespace Rebex.Ews.Serialization
{
    internal class QuotaNode : XmlNodeBase
    {
        public static QuotaNode GetOrCreate(string name, string namespaceUri)
        {
            // The cache key joins namespace and name with a slash, so "urn:x" and "Quota" give
            // "urn:x/Quota".
            QuotaNode node = NodeCache.Find<QuotaNode>(namespaceUri + "/" + name);
            if (node == null)
            {
                node = new QuotaNode(name, namespaceUri);
                NodeCache.Add(node);
            }
            return node;
        }

        public QuotaNode(string name, string namespaceUri)
            : base(name, namespaceUri)
        {
        }

        public void Write(XmlWriter writer, QuotaValue value)
        {
            // With a null element name the date goes straight into the current element; the end
            // tag is guarded the same way so tags stay balanced.
            if (ElementName != null)
            {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            XmlValueWriter.WriteDateTime(writer, value.StartDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", EwsDateFormat.DateTime);
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
