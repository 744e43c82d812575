/*
 * Writes a SaveItemToFolder_SaveItemToFolder_Response_Wrapper as XML. After the optional outer
 * element and the shared extensible properties, it always writes the ResponseClass value. It then
 * writes an ItemIds container, sending each id to the serializer for its exact runtime type, and
 * finally SavedItemFolderId when present. Child serializers are fetched from their
 * CreateSerializer caches as each part is written.
 */
namespace Rebex.Exchange {
	using System.Xml;
	using System.Xml.Serialization;
	
	
	internal class SaveItemToFolder_SaveItemToFolder_Response_XmlSerializer : Rebex.Exchange.XmlSerializer<SaveItemToFolder_SaveItemToFolder_Response_Wrapper> {
		
		/// <summary>
		/// Fetched once in the constructor with a null name; it receives the whole wrapper.
		/// </summary>
		private TExtensibleProperties_XmlSerializer m_rTExtensibleProperties_0;
		
		/// <summary>
		/// The four id serializers stay null until an entry of their type is written, and are
		/// reassigned for each such entry.
		/// </summary>
		private RecurringMasterItemId_XmlSerializer m_rRecurringMasterItemId_0;
		
		private RecurringMasterItemIdRanges_XmlSerializer m_rRecurringMasterItemIdRanges_1;
		
		private ItemId_XmlSerializer m_rItemId_2;
		
		private OccurrenceItemId_XmlSerializer m_rOccurrenceItemId_3;
		
		private TargetFolderId_XmlSerializer m_rSavedItemFolderId_4;
		
		
		public SaveItemToFolder_SaveItemToFolder_Response_XmlSerializer(string qname, string ns) : 
				base(qname, ns) {
			this.m_rTExtensibleProperties_0 = TExtensibleProperties_XmlSerializer.CreateSerializer(null, ns);
		}
		
		
		public static SaveItemToFolder_SaveItemToFolder_Response_XmlSerializer CreateSerializer(string qname, string ns) {
			// For example, ns "N" with qname "SaveItemToFolder" gives the key
			// "N/SaveItemToFolder".
			SaveItemToFolder_SaveItemToFolder_Response_XmlSerializer serializer_instance = XmlSerializer.GetSerializer<SaveItemToFolder_SaveItemToFolder_Response_XmlSerializer>((ns + ("/" + qname)));
			if ((serializer_instance == null)) {
				serializer_instance = new SaveItemToFolder_SaveItemToFolder_Response_XmlSerializer(qname, ns);
				XmlSerializer.PutSerializer(serializer_instance);
			}
			return serializer_instance;
		}
		
		
		// Serialization method for serializing objects of type: SaveItemToFolder_SaveItemToFolder_Response_Wrapper
		public override void Serialize(System.Xml.XmlWriter xmlWriter, SaveItemToFolder_SaveItemToFolder_Response_Wrapper objectToSerialize) {
			// A null ElementName skips both the opening element and the closing one.
			if ((this.ElementName != null)) {
				xmlWriter.WriteStartElement(WriterHelper.FixPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			this.m_rTExtensibleProperties_0.Serialize(xmlWriter, objectToSerialize);
			// ResponseClass has no Specified or null check, so it is written on every call,
			// through the default converter, as an element named SaveItemToFolder in the messages
			// namespace.
			ValueWriter.Write(xmlWriter, objectToSerialize.ResponseClass, "SaveItemToFolder", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueConverters.DefaultConverter);
			if ((objectToSerialize.ItemIds != null)) {
				// Here ItemIds comes before SavedItemFolderId. The container uses prefix m and is
				// written even when the array is empty.
				xmlWriter.WriteStartElement("m", "ItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				ItemIdCollection_ItemId_IdCollection_Type[] tMP_arr2 = objectToSerialize.ItemIds;
				int tMP_cnt2 = tMP_arr2.Length;
				for (int tMP_idx2 = 0; (tMP_idx2 < tMP_cnt2); tMP_idx2++) {
					// Exact-type tests allow at most one match, so their order does not matter.
					// Entries of other types write nothing, and a null entry fails at GetType.
					if ((tMP_arr2[tMP_idx2].GetType() == typeof(RecurringMasterItemId_Wrapper))) {
						this.m_rRecurringMasterItemId_0 = RecurringMasterItemId_XmlSerializer.CreateSerializer("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.m_rRecurringMasterItemId_0.Serialize(xmlWriter, ((RecurringMasterItemId_Wrapper)(tMP_arr2[tMP_idx2])));
					}
					if ((tMP_arr2[tMP_idx2].GetType() == typeof(RecurringMasterItemIdRanges_Wrapper))) {
						this.m_rRecurringMasterItemIdRanges_1 = RecurringMasterItemIdRanges_XmlSerializer.CreateSerializer("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.m_rRecurringMasterItemIdRanges_1.Serialize(xmlWriter, ((RecurringMasterItemIdRanges_Wrapper)(tMP_arr2[tMP_idx2])));
					}
					if ((tMP_arr2[tMP_idx2].GetType() == typeof(ItemId_Wrapper))) {
						this.m_rItemId_2 = ItemId_XmlSerializer.CreateSerializer("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.m_rItemId_2.Serialize(xmlWriter, ((ItemId_Wrapper)(tMP_arr2[tMP_idx2])));
					}
					if ((tMP_arr2[tMP_idx2].GetType() == typeof(OccurrenceItemId_Wrapper))) {
						this.m_rOccurrenceItemId_3 = OccurrenceItemId_XmlSerializer.CreateSerializer("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.m_rOccurrenceItemId_3.Serialize(xmlWriter, ((OccurrenceItemId_Wrapper)(tMP_arr2[tMP_idx2])));
					}
				}
				xmlWriter.WriteEndElement();
			}
			// SavedItemFolderId is the last child, written in the messages namespace and only when
			// non-null.
			if ((objectToSerialize.SavedItemFolderId != null)) {
				this.m_rSavedItemFolderId_4 = TargetFolderId_XmlSerializer.CreateSerializer("SavedItemFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.m_rSavedItemFolderId_4.Serialize(xmlWriter, objectToSerialize.SavedItemFolderId);
			}
			if ((this.ElementName != null)) {
				xmlWriter.WriteEndElement();
			}
		}
	}
}
