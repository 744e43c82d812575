/*
 * Writes a CreateItem_CreateItem_Response_Wrapper by placing an optional outer element around
 * output produced entirely by the CopyItem response serializer. The wrapper is passed to that
 * serializer as is, so the body has the same extensible properties, ToFolderId, ItemIds and
 * ReturnNewItemIds layout.
 */
namespace Rebex.Exchange {
	using System.Xml;
	using System.Xml.Serialization;
	
	
	internal class CreateItem_CreateItem_Response_XmlSerializer : Rebex.Exchange.XmlSerializer<CreateItem_CreateItem_Response_Wrapper> {
		
		private CopyItem_CopyItem_Response_XmlSerializer m_rCopyItem_CopyItem_Response_0;
		
		
		public CreateItem_CreateItem_Response_XmlSerializer(string qname, string ns) : 
				base(qname, ns) {
			// Fetched once with a null name and this serializer's namespace, so it is looked up
			// under ns + "/".
			this.m_rCopyItem_CopyItem_Response_0 = CopyItem_CopyItem_Response_XmlSerializer.CreateSerializer(null, ns);
		}
		
		
		public static CreateItem_CreateItem_Response_XmlSerializer CreateSerializer(string qname, string ns) {
			CreateItem_CreateItem_Response_XmlSerializer serializer_instance = XmlSerializer.GetSerializer<CreateItem_CreateItem_Response_XmlSerializer>((ns + ("/" + qname)));
			if ((serializer_instance == null)) {
				serializer_instance = new CreateItem_CreateItem_Response_XmlSerializer(qname, ns);
				XmlSerializer.PutSerializer(serializer_instance);
			}
			return serializer_instance;
		}
		
		
		// Serialization method for serializing objects of type: CreateItem_CreateItem_Response_Wrapper
		public override void Serialize(System.Xml.XmlWriter xmlWriter, CreateItem_CreateItem_Response_Wrapper objectToSerialize) {
			if ((this.ElementName != null)) {
				xmlWriter.WriteStartElement(WriterHelper.FixPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			// All child content comes from the delegate; this method adds only the start and end
			// of the optional outer element.
			this.m_rCopyItem_CopyItem_Response_0.Serialize(xmlWriter, objectToSerialize);
			if ((this.ElementName != null)) {
				xmlWriter.WriteEndElement();
			}
		}
	}
}
