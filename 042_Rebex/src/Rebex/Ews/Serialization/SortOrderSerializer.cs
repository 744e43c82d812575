/*
 * Writes a sort order as an optional wrapper element holding one "Order" child with the enum
 * value, in the same types namespace used for field paths; instances come from the same shared
 * cache.
 */
namespace Rebex.Ews.Serialization {
    
    
    internal class SortOrderSerializer : ElementSerializer {
        
        public static SortOrderSerializer GetInstance(string elementName, string namespaceUri) {
            SortOrderSerializer serializer = SerializerCache.Find<SortOrderSerializer>(namespaceUri + "/" + elementName);
            if ((serializer == null)) {
                serializer = new SortOrderSerializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        
        public SortOrderSerializer(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
        }
        
        public void Write(System.Xml.XmlWriter writer, SortOrderData value) {
            // With a null ElementName, the Order element lands directly inside the caller's open
            // element.
            if ((this.ElementName != null)) {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(this.Namespace), this.ElementName, this.Namespace);
            }
            // Order is written on every call, whatever its value, in EnumWriteMode.Default.
            XmlValueWriter.WriteEnumElement(writer, value.Order, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", EnumWriteMode.Default);
            if ((this.ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
