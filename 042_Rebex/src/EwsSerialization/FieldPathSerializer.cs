/*
 * Writes a field path as XML: an optional wrapper element, then one child element chosen by the
 * exact runtime type of the path, written by a child serializer for IndexedFieldURI,
 * ExtendedFieldURI or FieldURI in the EWS types namespace. Instances come from Get, which looks in
 * SerializerCache under the key namespace + "/" + name and adds a new instance when Find returns
 * null.
 */
using System.Xml;

namespace EwsSerialization
{
    class FieldPathSerializer : ElementSerializer
    {
        /// <summary>
        /// These three fields hold the child serializer fetched on the latest Serialize call and
        /// are reassigned on each call that uses them.
        /// </summary>
        IndexedFieldUriSerializer indexedFieldUriSerializer;
        ExtendedFieldUriSerializer extendedFieldUriSerializer;
        FieldUriSerializer fieldUriSerializer;
        public FieldPathSerializer(string elementName, string elementNamespace) : base(elementName, elementNamespace) { }
        public static FieldPathSerializer Get(string elementName, string elementNamespace)
        {
            FieldPathSerializer serializer = (FieldPathSerializer)SerializerCache.Find<FieldPathSerializer>((elementNamespace + "/" + elementName));
            if ((serializer == null))
            {
                serializer = new FieldPathSerializer(elementName, elementNamespace);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }
        public void Serialize(System.Xml.XmlWriter writer, FieldPathValue value)
        {
            // With a null ElementName only the child element is written; the same check before
            // WriteEndElement keeps start and end balanced.
            if ((this.ElementName != null))
            {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(this.ElementNamespace), this.ElementName, this.ElementNamespace);
            }
            // A null Path writes just the wrapper, or nothing at all when ElementName is null.
            if ((value.Path != null))
            {
                // GetType is compared exactly, so a subclass of these three types matches no
                // branch and writes no child.
                if ((value.Path.GetType() == typeof(IndexedFieldUri)))
                {
                    this.indexedFieldUriSerializer = IndexedFieldUriSerializer.Get("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.indexedFieldUriSerializer.Serialize(writer, ((IndexedFieldUri)(value.Path)));
                }
                if ((value.Path.GetType() == typeof(ExtendedFieldUri)))
                {
                    this.extendedFieldUriSerializer = ExtendedFieldUriSerializer.Get("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.extendedFieldUriSerializer.Serialize(writer, ((ExtendedFieldUri)(value.Path)));
                }
                if ((value.Path.GetType() == typeof(FieldUri)))
                {
                    this.fieldUriSerializer = FieldUriSerializer.Get("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.fieldUriSerializer.Serialize(writer, ((FieldUri)(value.Path)));
                }
            }
            if ((this.ElementName != null))
            {
                writer.WriteEndElement();
            }
        }
    }
}
