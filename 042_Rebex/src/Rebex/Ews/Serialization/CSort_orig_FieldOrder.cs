/*
 * Writes a sort field order element whose single child is a field path of one of three kinds,
 * choosing the child serializer from the runtime type of ser.Item. Create caches instances by
 * namespace and name, so one instance may serve many Write calls.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Rebex;
using Rebex.Mail;
using Rebex.Net;


namespace Rebex.Ews.Serialization {
	#pragma warning disable 1591	// silence "XML comment not found"

	internal class CSort_orig_FieldOrder : CElementSerializer {

		/// <summary>
		/// Each field holds the serializer last fetched for its kind; Write reassigns it on every
		/// call and does not read a previous value.
		/// </summary>
		private CPathToIndexedFieldType indexedFieldSerializer;
		private CPathToExtendedFieldType extendedFieldSerializer;
		private CPathToUnindexedFieldType unindexedFieldSerializer;

		public static CSort_orig_FieldOrder Create(string element_name, string element_ns) {
			CSort_orig_FieldOrder obj = CElementSerializerCache.GetCache<CSort_orig_FieldOrder>(element_ns + "/" + element_name);
			if (obj == null) {
				obj = new CSort_orig_FieldOrder(element_name, element_ns);
				CElementSerializerCache.SetCache(obj);
			}
			return obj;
		}

		public CSort_orig_FieldOrder(string _element_name_, string _element_ns_) 
				: base(_element_name_, _element_ns_) {
		}

		public void Write(System.Xml.XmlWriter w, CSort_orig_FieldOrder_FieldOrder ser) {
			if (ElementName != null) w.WriteStartElement(CDataTypes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
			if (ser.Item != null) {
				// The match is on the exact type, so a subclass of one of these data types matches
				// no branch, and an Item of any other type produces only the wrapper element, or
				// nothing when there is no wrapper.
				if (ser.Item.GetType() == typeof(CPathToIndexedFieldType_Data))
				{
					indexedFieldSerializer = CPathToIndexedFieldType.Create("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldSerializer.Write(w, (CPathToIndexedFieldType_Data)(object)ser.Item);
				}
				if (ser.Item.GetType() == typeof(CPathToExtendedFieldType_Data))
				{
					extendedFieldSerializer = CPathToExtendedFieldType.Create("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldSerializer.Write(w, (CPathToExtendedFieldType_Data)(object)ser.Item);
				}
				if (ser.Item.GetType() == typeof(CPathToUnindexedFieldType_Data))
				{
					unindexedFieldSerializer = CPathToUnindexedFieldType.Create("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					unindexedFieldSerializer.Write(w, (CPathToUnindexedFieldType_Data)(object)ser.Item);
				}
			}
			if (ElementName != null) w.WriteEndElement();
		}
	}
}
