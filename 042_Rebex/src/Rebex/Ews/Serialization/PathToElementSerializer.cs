/*
 * Writes a field path to EWS XML. A serializer cached per element name and namespace can open a
 * wrapper element. It then passes the container's Item to the child serializer that matches Item's
 * exact runtime type. That child writes an IndexedFieldURI, ExtendedFieldURI or FieldURI element
 * in the Exchange types namespace, and each child serializer is fetched through its own
 * GetInstance cache.
 */
namespace Rebex.Ews.Serialization
{
    internal class PathToElementSerializer : XmlElementSerializer
    {
        /// <summary>
        /// Holds the child serializer from the latest call; each call fetches it again from the
        /// cache before using it.
        /// </summary>
        private IndexedFieldUriSerializer indexedFieldUriSerializer;

        private ExtendedFieldUriSerializer extendedFieldUriSerializer;

        private FieldUriSerializer fieldUriSerializer;

        public static PathToElementSerializer GetInstance(string p0, string p1)
        {
            PathToElementSerializer @as = SerializerCache.Get<PathToElementSerializer>(p1 + "/" + p0);

            if (@as == null)
            {
                @as = new PathToElementSerializer(p0, p1);
                SerializerCache.Add(@as);
            }

            return @as;
        }

        public PathToElementSerializer(string p0, string p1)
            : base(p0, p1)
        {
        }

        public void Serialize(System.Xml.XmlWriter p0, PathToElementContainer p1)
        {
            if (ElementName != null)
            {
                p0.WriteStartElement(NamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
            }

            // A null Item writes only the wrapper element, or nothing at all when ElementName is
            // null.
            if (p1.Item != null)
            {
                // The types are compared exactly, so an instance of a subclass of these types
                // matches no branch and writes no child element.
                if (p1.Item.GetType() == typeof(PathToIndexedFieldType))
                {
                    indexedFieldUriSerializer = IndexedFieldUriSerializer.GetInstance("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    indexedFieldUriSerializer.Serialize(p0, (PathToIndexedFieldType)p1.Item);
                }

                if (p1.Item.GetType() == typeof(PathToExtendedFieldType))
                {
                    extendedFieldUriSerializer = ExtendedFieldUriSerializer.GetInstance("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedFieldUriSerializer.Serialize(p0, (PathToExtendedFieldType)p1.Item);
                }

                if (p1.Item.GetType() == typeof(PathToUnindexedFieldType))
                {
                    fieldUriSerializer = FieldUriSerializer.GetInstance("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    fieldUriSerializer.Serialize(p0, (PathToUnindexedFieldType)p1.Item);
                }
            }

            if (ElementName != null)
            {
                p0.WriteEndElement();
            }
        }
    }
}
