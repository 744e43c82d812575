/*
 * Writes a field path as XML, wrapping it in this serializer's own element when one is named and
 * picking one of three child serializers by the exact runtime type of the path. Instances are
 * shared through SerializerCache under the key namespace URI plus "/" plus element name, so equal
 * name pairs reuse one object.
 */
namespace Rebex.Ews.Serialization {
    
    
    internal class FieldPathSerializer : ElementSerializer {
        
        private IndexedFieldUriSerializer indexedFieldUriSerializer;
        
        private ExtendedFieldUriSerializer extendedFieldUriSerializer;
        
        private FieldUriSerializer fieldUriSerializer;
        
        public static FieldPathSerializer GetInstance(string elementName, string namespaceUri) {
            // For namespace "urn:a" and element "Path", the key is "urn:a/Path"; when Find returns
            // null, a new serializer is built and added so later calls with the same pair get it
            // back.
            FieldPathSerializer serializer = SerializerCache.Find<FieldPathSerializer>(namespaceUri + "/" + elementName);
            if ((serializer == null)) {
                serializer = new FieldPathSerializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        
        public FieldPathSerializer(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
        }
        
        public void Write(System.Xml.XmlWriter writer, FieldPathData value) {
            // A null ElementName writes no wrapper, so the path child goes straight into the
            // caller's currently open element.
            if ((this.ElementName != null)) {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(this.Namespace), this.ElementName, this.Namespace);
            }
            if ((value.Path != null)) {
                // The test compares types exactly rather than using "is", so a subclass of any of
                // these three types matches no branch and nothing is written for it; a null Path
                // leaves only the wrapper, if any.
                if ((value.Path.GetType() == typeof(IndexedFieldUri))) {
                    // The child serializer is fetched on each write and stored in the field,
                    // replacing whatever an earlier call left there.
                    this.indexedFieldUriSerializer = IndexedFieldUriSerializer.GetInstance("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.indexedFieldUriSerializer.Write(writer, ((IndexedFieldUri)(value.Path)));
                }
                if ((value.Path.GetType() == typeof(ExtendedFieldUri))) {
                    this.extendedFieldUriSerializer = ExtendedFieldUriSerializer.GetInstance("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.extendedFieldUriSerializer.Write(writer, ((ExtendedFieldUri)(value.Path)));
                }
                if ((value.Path.GetType() == typeof(FieldUri))) {
                    this.fieldUriSerializer = FieldUriSerializer.GetInstance("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.fieldUriSerializer.Write(writer, ((FieldUri)(value.Path)));
                }
            }
            if ((this.ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
