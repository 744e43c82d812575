/*
 * Writes a sort entry to XML by handing its field to the serializer for that field's kind,
 * optionally inside a wrapper element. Each field serializer comes from a shared cache, and the
 * member fields only hold the one last used.
 */
using System.Xml;

namespace Rebex.Net
{
    internal class TmpSort_DTO : XML_DTO
    {
        private IndexedField_DTO indexedSerializer;
        private ExtendedField_DTO extendedSerializer;
        private FieldURI_DTO fieldSerializer;
        /// <summary>
        /// This uses the same cache pattern as the other serializers: a lookup under namespace +
        /// "/" + name, with a new instance built and registered on a miss.
        /// </summary>
        public static TmpSort_DTO Create(string name, string ns)
        {
            TmpSort_DTO serializer = CacheSerializer.Get<TmpSort_DTO>(ns + "/" + name);
            if (serializer == null)
            {
                serializer = new TmpSort_DTO(name, ns);
                CacheSerializer.Add(serializer);
            }
            return serializer;
        }
        public TmpSort_DTO(string name, string ns) : base(name, ns)
        {
        }
        public void serializeSortObject(XmlWriter xmlWriter, tmpSort value)
        {
            if (this.xmlns != null)
            {
                xmlWriter.WriteStartElement(TypeDescriptor.GetPrefix(this.xmlnsTypeModel), this.xmlns, this.xmlnsTypeModel);
            }
            // A null field, or one whose type is none of the three below, writes nothing here,
            // which leaves an empty wrapper when xmlns is set.
            if (value.field != null)
            {
                // This is an exact runtime-type comparison, so a subclass of these field types
                // matches none of the branches.
                if (value.field.GetType() == typeof(IndexedField))
                {
                    indexedSerializer = IndexedField_DTO.Create("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    indexedSerializer.serializeIndexedFieldObject(xmlWriter, (IndexedField)(object)value.field);
                }
                if (value.field.GetType() == typeof(ExtendedField))
                {
                    extendedSerializer = ExtendedField_DTO.Create("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedSerializer.serializeExtendedFieldObject(xmlWriter, (ExtendedField)(object)value.field);
                }
                if (value.field.GetType() == typeof(FieldURI))
                {
                    fieldSerializer = FieldURI_DTO.Create("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    fieldSerializer.serializeFieldObject(xmlWriter, (FieldURI)(object)value.field);
                }
            }
            // Closes the wrapper opened above, under the same condition.
            if (this.xmlns != null)
            {
                xmlWriter.WriteEndElement();
            }
        }
    }
}
