/*
 * Writes a MoveItem_MoveItem_Response_Wrapper by placing an optional outer element around output
 * produced entirely by the CopyItem response serializer. The body has the same extensible
 * properties, ToFolderId, ItemIds and ReturnNewItemIds layout.
 */
namespace Rebex.Exchange {
	using System.Xml;
	using System.Xml.Serialization;
	
	
	internal class MoveItem_MoveItem_Response_XmlSerializer : Rebex.Exchange.XmlSerializer<MoveItem_MoveItem_Response_Wrapper> {
		
		private CopyItem_CopyItem_Response_XmlSerializer m_rCopyItem_CopyItem_Response_0;
		
		
		public MoveItem_MoveItem_Response_XmlSerializer(string qname, string ns) : 
				base(qname, ns) {
			// Fetched once with a null name and this namespace, which gives the lookup key ns +
			// "/".
			this.m_rCopyItem_CopyItem_Response_0 = CopyItem_CopyItem_Response_XmlSerializer.CreateSerializer(null, ns);
		}
		
		
		public static MoveItem_MoveItem_Response_XmlSerializer CreateSerializer(string qname, string ns) {
			MoveItem_MoveItem_Response_XmlSerializer serializer_instance = XmlSerializer.GetSerializer<MoveItem_MoveItem_Response_XmlSerializer>((ns + ("/" + qname)));
			if ((serializer_instance == null)) {
				serializer_instance = new MoveItem_MoveItem_Response_XmlSerializer(qname, ns);
				XmlSerializer.PutSerializer(serializer_instance);
			}
			return serializer_instance;
		}
		
		
		// Serialization method for serializing objects of type: MoveItem_MoveItem_Response_Wrapper
		public override void Serialize(System.Xml.XmlWriter xmlWriter, MoveItem_MoveItem_Response_Wrapper objectToSerialize) {
			if ((this.ElementName != null)) {
				xmlWriter.WriteStartElement(WriterHelper.FixPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			// The delegate writes every child element; this method only adds the optional wrapper.
			this.m_rCopyItem_CopyItem_Response_0.Serialize(xmlWriter, objectToSerialize);
			if ((this.ElementName != null)) {
				xmlWriter.WriteEndElement();
			}
		}
	}
}
