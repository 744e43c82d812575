/*
 * Writes Exchange sort-order and property-path data to an XmlWriter. Each serializer comes from
 * GetInstance, which looks in a shared cache keyed by namespace and element name, and creates and
 * registers a new instance only on a miss. Serialize opens a wrapper element only when ElementName
 * is non-null, writes the content, then closes that wrapper. The property-path serializer picks
 * one of three field-path serializers from the path's runtime type.
 */
namespace Rebex.Ews.Serialization {
    internal class SortOrderSerializer : XmlSerializerBase {
        public static SortOrderSerializer GetInstance(string elementName, string ns) {
            // The key joins namespace and element name with a slash, so ns "a" and element "Sort"
            // give "a/Sort".
            SortOrderSerializer a = SerializerCache.Get<SortOrderSerializer>(ns + "/" + elementName);
            if (a == null) {
                a = new SortOrderSerializer(elementName, ns);
                SerializerCache.Register(a);
            }
            return a;
        }
        public SortOrderSerializer(string elementName, string ns) : base(elementName, ns) {
        }
        public void Serialize(System.Xml.XmlWriter writer, SortOrderInfo value) {
            // A null ElementName writes the content straight into whatever element the caller has
            // open.
            if (ElementName != null) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), ElementName, Namespace);
            }
            // Order is written as a required child element in the types namespace.
            XmlWriterHelper.WriteEnumElement(writer, value.Order, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Required);
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }
    internal class PropertyPathSerializer : XmlSerializerBase {
        private IndexedFieldPathSerializer indexedFieldSerializer;
        private ExtendedFieldPathSerializer extendedFieldSerializer;
        private FieldPathSerializer fieldSerializer;
        public static PropertyPathSerializer GetInstance(string elementName, string ns) {
            PropertyPathSerializer a = SerializerCache.Get<PropertyPathSerializer>(ns + "/" + elementName);
            if (a == null) {
                a = new PropertyPathSerializer(elementName, ns);
                SerializerCache.Register(a);
            }
            return a;
        }
        public PropertyPathSerializer(string elementName, string ns) : base(elementName, ns) {
        }
        public void Serialize(System.Xml.XmlWriter writer, PropertyPathContainer value) {
            if (ElementName != null) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), ElementName, Namespace);
            }
            // With a null path, only the wrapper is written, or nothing if ElementName is also
            // null.
            if (value.Path != null) {
                // These checks compare exact types, so a subclass matches none of them and writes
                // no path.
                if (value.Path.GetType() == typeof(PathToIndexedField)) {
                    // The field keeps the cached instance for that element name and namespace, and
                    // each matching call assigns it again.
                    indexedFieldSerializer = IndexedFieldPathSerializer.GetInstance("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    indexedFieldSerializer.Serialize(writer, (PathToIndexedField)(object)value.Path);
                }
                if (value.Path.GetType() == typeof(PathToExtendedField)) {
                    extendedFieldSerializer = ExtendedFieldPathSerializer.GetInstance("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedFieldSerializer.Serialize(writer, (PathToExtendedField)(object)value.Path);
                }
                if (value.Path.GetType() == typeof(PathToUnindexedField)) {
                    fieldSerializer = FieldPathSerializer.GetInstance("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    fieldSerializer.Serialize(writer, (PathToUnindexedField)(object)value.Path);
                }
            }
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }
}
