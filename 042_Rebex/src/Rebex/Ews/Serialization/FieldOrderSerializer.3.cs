/*
 * Writes a FieldOrder as an element whose only content is an Order attribute in the EWS types
 * namespace, with the value mapped through EnumConverters.SortDirection. A null ElementName skips
 * the element, so the attribute lands on whatever element is already open on the writer.
 */
using System.Xml;

namespace Rebex.Ews.Serialization {
    internal class FieldOrderSerializer : ElementSerializer {
        public static FieldOrderSerializer GetInstance(string elementName, string ns) {
            // The cache key is namespace + "/" + element name, so one instance is reused for each
            // pair.
            FieldOrderSerializer a = (FieldOrderSerializer)SerializerCache.Find<FieldOrderSerializer>(ns + "/" + elementName);
            if (a == null) {
                a = new FieldOrderSerializer(elementName, ns);
                SerializerCache.Add(a);
            }
            return a;
        }
        public FieldOrderSerializer(string elementName, string ns) : base(elementName, ns) {
        }
        public void Serialize(XmlWriter writer, FieldOrder value) {
            if (this.ElementName != null) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(this.Namespace), this.ElementName, this.Namespace);
            }
            XmlWriterHelper.WriteEnumAttribute(writer, value.Order, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", EnumConverters.SortDirection);
            if (this.ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }
}
