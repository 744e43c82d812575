/*
 * Writes a MoveFolder_MoveFolder_Request_Wrapper by wrapping an optional outer element around
 * output produced entirely by the MarkAllItemsAsRead request serializer. The body therefore has
 * the extensible properties, ToFolderId and FolderIds layout.
 */
namespace Rebex.Exchange {
	using System.Xml;
	using System.Xml.Serialization;
	
	
	internal class MoveFolder_MoveFolder_Request_XmlSerializer : Rebex.Exchange.XmlSerializer<MoveFolder_MoveFolder_Request_Wrapper> {
		
		private MarkAllItemsAsRead_MarkAllItemsAsRead_Request_XmlSerializer m_rMarkAllItemsAsRead_MarkAllItemsAsRead_Request_0;
		
		
		public MoveFolder_MoveFolder_Request_XmlSerializer(string qname, string ns) : 
				base(qname, ns) {
			// Fetched once with a null name and this namespace. The wrapper is passed to it as is,
			// so it must be usable where a MarkAllItemsAsRead wrapper is expected.
			this.m_rMarkAllItemsAsRead_MarkAllItemsAsRead_Request_0 = MarkAllItemsAsRead_MarkAllItemsAsRead_Request_XmlSerializer.CreateSerializer(null, ns);
		}
		
		
		public static MoveFolder_MoveFolder_Request_XmlSerializer CreateSerializer(string qname, string ns) {
			MoveFolder_MoveFolder_Request_XmlSerializer serializer_instance = XmlSerializer.GetSerializer<MoveFolder_MoveFolder_Request_XmlSerializer>((ns + ("/" + qname)));
			if ((serializer_instance == null)) {
				serializer_instance = new MoveFolder_MoveFolder_Request_XmlSerializer(qname, ns);
				XmlSerializer.PutSerializer(serializer_instance);
			}
			return serializer_instance;
		}
		
		
		// Serialization method for serializing objects of type: MoveFolder_MoveFolder_Request_Wrapper
		public override void Serialize(System.Xml.XmlWriter xmlWriter, MoveFolder_MoveFolder_Request_Wrapper objectToSerialize) {
			if ((this.ElementName != null)) {
				xmlWriter.WriteStartElement(WriterHelper.FixPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			// All child content comes from the delegate; this method only adds the optional start
			// and end tags.
			this.m_rMarkAllItemsAsRead_MarkAllItemsAsRead_Request_0.Serialize(xmlWriter, objectToSerialize);
			if ((this.ElementName != null)) {
				xmlWriter.WriteEndElement();
			}
		}
	}
}
