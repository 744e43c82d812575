/*
 * Writes a FieldPathContainer as an optional wrapper element holding one path child, picked by the
 * path's exact runtime type. IndexedFieldPath becomes IndexedFieldURI, ExtendedFieldPath becomes
 * ExtendedFieldURI and FieldPath becomes FieldURI, each in the EWS types namespace and written by
 * its own cached serializer. PathSerializer instances are reused through SerializerCache under the
 * key namespace + "/" + element name.
 */
using System.Xml;

namespace Rebex.Ews.Serialization {
    internal class PathSerializer : ElementSerializer {
        private IndexedFieldPathSerializer indexedFieldSerializer;    // IndexedFieldURI
        private ExtendedFieldPathSerializer extendedFieldSerializer;    // ExtendedFieldURI
        private FieldPathSerializer fieldSerializer;    // FieldURI
        public static PathSerializer GetInstance(string elementName, string ns) {
            PathSerializer a = (PathSerializer)SerializerCache.Find<PathSerializer>(ns + "/" + elementName);
            if (a == null) {
                a = new PathSerializer(elementName, ns);
                SerializerCache.Add(a);
            }
            return a;
        }
        public PathSerializer(string elementName, string ns) : base(elementName, ns) {
        }
        public void Serialize(XmlWriter writer, FieldPathContainer value) {
            // With a null ElementName the child is written straight into the element already open
            // on the writer.
            if (this.ElementName != null) {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(this.Namespace), this.ElementName, this.Namespace);
            }
            // A null Path produces an empty wrapper element, or no output at all when ElementName
            // is also null.
            if (value.Path != null) {
                // This uses GetType() equality rather than is, so a subclass of any of these three
                // types matches no branch and no child is written.
                if (value.Path.GetType() == typeof(IndexedFieldPath)) {
                    // The child serializer is looked up on every call and stored in the field only
                    // for the Serialize call that follows.
                    this.indexedFieldSerializer = IndexedFieldPathSerializer.GetInstance(
                        "IndexedFieldURI",
                        "http://schemas.microsoft.com/exchange/services/2006/types"
                    );
                    this.indexedFieldSerializer.Serialize(writer, (IndexedFieldPath)(object)value.Path);
                }
                if (value.Path.GetType() == typeof(ExtendedFieldPath)) {
                    this.extendedFieldSerializer = ExtendedFieldPathSerializer.GetInstance(
                        "ExtendedFieldURI",
                        "http://schemas.microsoft.com/exchange/services/2006/types"
                    );
                    this.extendedFieldSerializer.Serialize(writer, (ExtendedFieldPath)(object)value.Path);
                }
                if (value.Path.GetType() == typeof(FieldPath)) {
                    this.fieldSerializer = FieldPathSerializer.GetInstance(
                        "FieldURI",
                        "http://schemas.microsoft.com/exchange/services/2006/types"
                    );
                    this.fieldSerializer.Serialize(writer, (FieldPath)(object)value.Path);
                }
            }
            if (this.ElementName != null) {
                writer.WriteEndElement();
            }
        }
    }
}
