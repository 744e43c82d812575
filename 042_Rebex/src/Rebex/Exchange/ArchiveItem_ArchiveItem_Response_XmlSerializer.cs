/*
 * Writes an ArchiveItem_ArchiveItem_Response_Wrapper as XML through an XmlWriter. Serialize opens
 * the element given at construction and first writes the shared extensible properties with a
 * serializer built once in the constructor. It then writes ArchiveSourceFolderId and the ItemIds
 * list, choosing a child serializer for each list entry by its exact runtime type.
 * CreateSerializer hands out instances, reusing one found under ns + "/" + qname before it builds
 * a new one. Child serializers are fetched again on every write, so their fields only keep the
 * last instance returned.
 */
namespace Rebex.Exchange {
	using System.Xml;
	using System.Xml.Serialization;
	
	
	internal class ArchiveItem_ArchiveItem_Response_XmlSerializer : Rebex.Exchange.XmlSerializer<ArchiveItem_ArchiveItem_Response_Wrapper> {
		
		/// <summary>
		/// Fetched once in the constructor with a null name and this serializer's namespace; every
		/// Serialize call passes it the whole wrapper.
		/// </summary>
		private TExtensibleProperties_XmlSerializer m_rTExtensibleProperties_0;
		
		/// <summary>
		/// Null until a non-null ArchiveSourceFolderId is written, then reassigned from
		/// TargetFolderId_XmlSerializer.CreateSerializer on each such write.
		/// </summary>
		private TargetFolderId_XmlSerializer m_rArchiveSourceFolderId_0;
		
		private ItemId_XmlSerializer m_rItemId_1;
		
		private OccurrenceItemId_XmlSerializer m_rOccurrenceItemId_2;
		
		private RecurringMasterItemId_XmlSerializer m_rRecurringMasterItemId_3;
		
		private RecurringMasterItemIdRanges_XmlSerializer m_rRecurringMasterItemIdRanges_4;
		
		
		public ArchiveItem_ArchiveItem_Response_XmlSerializer(string qname, string ns) : 
				base(qname, ns) {
			this.m_rTExtensibleProperties_0 = TExtensibleProperties_XmlSerializer.CreateSerializer(null, ns);
		}
		
		
		public static ArchiveItem_ArchiveItem_Response_XmlSerializer CreateSerializer(string qname, string ns) {
			// The lookup key joins namespace and name with a slash: ns "N" with qname
			// "ArchiveItem" gives "N/ArchiveItem", and a null qname gives "N/".
			ArchiveItem_ArchiveItem_Response_XmlSerializer serializer_instance = XmlSerializer.GetSerializer<ArchiveItem_ArchiveItem_Response_XmlSerializer>((ns + ("/" + qname)));
			if ((serializer_instance == null)) {
				// On a miss, a new instance is built and passed to PutSerializer so that later
				// lookups can find it.
				serializer_instance = new ArchiveItem_ArchiveItem_Response_XmlSerializer(qname, ns);
				XmlSerializer.PutSerializer(serializer_instance);
			}
			return serializer_instance;
		}
		
		
		// Serialization method for serializing objects of type: ArchiveItem_ArchiveItem_Response_Wrapper
		public override void Serialize(System.Xml.XmlWriter xmlWriter, ArchiveItem_ArchiveItem_Response_Wrapper objectToSerialize) {
			// With a null ElementName no outer element is opened, and the matching close at the
			// end is skipped as well, so the content lands in whatever element the caller has
			// open.
			if ((this.ElementName != null)) {
				xmlWriter.WriteStartElement(WriterHelper.FixPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			// Extensible properties are written first, so in the output they come before
			// ArchiveSourceFolderId and ItemIds.
			this.m_rTExtensibleProperties_0.Serialize(xmlWriter, objectToSerialize);
			if ((objectToSerialize.ArchiveSourceFolderId != null)) {
				// The folder id is written as ArchiveSourceFolderId in the messages namespace and
				// is left out entirely when null.
				this.m_rArchiveSourceFolderId_0 = TargetFolderId_XmlSerializer.CreateSerializer("ArchiveSourceFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.m_rArchiveSourceFolderId_0.Serialize(xmlWriter, objectToSerialize.ArchiveSourceFolderId);
			}
			if ((objectToSerialize.ItemIds != null)) {
				// The container always uses the fixed prefix m. A non-null but empty array still
				// produces an empty ItemIds element.
				xmlWriter.WriteStartElement("m", "ItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				ItemIdCollection_ItemId_IdCollection_Type[] tMP_arr3 = objectToSerialize.ItemIds;
				int tMP_cnt3 = tMP_arr3.Length;
				for (int tMP_idx3 = 0; (tMP_idx3 < tMP_cnt3); tMP_idx3++) {
					// Each test compares exact runtime types, so an entry whose type is a subclass
					// or any unlisted type writes nothing. Every entry must be non-null because
					// GetType is called on it.
					if ((tMP_arr3[tMP_idx3].GetType() == typeof(ItemId_Wrapper))) {
						this.m_rItemId_1 = ItemId_XmlSerializer.CreateSerializer("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.m_rItemId_1.Serialize(xmlWriter, ((ItemId_Wrapper)(tMP_arr3[tMP_idx3])));
					}
					if ((tMP_arr3[tMP_idx3].GetType() == typeof(OccurrenceItemId_Wrapper))) {
						this.m_rOccurrenceItemId_2 = OccurrenceItemId_XmlSerializer.CreateSerializer("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.m_rOccurrenceItemId_2.Serialize(xmlWriter, ((OccurrenceItemId_Wrapper)(tMP_arr3[tMP_idx3])));
					}
					if ((tMP_arr3[tMP_idx3].GetType() == typeof(RecurringMasterItemId_Wrapper))) {
						this.m_rRecurringMasterItemId_3 = RecurringMasterItemId_XmlSerializer.CreateSerializer("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.m_rRecurringMasterItemId_3.Serialize(xmlWriter, ((RecurringMasterItemId_Wrapper)(tMP_arr3[tMP_idx3])));
					}
					if ((tMP_arr3[tMP_idx3].GetType() == typeof(RecurringMasterItemIdRanges_Wrapper))) {
						this.m_rRecurringMasterItemIdRanges_4 = RecurringMasterItemIdRanges_XmlSerializer.CreateSerializer("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.m_rRecurringMasterItemIdRanges_4.Serialize(xmlWriter, ((RecurringMasterItemIdRanges_Wrapper)(tMP_arr3[tMP_idx3])));
					}
				}
				// Closes ItemIds before the optional outer element so the nesting stays balanced.
				xmlWriter.WriteEndElement();
			}
			if ((this.ElementName != null)) {
				xmlWriter.WriteEndElement();
			}
		}
	}
}
