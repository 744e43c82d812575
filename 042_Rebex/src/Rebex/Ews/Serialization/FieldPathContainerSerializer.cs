/*
 * Writes a FieldPathContainer to XML, optionally wrapped in an element named by ElementName. The
 * Path value is written as an IndexedFieldURI, ExtendedFieldURI or FieldURI element in the EWS
 * types namespace. The element is chosen by the path's exact runtime type, and the matching child
 * serializer is fetched from the shared cache on each call.
 */
namespace Rebex.Ews.Serialization
{
    using Rebex.Ews.Model;using System.Xml;

    internal class FieldPathContainerSerializer : XmlSerializerBase
    {
        /// <summary>
        /// These fields are reassigned from GetInstance just before each use, so they only keep the
        /// last child serializer used and carry no state between calls.
        /// </summary>
        private IndexedFieldUriSerializer indexedFieldUriSerializer;
        private ExtendedFieldUriSerializer extendedFieldUriSerializer;
        private FieldUriSerializer fieldUriSerializer;
        public static FieldPathContainerSerializer GetInstance(string name, string ns)
        {
            FieldPathContainerSerializer serializer = SerializerCache.Get<FieldPathContainerSerializer>(ns + "/" + name);
            if (serializer == null)
            {
                serializer = new FieldPathContainerSerializer(name, ns);
                SerializerCache.Add(serializer);
            }

            return serializer;
        }

        public FieldPathContainerSerializer(string name, string ns)
            : base(name, ns)
        {
        }

        public void Serialize(XmlWriter writer, FieldPathContainer value)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), ElementName, Namespace);
            }

            // A null Path produces an empty wrapper element, or no output at all when ElementName
            // is null.
            if (value.Path != null)
            {
                // GetType() is compared for equality rather than tested with "is". A subclass of
                // these three types therefore matches none of the branches and writes nothing, and
                // at most one branch can run for a given Path.
                if (value.Path.GetType() == typeof(IndexedFieldUri))
                {
                    indexedFieldUriSerializer = IndexedFieldUriSerializer.GetInstance("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    indexedFieldUriSerializer.Serialize(writer, (IndexedFieldUri)(object)value.Path);
                }

                if (value.Path.GetType() == typeof(ExtendedFieldUri))
                {
                    extendedFieldUriSerializer = ExtendedFieldUriSerializer.GetInstance("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedFieldUriSerializer.Serialize(writer, (ExtendedFieldUri)(object)value.Path);
                }

                if (value.Path.GetType() == typeof(FieldUri))
                {
                    fieldUriSerializer = FieldUriSerializer.GetInstance("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    fieldUriSerializer.Serialize(writer, (FieldUri)(object)value.Path);
                }
            }

            // Each child element is written inside the wrapper, so the wrapper must close only
            // after it.
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
