/*
 * Writes a CopyItem_CopyItem_Response_Wrapper as XML. The order is: optional outer element, shared
 * extensible properties, optional ToFolderId, an ItemIds container holding one child per id, and
 * finally ReturnNewItemIds when it is flagged as specified. CreateSerializer reuses an instance
 * cached under ns + "/" + qname. The CreateItem and MoveItem response serializers fetch this class
 * with a null name and hand their own wrappers to it, so changes here also change their output.
 */
namespace Rebex.Exchange {
	using System.Xml;
	using System.Xml.Serialization;
	
	
	internal class CopyItem_CopyItem_Response_XmlSerializer : Rebex.Exchange.XmlSerializer<CopyItem_CopyItem_Response_Wrapper> {
		
		/// <summary>
		/// Fetched once in the constructor with a null name; it receives the whole wrapper on every
		/// call.
		/// </summary>
		private TExtensibleProperties_XmlSerializer m_rTExtensibleProperties_0;
		
		/// <summary>
		/// Reassigned each time a non-null ToFolderId is written; before that it stays null.
		/// </summary>
		private TargetFolderId_XmlSerializer m_rToFolderId_0;
		
		private OccurrenceItemId_XmlSerializer m_rOccurrenceItemId_1;
		
		private RecurringMasterItemId_XmlSerializer m_rRecurringMasterItemId_2;
		
		private ItemId_XmlSerializer m_rItemId_3;
		
		private RecurringMasterItemIdRanges_XmlSerializer m_rRecurringMasterItemIdRanges_4;
		
		
		public CopyItem_CopyItem_Response_XmlSerializer(string qname, string ns) : 
				base(qname, ns) {
			this.m_rTExtensibleProperties_0 = TExtensibleProperties_XmlSerializer.CreateSerializer(null, ns);
		}
		
		
		public static CopyItem_CopyItem_Response_XmlSerializer CreateSerializer(string qname, string ns) {
			// For example, ns "N" with qname "CopyItem" is looked up as "N/CopyItem". The null
			// qname used by the CreateItem and MoveItem serializers gives "N/".
			CopyItem_CopyItem_Response_XmlSerializer serializer_instance = XmlSerializer.GetSerializer<CopyItem_CopyItem_Response_XmlSerializer>((ns + ("/" + qname)));
			if ((serializer_instance == null)) {
				// A miss builds a new instance and registers it through PutSerializer.
				serializer_instance = new CopyItem_CopyItem_Response_XmlSerializer(qname, ns);
				XmlSerializer.PutSerializer(serializer_instance);
			}
			return serializer_instance;
		}
		
		
		// Serialization method for serializing objects of type: CopyItem_CopyItem_Response_Wrapper
		public override void Serialize(System.Xml.XmlWriter xmlWriter, CopyItem_CopyItem_Response_Wrapper objectToSerialize) {
			// A null ElementName skips both the start element here and the end element at the
			// bottom.
			if ((this.ElementName != null)) {
				xmlWriter.WriteStartElement(WriterHelper.FixPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			// The base properties are written before every field specific to this type.
			this.m_rTExtensibleProperties_0.Serialize(xmlWriter, objectToSerialize);
			if ((objectToSerialize.ToFolderId != null)) {
				// ToFolderId is written in the messages namespace and is skipped when null.
				this.m_rToFolderId_0 = TargetFolderId_XmlSerializer.CreateSerializer("ToFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.m_rToFolderId_0.Serialize(xmlWriter, objectToSerialize.ToFolderId);
			}
			if ((objectToSerialize.ItemIds != null)) {
				// The ItemIds container uses prefix m. An empty array still yields an empty
				// ItemIds element.
				xmlWriter.WriteStartElement("m", "ItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				ItemIdCollection_ItemId_IdCollection_Type[] tMP_arr4 = objectToSerialize.ItemIds;
				int tMP_cnt4 = tMP_arr4.Length;
				for (int tMP_idx4 = 0; (tMP_idx4 < tMP_cnt4); tMP_idx4++) {
					// At most one of the four exact-type tests can be true for an entry, so the
					// order of the checks does not change the output. Entries of any other type
					// write nothing, and a null entry fails at GetType.
					if ((tMP_arr4[tMP_idx4].GetType() == typeof(OccurrenceItemId_Wrapper))) {
						this.m_rOccurrenceItemId_1 = OccurrenceItemId_XmlSerializer.CreateSerializer("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.m_rOccurrenceItemId_1.Serialize(xmlWriter, ((OccurrenceItemId_Wrapper)(tMP_arr4[tMP_idx4])));
					}
					if ((tMP_arr4[tMP_idx4].GetType() == typeof(RecurringMasterItemId_Wrapper))) {
						this.m_rRecurringMasterItemId_2 = RecurringMasterItemId_XmlSerializer.CreateSerializer("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.m_rRecurringMasterItemId_2.Serialize(xmlWriter, ((RecurringMasterItemId_Wrapper)(tMP_arr4[tMP_idx4])));
					}
					if ((tMP_arr4[tMP_idx4].GetType() == typeof(ItemId_Wrapper))) {
						this.m_rItemId_3 = ItemId_XmlSerializer.CreateSerializer("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.m_rItemId_3.Serialize(xmlWriter, ((ItemId_Wrapper)(tMP_arr4[tMP_idx4])));
					}
					if ((tMP_arr4[tMP_idx4].GetType() == typeof(RecurringMasterItemIdRanges_Wrapper))) {
						this.m_rRecurringMasterItemIdRanges_4 = RecurringMasterItemIdRanges_XmlSerializer.CreateSerializer("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.m_rRecurringMasterItemIdRanges_4.Serialize(xmlWriter, ((RecurringMasterItemIdRanges_Wrapper)(tMP_arr4[tMP_idx4])));
					}
				}
				xmlWriter.WriteEndElement();
			}
			// ReturnNewItemIds is written after ItemIds, and only when its Specified flag is true.
			// It goes through the Boolean converter; when the flag is false the element is left
			// out whatever the value.
			if ((objectToSerialize.ReturnNewItemIdsSpecified == true)) {
				ValueWriter.Write(xmlWriter, objectToSerialize.ReturnNewItemIds, "ReturnNewItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueConverters.BooleanConverter);
			}
			// Closes the outer element only if one was opened above.
			if ((this.ElementName != null)) {
				xmlWriter.WriteEndElement();
			}
		}
	}
}
