/*
 * Writes an order-by definition to XML as an optional wrapping element holding one field-path
 * child. The child's element name and serializer are chosen by the exact runtime type of the path.
 * Serializers come from GetInstance, which returns the SerializerCache entry for the namespace and
 * element name, or creates and registers one on a miss.
 */
using Rebex.Ews.Serialization;

#pragma warning disable 1591 // eliminate warnings about missing documentation
namespace Rebex.Ews.Serialization
{
    internal class OrderByDefinitionSerializer : XmlSerializerBase
    {
        /// <summary>
        /// Set from GetInstance inside Serialize only when an IndexedFieldUri path is written, and
        /// not read elsewhere in this class.
        /// </summary>
        private IndexedFieldUriSerializer indexedFieldUriSerializer;
        
        /// <summary>
        /// Set the same way, only for ExtendedFieldUri paths.
        /// </summary>
        private ExtendedFieldUriSerializer extendedFieldUriSerializer;
        
        /// <summary>
        /// Set the same way, only for FieldUri paths.
        /// </summary>
        private FieldUriSerializer fieldUriSerializer;
        
        public static OrderByDefinitionSerializer GetInstance(string elementName, string namespaceUri)
        {
            // The cache key joins namespace and element name with a slash, e.g. namespace "ns" and
            // element "SortOrder" give "ns/SortOrder".
            OrderByDefinitionSerializer serializer  = SerializerCache.Get<OrderByDefinitionSerializer>(namespaceUri + "/" + elementName);
            if (serializer == null)
            {
                serializer = new OrderByDefinitionSerializer(elementName, namespaceUri);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        
        public OrderByDefinitionSerializer(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
        }

        public void Serialize(System.Xml.XmlWriter writer, OrderByDefinition value) {
            // With ElementName null no wrapper is written, so the path element goes straight into
            // whatever element the caller has open; the matching check at the end keeps start and
            // end balanced.
            if ((ElementName != null)) {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), ElementName, Namespace);
            }
            if ((value.Path != null)) {
                // These checks compare the exact runtime type rather than assignability, so a path
                // of a derived type matches no branch and writes nothing. A null Path likewise
                // leaves an empty wrapper.
                if ((value.Path.GetType() == typeof(IndexedFieldUri))) {
                    indexedFieldUriSerializer = IndexedFieldUriSerializer.GetInstance("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    indexedFieldUriSerializer.Serialize(writer, ((IndexedFieldUri)(value.Path)));
                }
                if ((value.Path.GetType() == typeof(ExtendedFieldUri))) {
                    extendedFieldUriSerializer = ExtendedFieldUriSerializer.GetInstance("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedFieldUriSerializer.Serialize(writer, ((ExtendedFieldUri)(value.Path)));
                }
                if ((value.Path.GetType() == typeof(FieldUri))) {
                    fieldUriSerializer = FieldUriSerializer.GetInstance("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    fieldUriSerializer.Serialize(writer, ((FieldUri)(value.Path)));
                }
            }
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
#pragma warning restore 1591
