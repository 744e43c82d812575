/*
 * Writes a GetItem_GetItem_Request_Wrapper as XML. It writes the optional outer element, the
 * shared extensible properties, ItemShape when present, and then an ItemIds container. Each id in
 * the container is sent to the serializer matching its exact runtime type. CreateSerializer reuses
 * an instance cached under ns + "/" + qname.
 */
namespace Rebex.Exchange {
	using System.Xml;
	using System.Xml.Serialization;
	
	
	internal class GetItem_GetItem_Request_XmlSerializer : Rebex.Exchange.XmlSerializer<GetItem_GetItem_Request_Wrapper> {
		
		/// <summary>
		/// Fetched once in the constructor with a null name; it receives the whole wrapper.
		/// </summary>
		private TExtensibleProperties_XmlSerializer m_rTExtensibleProperties_0;
		
		/// <summary>
		/// Reassigned each time a non-null ItemShape is written.
		/// </summary>
		private ItemShape_XmlSerializer m_rItemShape_1;
		
		private OccurrenceItemId_XmlSerializer m_rOccurrenceItemId_2;
		
		private RecurringMasterItemId_XmlSerializer m_rRecurringMasterItemId_3;
		
		private RecurringMasterItemIdRanges_XmlSerializer m_rRecurringMasterItemIdRanges_4;
		
		private ItemId_XmlSerializer m_rItemId_5;
		
		
		public GetItem_GetItem_Request_XmlSerializer(string qname, string ns) : 
				base(qname, ns) {
			this.m_rTExtensibleProperties_0 = TExtensibleProperties_XmlSerializer.CreateSerializer(null, ns);
		}
		
		
		public static GetItem_GetItem_Request_XmlSerializer CreateSerializer(string qname, string ns) {
			// For example, ns "N" with qname "GetItem" gives the key "N/GetItem".
			GetItem_GetItem_Request_XmlSerializer serializer_instance = XmlSerializer.GetSerializer<GetItem_GetItem_Request_XmlSerializer>((ns + ("/" + qname)));
			if ((serializer_instance == null)) {
				serializer_instance = new GetItem_GetItem_Request_XmlSerializer(qname, ns);
				XmlSerializer.PutSerializer(serializer_instance);
			}
			return serializer_instance;
		}
		
		
		// Serialization method for serializing objects of type: GetItem_GetItem_Request_Wrapper
		public override void Serialize(System.Xml.XmlWriter xmlWriter, GetItem_GetItem_Request_Wrapper objectToSerialize) {
			// With a null ElementName no outer element is written, at the start or at the end.
			if ((this.ElementName != null)) {
				xmlWriter.WriteStartElement(WriterHelper.FixPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			this.m_rTExtensibleProperties_0.Serialize(xmlWriter, objectToSerialize);
			// ItemShape comes before ItemIds in the output and is omitted when null.
			if ((objectToSerialize.ItemShape != null)) {
				this.m_rItemShape_1 = ItemShape_XmlSerializer.CreateSerializer("ItemShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.m_rItemShape_1.Serialize(xmlWriter, objectToSerialize.ItemShape);
			}
			if ((objectToSerialize.ItemIds != null)) {
				// The container uses prefix m and appears even when the array is empty.
				xmlWriter.WriteStartElement("m", "ItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				ItemIdCollection_ItemId_IdCollection_Type[] tMP_arr9 = objectToSerialize.ItemIds;
				int tMP_cnt9 = tMP_arr9.Length;
				for (int tMP_idx9 = 0; (tMP_idx9 < tMP_cnt9); tMP_idx9++) {
					// The four tests compare exact types, so their order does not affect output.
					// Entries of other types write nothing, and a null entry fails at GetType.
					if ((tMP_arr9[tMP_idx9].GetType() == typeof(OccurrenceItemId_Wrapper))) {
						this.m_rOccurrenceItemId_2 = OccurrenceItemId_XmlSerializer.CreateSerializer("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.m_rOccurrenceItemId_2.Serialize(xmlWriter, ((OccurrenceItemId_Wrapper)(tMP_arr9[tMP_idx9])));
					}
					if ((tMP_arr9[tMP_idx9].GetType() == typeof(RecurringMasterItemId_Wrapper))) {
						this.m_rRecurringMasterItemId_3 = RecurringMasterItemId_XmlSerializer.CreateSerializer("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.m_rRecurringMasterItemId_3.Serialize(xmlWriter, ((RecurringMasterItemId_Wrapper)(tMP_arr9[tMP_idx9])));
					}
					if ((tMP_arr9[tMP_idx9].GetType() == typeof(RecurringMasterItemIdRanges_Wrapper))) {
						this.m_rRecurringMasterItemIdRanges_4 = RecurringMasterItemIdRanges_XmlSerializer.CreateSerializer("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.m_rRecurringMasterItemIdRanges_4.Serialize(xmlWriter, ((RecurringMasterItemIdRanges_Wrapper)(tMP_arr9[tMP_idx9])));
					}
					if ((tMP_arr9[tMP_idx9].GetType() == typeof(ItemId_Wrapper))) {
						this.m_rItemId_5 = ItemId_XmlSerializer.CreateSerializer("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.m_rItemId_5.Serialize(xmlWriter, ((ItemId_Wrapper)(tMP_arr9[tMP_idx9])));
					}
				}
				// Ends ItemIds before the optional outer element.
				xmlWriter.WriteEndElement();
			}
			if ((this.ElementName != null)) {
				xmlWriter.WriteEndElement();
			}
		}
	}
}
