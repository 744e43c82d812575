/*
 * Writes a FieldPathContainer by choosing a child serializer from the exact runtime type of its
 * Path, producing an IndexedFieldURI, ExtendedFieldURI or FieldURI element in the Exchange types
 * namespace. The output is wrapped in this serializer's own element when ElementName is set. Child
 * serializers come from the shared cache on each write and are kept in the fields below.
 */
using System.Xml;
using System.Xml.Serialization;

#pragma warning disable 1591

namespace egnmi {
    internal class FieldPathContainerSerializer : SerializerBase {
        
        /// <summary>
        /// Set only inside Write; each holds the serializer most recently fetched for its path
        /// kind.
        /// </summary>
        private IndexedFieldPathSerializer indexedFieldSerializer;

        private ExtendedFieldPathSerializer extendedFieldSerializer;

        private FieldPathSerializer fieldSerializer;

        public static FieldPathContainerSerializer GetInstance(string p0, string p1)
        {
            FieldPathContainerSerializer instance = SerializerCache.Get<FieldPathContainerSerializer>(p1+"/"+p0);
            if (instance == null)
            {
                instance = new FieldPathContainerSerializer(p0,p1);
                SerializerCache.Add(instance);
            }
            return instance;
        }
        
        public FieldPathContainerSerializer(string p0, string p1) : base(p0, p1)
        {
        }
        
		public void Write(System.Xml.XmlWriter writer, FieldPathContainer value)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaceHelper.GetPrefix(this.Namespace), this.ElementName, this.Namespace);
			}
			// A null Path yields just the wrapper element, or nothing at all when ElementName is
			// null.
			if (value.Path != null)
			{
				// The comparison is on the exact type, so a subclass of any of these path types
				// matches no branch and writes no child element.
				if (value.Path.GetType() == typeof(PathToIndexedFieldType))
				{
					// The cached instance is looked up again on every call, so the field is always
					// replaced before it is used.
					this.indexedFieldSerializer = IndexedFieldPathSerializer.GetInstance("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldSerializer.Write(writer, (PathToIndexedFieldType)(object)value.Path);
				}
				if (value.Path.GetType() == typeof(PathToExtendedFieldType))
				{
					this.extendedFieldSerializer = ExtendedFieldPathSerializer.GetInstance("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldSerializer.Write(writer, (PathToExtendedFieldType)(object)value.Path);
				}
				if (value.Path.GetType() == typeof(PathToUnindexedFieldType))
				{
					this.fieldSerializer = FieldPathSerializer.GetInstance("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldSerializer.Write(writer, (PathToUnindexedFieldType)(object)value.Path);
				}
			}
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
    }
}

#pragma warning restore 1591
