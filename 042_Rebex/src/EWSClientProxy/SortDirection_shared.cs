/*
 * Writes the sort target of an IndexedPropertyDefinition as EWS XML: an optional wrapper element,
 * then the property's field URI. The field URI is written by the cached serializer chosen from the
 * property's exact runtime type. Instance hands out one serializer per namespace and key, using
 * the same cache pattern as the other shared serializers.
 */
using System.Xml;


#nullable disable
namespace EWSClientProxy
{
    internal class SortDirection_shared : XmlSerializableBase
    {
        /// <summary>
        /// These three fields are reassigned from the cache just before each use, so no value
        /// carries meaning between calls.
        /// </summary>
        private IndexedFieldURI_shared _IndexedFieldURI;
        private ExtendedFieldURI_shared _ExtendedFieldURI;
        private FieldURI_shared _FieldURI;

        public static SortDirection_shared Instance(string key, string ews_ns)
        {
            // The lookup key is ews_ns + "/" + key; on a miss, a new instance is created and added
            // to the cache.
            SortDirection_shared sourceSortDirectionShared = Caching_shared.Get<SortDirection_shared>(ews_ns + "/" + key);
            if (sourceSortDirectionShared == null)
            {
                sourceSortDirectionShared = new SortDirection_shared(key, ews_ns);
                Caching_shared.Add((object)sourceSortDirectionShared);
            }
            return sourceSortDirectionShared;
        }

       
        public SortDirection_shared(string typeName, string defaultNamespace) : base(typeName, defaultNamespace)
        {
        }

        public void WriteSortDirectionType(XmlWriter writer, IndexedPropertyDefinition obj)
        {
            if (_qname != null)
            {
                writer.WriteStartElement(XmlTools.TrimPrefix(_elementName), _qname, _elementName);
            }
           
            // With a null Property, only the wrapper element, if any, is written, and it is left
            // empty.
            if (obj.Property != null)
            {
                // The checks compare exact types with GetType(), so a subclass of any of these
                // three types matches no branch and writes nothing.
                if (obj.Property.GetType() == typeof(IndexedFieldURI))
                {
                    _IndexedFieldURI = IndexedFieldURI_shared.Instance("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _IndexedFieldURI.WriteIndexedFieldURIType(writer, (IndexedFieldURI)obj.Property);
                }
                if (obj.Property.GetType() == typeof(ExtendedFieldURI))
                {
                    _ExtendedFieldURI = ExtendedFieldURI_shared.Instance("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _ExtendedFieldURI.WriteExtendedFieldURIType(writer, (ExtendedFieldURI)obj.Property);
                }
                // PropertyDefinition is written as a plain FieldURI, but only when the runtime
                // type is exactly PropertyDefinition.
                if (obj.Property.GetType() == typeof(PropertyDefinition))
                {
                    _FieldURI = FieldURI_shared.Instance("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    _FieldURI.WriteFieldURIType(writer, (PropertyDefinition)obj.Property);
                }
            }
            // This return mirrors the start-element condition, so WriteEndElement runs only when a
            // wrapper element was actually opened.
            if (_qname == null)
            {
                return;
            }
            writer.WriteEndElement();
        }

       
    }
}
