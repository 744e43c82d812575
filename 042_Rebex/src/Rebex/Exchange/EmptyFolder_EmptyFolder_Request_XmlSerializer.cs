/*
 * Writes an EmptyFolder_EmptyFolder_Request_Wrapper by placing an optional outer element around
 * output produced entirely by the MarkAllItemsAsRead request serializer. The body therefore has
 * that serializer's extensible properties, ToFolderId and FolderIds layout.
 */
namespace Rebex.Exchange {
	using System.Xml;
	using System.Xml.Serialization;
	
	
	internal class EmptyFolder_EmptyFolder_Request_XmlSerializer : Rebex.Exchange.XmlSerializer<EmptyFolder_EmptyFolder_Request_Wrapper> {
		
		private MarkAllItemsAsRead_MarkAllItemsAsRead_Request_XmlSerializer m_rMarkAllItemsAsRead_MarkAllItemsAsRead_Request_0;
		
		
		public EmptyFolder_EmptyFolder_Request_XmlSerializer(string qname, string ns) : 
				base(qname, ns) {
			// Fetched once with a null name and this namespace. The same wrapper object is passed
			// to it on every call, so the wrapper must be usable where a MarkAllItemsAsRead
			// wrapper is expected.
			this.m_rMarkAllItemsAsRead_MarkAllItemsAsRead_Request_0 = MarkAllItemsAsRead_MarkAllItemsAsRead_Request_XmlSerializer.CreateSerializer(null, ns);
		}
		
		
		public static EmptyFolder_EmptyFolder_Request_XmlSerializer CreateSerializer(string qname, string ns) {
			EmptyFolder_EmptyFolder_Request_XmlSerializer serializer_instance = XmlSerializer.GetSerializer<EmptyFolder_EmptyFolder_Request_XmlSerializer>((ns + ("/" + qname)));
			if ((serializer_instance == null)) {
				serializer_instance = new EmptyFolder_EmptyFolder_Request_XmlSerializer(qname, ns);
				XmlSerializer.PutSerializer(serializer_instance);
			}
			return serializer_instance;
		}
		
		
		// Serialization method for serializing objects of type: EmptyFolder_EmptyFolder_Request_Wrapper
		public override void Serialize(System.Xml.XmlWriter xmlWriter, EmptyFolder_EmptyFolder_Request_Wrapper objectToSerialize) {
			if ((this.ElementName != null)) {
				xmlWriter.WriteStartElement(WriterHelper.FixPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			// The delegate writes all child content; this method only adds the optional start and
			// end tags.
			this.m_rMarkAllItemsAsRead_MarkAllItemsAsRead_Request_0.Serialize(xmlWriter, objectToSerialize);
			if ((this.ElementName != null)) {
				xmlWriter.WriteEndElement();
			}
		}
	}
}
