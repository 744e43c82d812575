/*
 * Writes a DeleteItem_DeleteItem_Response_Wrapper as XML. After the optional outer element and the
 * shared extensible properties, DeleteType is always written. Three optional values follow, each
 * gated by its Specified flag. Last comes an ItemIds container, where each entry is sent to the
 * serializer that matches its exact runtime type. CreateSerializer reuses an instance cached under
 * ns + "/" + qname.
 */
namespace Rebex.Exchange {
	using System.Xml;
	using System.Xml.Serialization;
	
	
	internal class DeleteItem_DeleteItem_Response_XmlSerializer : Rebex.Exchange.XmlSerializer<DeleteItem_DeleteItem_Response_Wrapper> {
		
		/// <summary>
		/// Fetched once in the constructor with a null name; it receives the whole wrapper.
		/// </summary>
		private TExtensibleProperties_XmlSerializer m_rTExtensibleProperties_0;
		
		/// <summary>
		/// The four id serializers start null and are reassigned whenever an ItemIds entry of their
		/// type is written.
		/// </summary>
		private OccurrenceItemId_XmlSerializer m_rOccurrenceItemId_0;
		
		private ItemId_XmlSerializer m_rItemId_1;
		
		private RecurringMasterItemId_XmlSerializer m_rRecurringMasterItemId_2;
		
		private RecurringMasterItemIdRanges_XmlSerializer m_rRecurringMasterItemIdRanges_3;
		
		
		public DeleteItem_DeleteItem_Response_XmlSerializer(string qname, string ns) : 
				base(qname, ns) {
			this.m_rTExtensibleProperties_0 = TExtensibleProperties_XmlSerializer.CreateSerializer(null, ns);
		}
		
		
		public static DeleteItem_DeleteItem_Response_XmlSerializer CreateSerializer(string qname, string ns) {
			// For example, ns "N" with qname "DeleteItem" gives the key "N/DeleteItem".
			DeleteItem_DeleteItem_Response_XmlSerializer serializer_instance = XmlSerializer.GetSerializer<DeleteItem_DeleteItem_Response_XmlSerializer>((ns + ("/" + qname)));
			if ((serializer_instance == null)) {
				serializer_instance = new DeleteItem_DeleteItem_Response_XmlSerializer(qname, ns);
				XmlSerializer.PutSerializer(serializer_instance);
			}
			return serializer_instance;
		}
		
		
		// Serialization method for serializing objects of type: DeleteItem_DeleteItem_Response_Wrapper
		public override void Serialize(System.Xml.XmlWriter xmlWriter, DeleteItem_DeleteItem_Response_Wrapper objectToSerialize) {
			// A null ElementName means neither this start element nor the end element at the
			// bottom is written.
			if ((this.ElementName != null)) {
				xmlWriter.WriteStartElement(WriterHelper.FixPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			this.m_rTExtensibleProperties_0.Serialize(xmlWriter, objectToSerialize);
			// DeleteType has no Specified check, so it is written on every call, including when it
			// holds its default value.
			ValueWriter.Write(xmlWriter, objectToSerialize.DeleteType, "DeleteType", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueConverters.DefaultConverter);
			// SendMeetingCancellations, AffectedTaskOccurrences and SuppressReadReceipts appear
			// only when their flags are true, and always in that order.
			if ((objectToSerialize.SendMeetingCancellationsSpecified == true)) {
				ValueWriter.Write(xmlWriter, objectToSerialize.SendMeetingCancellations, "SendMeetingCancellations", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueConverters.DefaultConverter);
			}
			if ((objectToSerialize.AffectedTaskOccurrencesSpecified == true)) {
				ValueWriter.Write(xmlWriter, objectToSerialize.AffectedTaskOccurrences, "AffectedTaskOccurrences", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueConverters.DefaultConverter);
			}
			if ((objectToSerialize.SuppressReadReceiptsSpecified == true)) {
				ValueWriter.Write(xmlWriter, objectToSerialize.SuppressReadReceipts, "SuppressReadReceipts", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueConverters.DefaultConverter);
			}
			if ((objectToSerialize.ItemIds != null)) {
				// The container uses prefix m and is written even when the array is empty.
				xmlWriter.WriteStartElement("m", "ItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				ItemIdCollection_ItemId_IdCollection_Type[] tMP_arr5 = objectToSerialize.ItemIds;
				int tMP_cnt5 = tMP_arr5.Length;
				for (int tMP_idx5 = 0; (tMP_idx5 < tMP_cnt5); tMP_idx5++) {
					// The checks compare exact types, so at most one matches and their order does
					// not matter. Entries of other types write nothing, and a null entry fails at
					// GetType.
					if ((tMP_arr5[tMP_idx5].GetType() == typeof(OccurrenceItemId_Wrapper))) {
						this.m_rOccurrenceItemId_0 = OccurrenceItemId_XmlSerializer.CreateSerializer("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.m_rOccurrenceItemId_0.Serialize(xmlWriter, ((OccurrenceItemId_Wrapper)(tMP_arr5[tMP_idx5])));
					}
					if ((tMP_arr5[tMP_idx5].GetType() == typeof(ItemId_Wrapper))) {
						this.m_rItemId_1 = ItemId_XmlSerializer.CreateSerializer("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.m_rItemId_1.Serialize(xmlWriter, ((ItemId_Wrapper)(tMP_arr5[tMP_idx5])));
					}
					if ((tMP_arr5[tMP_idx5].GetType() == typeof(RecurringMasterItemId_Wrapper))) {
						this.m_rRecurringMasterItemId_2 = RecurringMasterItemId_XmlSerializer.CreateSerializer("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.m_rRecurringMasterItemId_2.Serialize(xmlWriter, ((RecurringMasterItemId_Wrapper)(tMP_arr5[tMP_idx5])));
					}
					if ((tMP_arr5[tMP_idx5].GetType() == typeof(RecurringMasterItemIdRanges_Wrapper))) {
						this.m_rRecurringMasterItemIdRanges_3 = RecurringMasterItemIdRanges_XmlSerializer.CreateSerializer("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.m_rRecurringMasterItemIdRanges_3.Serialize(xmlWriter, ((RecurringMasterItemIdRanges_Wrapper)(tMP_arr5[tMP_idx5])));
					}
				}
				// Ends ItemIds before the optional outer element is closed.
				xmlWriter.WriteEndElement();
			}
			if ((this.ElementName != null)) {
				xmlWriter.WriteEndElement();
			}
		}
	}
}
