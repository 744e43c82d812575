/*
 * Writes an UpdateFolder_UpdateFolder_Request_Wrapper as XML. After the optional outer element and
 * the shared extensible properties, ConflictResolution is always written. Three optional values
 * follow, each gated by its Specified flag, then SavedItemFolderId when present. Last comes an
 * ItemChanges container whose entries all go to the ItemChange serializer, with no type dispatch.
 */
namespace Rebex.Exchange {
	using System.Xml;
	using System.Xml.Serialization;
	
	
	internal class UpdateFolder_UpdateFolder_Request_XmlSerializer : Rebex.Exchange.XmlSerializer<UpdateFolder_UpdateFolder_Request_Wrapper> {
		
		/// <summary>
		/// Fetched once in the constructor with a null name; it receives the whole wrapper.
		/// </summary>
		private TExtensibleProperties_XmlSerializer m_rTExtensibleProperties_0;
		
		private TargetFolderId_XmlSerializer m_rSavedItemFolderId_1;
		
		/// <summary>
		/// Reassigned on every loop iteration with the same name and namespace pair.
		/// </summary>
		private ItemChange_XmlSerializer m_rItemChange_2;
		
		
		public UpdateFolder_UpdateFolder_Request_XmlSerializer(string qname, string ns) : 
				base(qname, ns) {
			this.m_rTExtensibleProperties_0 = TExtensibleProperties_XmlSerializer.CreateSerializer(null, ns);
		}
		
		
		public static UpdateFolder_UpdateFolder_Request_XmlSerializer CreateSerializer(string qname, string ns) {
			// For example, ns "N" with qname "UpdateFolder" gives the key "N/UpdateFolder".
			UpdateFolder_UpdateFolder_Request_XmlSerializer serializer_instance = XmlSerializer.GetSerializer<UpdateFolder_UpdateFolder_Request_XmlSerializer>((ns + ("/" + qname)));
			if ((serializer_instance == null)) {
				serializer_instance = new UpdateFolder_UpdateFolder_Request_XmlSerializer(qname, ns);
				XmlSerializer.PutSerializer(serializer_instance);
			}
			return serializer_instance;
		}
		
		
		// Serialization method for serializing objects of type: UpdateFolder_UpdateFolder_Request_Wrapper
		public override void Serialize(System.Xml.XmlWriter xmlWriter, UpdateFolder_UpdateFolder_Request_Wrapper objectToSerialize) {
			// A null ElementName suppresses both the start element and the final end element.
			if ((this.ElementName != null)) {
				xmlWriter.WriteStartElement(WriterHelper.FixPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			this.m_rTExtensibleProperties_0.Serialize(xmlWriter, objectToSerialize);
			// ConflictResolution is unconditional, so it is written even when it holds its default
			// value.
			ValueWriter.Write(xmlWriter, objectToSerialize.ConflictResolution, "ConflictResolution", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueConverters.DefaultConverter);
			// MessageDisposition, SendMeetingInvitationsOrCancellations and SuppressReadReceipts
			// each appear only when their Specified flag is true, and in that order.
			if ((objectToSerialize.MessageDispositionSpecified == true)) {
				ValueWriter.Write(xmlWriter, objectToSerialize.MessageDisposition, "MessageDisposition", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueConverters.DefaultConverter);
			}
			if ((objectToSerialize.SendMeetingInvitationsOrCancellationsSpecified == true)) {
				ValueWriter.Write(xmlWriter, objectToSerialize.SendMeetingInvitationsOrCancellations, "SendMeetingInvitationsOrCancellations", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueConverters.DefaultConverter);
			}
			if ((objectToSerialize.SuppressReadReceiptsSpecified == true)) {
				ValueWriter.Write(xmlWriter, objectToSerialize.SuppressReadReceipts, "SuppressReadReceipts", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueConverters.DefaultConverter);
			}
			if ((objectToSerialize.SavedItemFolderId != null)) {
				// Written as SavedItemFolderId in the messages namespace, after the flagged
				// values.
				this.m_rSavedItemFolderId_1 = TargetFolderId_XmlSerializer.CreateSerializer("SavedItemFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.m_rSavedItemFolderId_1.Serialize(xmlWriter, objectToSerialize.SavedItemFolderId);
			}
			if ((objectToSerialize.ItemChanges != null)) {
				// ItemChanges uses prefix m and is written even for an empty array. For example,
				// two entries give two ItemChange children in the types namespace.
				xmlWriter.WriteStartElement("m", "ItemChanges", "http://schemas.microsoft.com/exchange/services/2006/messages");
				ItemChange_Type[] tMP_arr8 = objectToSerialize.ItemChanges;
				int tMP_cnt8 = tMP_arr8.Length;
				for (int tMP_idx8 = 0; (tMP_idx8 < tMP_cnt8); tMP_idx8++) {
					this.m_rItemChange_2 = ItemChange_XmlSerializer.CreateSerializer("ItemChange", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.m_rItemChange_2.Serialize(xmlWriter, tMP_arr8[tMP_idx8]);
				}
				xmlWriter.WriteEndElement();
			}
			if ((this.ElementName != null)) {
				xmlWriter.WriteEndElement();
			}
		}
	}
}
