/*
 * Writes a FieldPathContainer to XML, optionally inside a wrapper element. The concrete type of
 * its Path picks one of three cached serializers, which writes IndexedFieldURI, ExtendedFieldURI
 * or FieldURI in the types namespace. GetInstance works like the other serializers: it returns a
 * cached instance, or creates one and adds it to SerializerCache.
 */
namespace Rebex.Ews.Serialization
{
    using Rebex;
    using System.Xml;

    internal class FieldPathSerializer : ElementSerializer
    {
        /// <summary>
        /// These three fields are set on each Serialize call that reaches the matching branch, and
        /// hold the serializer that was fetched last.
        /// </summary>
        private IndexedFieldPathSerializer indexedFieldSerializer;
        private ExtendedFieldPathSerializer extendedFieldSerializer;
        private FieldPathUriSerializer fieldUriSerializer;

        public static FieldPathSerializer GetInstance(string name, string ns)
        {
            FieldPathSerializer a = SerializerCache.Get<FieldPathSerializer>(ns + "/" + name);
            if (a == null)
            {
                a = new FieldPathSerializer(name, ns);
                SerializerCache.Add(a);
            }
            return a;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public FieldPathSerializer(string name, string ns)
            : base(name, ns)
        {
        }

        public void Serialize(XmlWriter writer, FieldPathContainer value)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
            }

            // A null Path gives an empty wrapper element, or nothing at all when ElementName is
            // null.
            if (value.Path != null)
            {
                // The checks compare exact types, so a Path whose type derives from one of these
                // three matches none of them and writes no child. The three types are distinct, so
                // at most one branch runs.
                if (value.Path.GetType() == typeof(IndexedFieldPath))
                {
                    indexedFieldSerializer = IndexedFieldPathSerializer.GetInstance("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    indexedFieldSerializer.Serialize(writer, (IndexedFieldPath)value.Path);
                }
                if (value.Path.GetType() == typeof(ExtendedFieldPath))
                {
                    extendedFieldSerializer = ExtendedFieldPathSerializer.GetInstance("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedFieldSerializer.Serialize(writer, (ExtendedFieldPath)value.Path);
                }
                if (value.Path.GetType() == typeof(FieldPathUri))
                {
                    fieldUriSerializer = FieldPathUriSerializer.GetInstance("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    fieldUriSerializer.Serialize(writer, (FieldPathUri)value.Path);
                }
            }
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
