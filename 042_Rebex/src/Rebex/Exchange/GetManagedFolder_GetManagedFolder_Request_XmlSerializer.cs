/*
 * Writes a GetManagedFolder_GetManagedFolder_Request_Wrapper as XML. It writes the optional outer
 * element, then the shared extensible properties, then a FolderChanges container. Each entry in
 * the container is written by the FolderChange serializer without any type dispatch.
 */
namespace Rebex.Exchange {
	using System.Xml;
	using System.Xml.Serialization;
	
	
	internal class GetManagedFolder_GetManagedFolder_Request_XmlSerializer : Rebex.Exchange.XmlSerializer<GetManagedFolder_GetManagedFolder_Request_Wrapper> {
		
		/// <summary>
		/// Fetched once in the constructor with a null name; it receives the whole wrapper.
		/// </summary>
		private TExtensibleProperties_XmlSerializer m_rTExtensibleProperties_0;
		
		/// <summary>
		/// Reassigned on every loop iteration with the same name and namespace pair.
		/// </summary>
		private FolderChange_XmlSerializer m_rFolderChange_1;
		
		
		public GetManagedFolder_GetManagedFolder_Request_XmlSerializer(string qname, string ns) : 
				base(qname, ns) {
			this.m_rTExtensibleProperties_0 = TExtensibleProperties_XmlSerializer.CreateSerializer(null, ns);
		}
		
		
		public static GetManagedFolder_GetManagedFolder_Request_XmlSerializer CreateSerializer(string qname, string ns) {
			GetManagedFolder_GetManagedFolder_Request_XmlSerializer serializer_instance = XmlSerializer.GetSerializer<GetManagedFolder_GetManagedFolder_Request_XmlSerializer>((ns + ("/" + qname)));
			if ((serializer_instance == null)) {
				serializer_instance = new GetManagedFolder_GetManagedFolder_Request_XmlSerializer(qname, ns);
				XmlSerializer.PutSerializer(serializer_instance);
			}
			return serializer_instance;
		}
		
		
		// Serialization method for serializing objects of type: GetManagedFolder_GetManagedFolder_Request_Wrapper
		public override void Serialize(System.Xml.XmlWriter xmlWriter, GetManagedFolder_GetManagedFolder_Request_Wrapper objectToSerialize) {
			// A null ElementName skips both the start element and the closing end element.
			if ((this.ElementName != null)) {
				xmlWriter.WriteStartElement(WriterHelper.FixPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			this.m_rTExtensibleProperties_0.Serialize(xmlWriter, objectToSerialize);
			if ((objectToSerialize.FolderChanges != null)) {
				// FolderChanges uses prefix m and is written even for an empty array. For example,
				// three entries give three FolderChange children in the types namespace.
				xmlWriter.WriteStartElement("m", "FolderChanges", "http://schemas.microsoft.com/exchange/services/2006/messages");
				FolderChange_Type[] tMP_arr11 = objectToSerialize.FolderChanges;
				int tMP_cnt11 = tMP_arr11.Length;
				for (int tMP_idx11 = 0; (tMP_idx11 < tMP_cnt11); tMP_idx11++) {
					this.m_rFolderChange_1 = FolderChange_XmlSerializer.CreateSerializer("FolderChange", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.m_rFolderChange_1.Serialize(xmlWriter, tMP_arr11[tMP_idx11]);
				}
				xmlWriter.WriteEndElement();
			}
			if ((this.ElementName != null)) {
				xmlWriter.WriteEndElement();
			}
		}
	}
}
