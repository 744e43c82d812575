/*
 * Writes a CreateManagedFolder_CreateManagedFolder_Request_Wrapper as XML. After the optional
 * outer element and the shared extensible properties, it writes MessageDisposition and
 * SendMeetingInvitations only when their Specified flags are set, then SavedItemFolderId and Items
 * only when they are non-null. Child serializers come from their CreateSerializer caches at the
 * moment each field is written.
 */
namespace Rebex.Exchange {
	using System.Xml;
	using System.Xml.Serialization;
	
	
	internal class CreateManagedFolder_CreateManagedFolder_Request_XmlSerializer : Rebex.Exchange.XmlSerializer<CreateManagedFolder_CreateManagedFolder_Request_Wrapper> {
		
		private TExtensibleProperties_XmlSerializer m_rTExtensibleProperties_0;
		
		/// <summary>
		/// Reassigned each time a non-null SavedItemFolderId is written.
		/// </summary>
		private TargetFolderId_XmlSerializer m_rSavedItemFolderId_1;
		
		/// <summary>
		/// Reassigned each time a non-null Items value is written.
		/// </summary>
		private Items_XmlSerializer m_rItems_2;
		
		
		public CreateManagedFolder_CreateManagedFolder_Request_XmlSerializer(string qname, string ns) : 
				base(qname, ns) {
			this.m_rTExtensibleProperties_0 = TExtensibleProperties_XmlSerializer.CreateSerializer(null, ns);
		}
		
		
		public static CreateManagedFolder_CreateManagedFolder_Request_XmlSerializer CreateSerializer(string qname, string ns) {
			CreateManagedFolder_CreateManagedFolder_Request_XmlSerializer serializer_instance = XmlSerializer.GetSerializer<CreateManagedFolder_CreateManagedFolder_Request_XmlSerializer>((ns + ("/" + qname)));
			if ((serializer_instance == null)) {
				serializer_instance = new CreateManagedFolder_CreateManagedFolder_Request_XmlSerializer(qname, ns);
				XmlSerializer.PutSerializer(serializer_instance);
			}
			return serializer_instance;
		}
		
		
		// Serialization method for serializing objects of type: CreateManagedFolder_CreateManagedFolder_Request_Wrapper
		public override void Serialize(System.Xml.XmlWriter xmlWriter, CreateManagedFolder_CreateManagedFolder_Request_Wrapper objectToSerialize) {
			if ((this.ElementName != null)) {
				xmlWriter.WriteStartElement(WriterHelper.FixPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			this.m_rTExtensibleProperties_0.Serialize(xmlWriter, objectToSerialize);
			// Each optional value is written only when its Specified flag is true; otherwise no
			// element appears, whatever the value holds.
			if ((objectToSerialize.MessageDispositionSpecified == true)) {
				// The value is written through the default converter as a MessageDisposition
				// element in the messages namespace.
				ValueWriter.Write(xmlWriter, objectToSerialize.MessageDisposition, "MessageDisposition", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueConverters.DefaultConverter);
			}
			if ((objectToSerialize.SendMeetingInvitationsSpecified == true)) {
				ValueWriter.Write(xmlWriter, objectToSerialize.SendMeetingInvitations, "SendMeetingInvitations", "http://schemas.microsoft.com/exchange/services/2006/messages", ValueConverters.DefaultConverter);
			}
			// Written as SavedItemFolderId in the messages namespace; skipped when null.
			if ((objectToSerialize.SavedItemFolderId != null)) {
				this.m_rSavedItemFolderId_1 = TargetFolderId_XmlSerializer.CreateSerializer("SavedItemFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.m_rSavedItemFolderId_1.Serialize(xmlWriter, objectToSerialize.SavedItemFolderId);
			}
			if ((objectToSerialize.Items != null)) {
				// Items is handed whole to its own serializer under the name Items, so no
				// container element or per-entry loop is needed here.
				this.m_rItems_2 = Items_XmlSerializer.CreateSerializer("Items", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.m_rItems_2.Serialize(xmlWriter, objectToSerialize.Items);
			}
			// Closes the outer element only when ElementName is non-null, matching the open at the
			// top.
			if ((this.ElementName != null)) {
				xmlWriter.WriteEndElement();
			}
		}
	}
}
