/*
 * Writes an UpdateItem_UpdateItem_Response_Wrapper as XML. After the optional outer element and
 * the shared extensible properties, it writes ItemId when present, then an Updates container and
 * an Attachments container. Entries in both containers are sent to the serializer matching their
 * exact runtime type. MakeItemImmutable is written last, and only when its Specified flag is set.
 */
namespace Rebex.Exchange {
	using System.Xml;
	using System.Xml.Serialization;
	
	
	internal class UpdateItem_UpdateItem_Response_XmlSerializer : Rebex.Exchange.XmlSerializer<UpdateItem_UpdateItem_Response_Wrapper> {
		
		/// <summary>
		/// Fetched once in the constructor with a null name; it receives the whole wrapper.
		/// </summary>
		private TExtensibleProperties_XmlSerializer m_rTExtensibleProperties_0;
		
		/// <summary>
		/// Reassigned each time a non-null ItemId is written.
		/// </summary>
		private ItemId_XmlSerializer m_rItemId_0;
		
		/// <summary>
		/// The update and attachment serializers stay null until an entry of their type is written,
		/// and are reassigned for each such entry.
		/// </summary>
		private AppendToItemField_XmlSerializer m_rAppendToItemField_1;
		
		private DeleteItemField_XmlSerializer m_rDeleteItemField_2;
		
		private SetItemField_XmlSerializer m_rSetItemField_3;
		
		private ItemAttachment_XmlSerializer m_rItemAttachment_4;
		
		private FileAttachment_XmlSerializer m_rFileAttachment_5;
		
		
		public UpdateItem_UpdateItem_Response_XmlSerializer(string qname, string ns) : 
				base(qname, ns) {
			this.m_rTExtensibleProperties_0 = TExtensibleProperties_XmlSerializer.CreateSerializer(null, ns);
		}
		
		
		public static UpdateItem_UpdateItem_Response_XmlSerializer CreateSerializer(string qname, string ns) {
			// For example, ns "N" with qname "UpdateItem" gives the key "N/UpdateItem".
			UpdateItem_UpdateItem_Response_XmlSerializer serializer_instance = XmlSerializer.GetSerializer<UpdateItem_UpdateItem_Response_XmlSerializer>((ns + ("/" + qname)));
			if ((serializer_instance == null)) {
				serializer_instance = new UpdateItem_UpdateItem_Response_XmlSerializer(qname, ns);
				XmlSerializer.PutSerializer(serializer_instance);
			}
			return serializer_instance;
		}
		
		
		// Serialization method for serializing objects of type: UpdateItem_UpdateItem_Response_Wrapper
		public override void Serialize(System.Xml.XmlWriter xmlWriter, UpdateItem_UpdateItem_Response_Wrapper objectToSerialize) {
			// A null ElementName skips the start element here and the end element at the bottom.
			if ((this.ElementName != null)) {
				xmlWriter.WriteStartElement(WriterHelper.FixPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			this.m_rTExtensibleProperties_0.Serialize(xmlWriter, objectToSerialize);
			if ((objectToSerialize.ItemId != null)) {
				// This ItemId is written in the messages namespace, unlike the ids inside ItemIds
				// lists elsewhere, which use the types namespace.
				this.m_rItemId_0 = ItemId_XmlSerializer.CreateSerializer("ItemId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.m_rItemId_0.Serialize(xmlWriter, objectToSerialize.ItemId);
			}
			if ((objectToSerialize.Updates != null)) {
				// Updates uses prefix m and appears even when the array is empty.
				xmlWriter.WriteStartElement("m", "Updates", "http://schemas.microsoft.com/exchange/services/2006/messages");
				Update_Type[] tMP_arr6 = objectToSerialize.Updates;
				int tMP_cnt6 = tMP_arr6.Length;
				for (int tMP_idx6 = 0; (tMP_idx6 < tMP_cnt6); tMP_idx6++) {
					// Only exact AppendToItemField, DeleteItemField and SetItemField wrappers
					// write output. Entries of other types are skipped, and a null entry fails at
					// GetType.
					if ((tMP_arr6[tMP_idx6].GetType() == typeof(AppendToItemField_Wrapper))) {
						this.m_rAppendToItemField_1 = AppendToItemField_XmlSerializer.CreateSerializer("AppendToItemField", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.m_rAppendToItemField_1.Serialize(xmlWriter, ((AppendToItemField_Wrapper)(tMP_arr6[tMP_idx6])));
					}
					if ((tMP_arr6[tMP_idx6].GetType() == typeof(DeleteItemField_Wrapper))) {
						this.m_rDeleteItemField_2 = DeleteItemField_XmlSerializer.CreateSerializer("DeleteItemField", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.m_rDeleteItemField_2.Serialize(xmlWriter, ((DeleteItemField_Wrapper)(tMP_arr6[tMP_idx6])));
					}
					if ((tMP_arr6[tMP_idx6].GetType() == typeof(SetItemField_Wrapper))) {
						this.m_rSetItemField_3 = SetItemField_XmlSerializer.CreateSerializer("SetItemField", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.m_rSetItemField_3.Serialize(xmlWriter, ((SetItemField_Wrapper)(tMP_arr6[tMP_idx6])));
					}
				}
				xmlWriter.WriteEndElement();
			}
			if ((objectToSerialize.Attachments != null)) {
				// Attachments comes after Updates. Each entry is written as ItemAttachment or
				// FileAttachment by its exact type, and any other type writes nothing.
				xmlWriter.WriteStartElement("m", "Attachments", "http://schemas.microsoft.com/exchange/services/2006/messages");
				Attachment_Type[] tMP_arr7 = objectToSerialize.Attachments;
				int tMP_cnt7 = tMP_arr7.Length;
				for (int tMP_idx7 = 0; (tMP_idx7 < tMP_cnt7); tMP_idx7++) {
					if ((tMP_arr7[tMP_idx7].GetType() == typeof(ItemAttachment_Wrapper))) {
						this.m_rItemAttachment_4 = ItemAttachment_XmlSerializer.CreateSerializer("ItemAttachment", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.m_rItemAttachment_4.Serialize(xmlWriter, ((ItemAttachment_Wrapper)(tMP_arr7[tMP_idx7])));
					}
					if ((tMP_arr7[tMP_idx7].GetType() == typeof(FileAttachment_Wrapper))) {
						this.m_rFileAttachment_5 = FileAttachment_XmlSerializer.CreateSerializer("FileAttachment", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.m_rFileAttachment_5.Serialize(xmlWriter, ((FileAttachment_Wrapper)(tMP_arr7[tMP_idx7])));
					}
				}
				xmlWriter.WriteEndElement();
			}
			// Written through the Boolean converter only when the flag is true; otherwise no
			// element appears, whatever the value.
			if ((objectToSerialize.MakeItemImmutableSpecified == true)) {
				ValueWriter.Write(xmlWriter, objectToSerialize.MakeItemImmutable, "MakeItemImmutable", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueConverters.BooleanConverter);
			}
			// Closes the outer element only if one was opened at the start.
			if ((this.ElementName != null)) {
				xmlWriter.WriteEndElement();
			}
		}
	}
}
