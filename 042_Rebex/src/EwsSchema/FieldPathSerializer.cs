/*
 * Writes a FieldPathHolder's Path as one of three child elements in the EWS types namespace,
 * picked by the path's exact runtime type, inside this serializer's own element when ElementName
 * is set. GetInstance keeps one instance per key in SerializerCache, and Write fetches each child
 * serializer the same way before delegating to it. A null Path writes only the wrapper element, or
 * nothing at all.
 */
namespace EwsSchema {
    using System.Xml.Serialization;

    internal class FieldPathSerializer : ElementSerializer {

        private IndexedFieldUriSerializer indexedFieldUriSerializer;

        private ExtendedFieldUriSerializer extendedFieldUriSerializer;

        private FieldUriSerializer fieldUriSerializer;

        public static FieldPathSerializer GetInstance(string absoluteUri, string attributeXPath) {
            // The key puts the second argument first, so GetInstance("A", "B") looks up "B/A",
            // while the constructor gets them in the given order.
            FieldPathSerializer result = SerializerCache.Find<FieldPathSerializer>(attributeXPath + "/" + absoluteUri);
            if (result == null) {
                result = new FieldPathSerializer(absoluteUri, attributeXPath);
                SerializerCache.Add(result);
            }
            return result;
        }

        public FieldPathSerializer(string absoluteUri, string attributeXPath)
            : base(absoluteUri, attributeXPath) {
        }

        public void Write(System.Xml.XmlWriter writer, FieldPathHolder value) {
            // With a null ElementName no wrapper is opened, so the child goes straight into
            // whatever element the caller has open.
            if (ElementName != null) {
                writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);
            }
            if (value.Path != null) {
                // Exact type comparison makes the branches exclusive; a Path of any other type,
                // subclasses included, writes no child.
                if (value.Path.GetType() == typeof(IndexedFieldUri)) {
                    // This field is reassigned on every such write, so it only holds the
                    // serializer from the latest call.
                    this.indexedFieldUriSerializer = IndexedFieldUriSerializer.GetInstance("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    indexedFieldUriSerializer.Write(writer, ((IndexedFieldUri)((object)value.Path)));
                }
                if (value.Path.GetType() == typeof(ExtendedFieldUri)) {
                    this.extendedFieldUriSerializer = ExtendedFieldUriSerializer.GetInstance("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedFieldUriSerializer.Write(writer, ((ExtendedFieldUri)((object)value.Path)));
                }
                if (value.Path.GetType() == typeof(FieldUri)) {
                    this.fieldUriSerializer = FieldUriSerializer.GetInstance("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    fieldUriSerializer.Write(writer, ((FieldUri)((object)value.Path)));
                }
            }
            if (ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }
}
