/*
 * Writes a sort path, optionally inside an element named by ElementName, by picking one of three
 * field-path serializers from the runtime type of Path. That serializer then writes the path as
 * IndexedFieldURI, ExtendedFieldURI or FieldURI. Instances come from SerializerCache, and each
 * call fetches its inner serializer again.
 */
using System.Xml;

namespace Rebex.Ews.Types
{
    internal class SortPathSerializer : SerializerBase
    {
        /// <summary>
        /// Each field holds the inner serializer fetched by the latest Serialize call whose path
        /// type matched; it is only read within that call.
        /// </summary>
        private IndexedFieldPathSerializer indexedFieldSerializer;
        private ExtendedFieldPathSerializer extendedFieldSerializer;
        private FieldPathSerializer fieldSerializer;

        public static SortPathSerializer GetInstance(string version, string serverVersion)
        {
            // The key is serverVersion + "/" + version, the same scheme as in SortOrderSerializer.
            SortPathSerializer serializer = SerializerCache.Get<SortPathSerializer>(serverVersion + "/" + version);
            if (serializer == null)
            {
                serializer = new SortPathSerializer(version, serverVersion);
                SerializerCache.Add(serializer);
            }
            return serializer;
        }

        public SortPathSerializer(string version, string serverVersion) : base(version, serverVersion)
        {
        }

        public void Serialize(XmlWriter xmlWriter, SortPathData param)
        {
            if (ElementName != null)
            {
                xmlWriter.WriteStartElement(NamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
            }
            // A null Path leaves the wrapper element empty, or writes nothing at all when
            // ElementName is null.
            if (param.Path != null)
            {
                // This is an exact type comparison, so a subclass of any of the three path types
                // matches no branch and writes nothing.
                if (param.Path.GetType() == typeof(IndexedFieldPath))
                {
                    indexedFieldSerializer = IndexedFieldPathSerializer.GetInstance("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    indexedFieldSerializer.Serialize(xmlWriter, (IndexedFieldPath)param.Path);
                }
                if (param.Path.GetType() == typeof(ExtendedFieldPath))
                {
                    extendedFieldSerializer = ExtendedFieldPathSerializer.GetInstance("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedFieldSerializer.Serialize(xmlWriter, (ExtendedFieldPath)param.Path);
                }
                if (param.Path.GetType() == typeof(FieldPath))
                {
                    fieldSerializer = FieldPathSerializer.GetInstance("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    fieldSerializer.Serialize(xmlWriter, (FieldPath)param.Path);
                }
            }
            if (ElementName != null)
            {
                xmlWriter.WriteEndElement();
            }
        }
    }
}
