/*
 * Writes a sort order as an Order attribute in the EWS types namespace, wrapped in an element only
 * when ElementName is set. Instances are reused through SerializerCache.
 */
using System.Xml;

namespace Rebex.Ews.Types
{
    internal class SortOrderSerializer : SerializerBase
    {
        public static SortOrderSerializer GetInstance(string version, string serverVersion)
        {
            // The cache key joins the arguments as serverVersion + "/" + version, so the arguments
            // ("a", "b") look up "b/a". On a miss, a new instance is built and added to the cache.
            SortOrderSerializer serializer = SerializerCache.Get<SortOrderSerializer>(serverVersion + "/" + version);
            if (serializer == null)
            {
                serializer = new SortOrderSerializer(version, serverVersion);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public SortOrderSerializer(string version, string serverVersion) : base(version, serverVersion)
        {
        }

        public void Serialize(XmlWriter xmlWriter, SortOrderData param)
        {
            // With no ElementName, no start element is written, so the Order attribute goes onto
            // whatever element the caller has open.
            if (ElementName != null)
            {
                xmlWriter.WriteStartElement(NamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
            }
            XmlValueWriter.WriteEnum(xmlWriter, param.Order, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", XmlItemKind.Attribute);
            if (ElementName != null)
            {
                xmlWriter.WriteEndElement();
            }
        }
    }
}
