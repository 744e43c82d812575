/*
 * Writes a GetFolder_GetFolder_Request_Wrapper as XML. After the optional outer element and the
 * shared extensible properties, it writes ParentFolderId when present, then a RelativeFolderPath
 * container. Each path entry goes to one of five folder serializers chosen by its exact runtime
 * type. Child serializers are fetched from their CreateSerializer caches as each entry is written.
 */
namespace Rebex.Exchange {
	using System.Xml;
	using System.Xml.Serialization;
	
	
	internal class GetFolder_GetFolder_Request_XmlSerializer : Rebex.Exchange.XmlSerializer<GetFolder_GetFolder_Request_Wrapper> {
		
		/// <summary>
		/// Fetched once in the constructor with a null name; it receives the whole wrapper.
		/// </summary>
		private TExtensibleProperties_XmlSerializer m_rTExtensibleProperties_0;
		
		/// <summary>
		/// Reassigned each time a non-null ParentFolderId is written.
		/// </summary>
		private TargetFolderId_XmlSerializer m_rParentFolderId_1;
		
		/// <summary>
		/// The five folder serializers stay null until an entry of their type is written, and are
		/// reassigned for every such entry.
		/// </summary>
		private CalendarFolder_XmlSerializer m_rCalendarFolder_2;
		
		private Folder_XmlSerializer m_rFolder_3;
		
		private TasksFolder_XmlSerializer m_rTasksFolder_4;
		
		private ContactsFolder_XmlSerializer m_rContactsFolder_5;
		
		private SearchFolder_XmlSerializer m_rSearchFolder_6;
		
		
		public GetFolder_GetFolder_Request_XmlSerializer(string qname, string ns) : 
				base(qname, ns) {
			this.m_rTExtensibleProperties_0 = TExtensibleProperties_XmlSerializer.CreateSerializer(null, ns);
		}
		
		
		public static GetFolder_GetFolder_Request_XmlSerializer CreateSerializer(string qname, string ns) {
			// For example, ns "N" with qname "GetFolder" gives the key "N/GetFolder".
			GetFolder_GetFolder_Request_XmlSerializer serializer_instance = XmlSerializer.GetSerializer<GetFolder_GetFolder_Request_XmlSerializer>((ns + ("/" + qname)));
			if ((serializer_instance == null)) {
				serializer_instance = new GetFolder_GetFolder_Request_XmlSerializer(qname, ns);
				XmlSerializer.PutSerializer(serializer_instance);
			}
			return serializer_instance;
		}
		
		
		// Serialization method for serializing objects of type: GetFolder_GetFolder_Request_Wrapper
		public override void Serialize(System.Xml.XmlWriter xmlWriter, GetFolder_GetFolder_Request_Wrapper objectToSerialize) {
			// A null ElementName suppresses both the start element and the final end element.
			if ((this.ElementName != null)) {
				xmlWriter.WriteStartElement(WriterHelper.FixPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			this.m_rTExtensibleProperties_0.Serialize(xmlWriter, objectToSerialize);
			if ((objectToSerialize.ParentFolderId != null)) {
				// Written as ParentFolderId in the messages namespace, ahead of the path.
				this.m_rParentFolderId_1 = TargetFolderId_XmlSerializer.CreateSerializer("ParentFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.m_rParentFolderId_1.Serialize(xmlWriter, objectToSerialize.ParentFolderId);
			}
			if ((objectToSerialize.RelativeFolderPath != null)) {
				// RelativeFolderPath uses prefix m and is written even for an empty array. The
				// entries are written in array order.
				xmlWriter.WriteStartElement("m", "RelativeFolderPath", "http://schemas.microsoft.com/exchange/services/2006/messages");
				RootFolderId_Type[] tMP_arr10 = objectToSerialize.RelativeFolderPath;
				int tMP_cnt10 = tMP_arr10.Length;
				for (int tMP_idx10 = 0; (tMP_idx10 < tMP_cnt10); tMP_idx10++) {
					// Only exact CalendarFolder, Folder, TasksFolder, ContactsFolder and
					// SearchFolder wrappers produce output. At most one test can match, entries of
					// other types are skipped, and a null entry fails at GetType.
					if ((tMP_arr10[tMP_idx10].GetType() == typeof(CalendarFolder_Wrapper))) {
						this.m_rCalendarFolder_2 = CalendarFolder_XmlSerializer.CreateSerializer("CalendarFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.m_rCalendarFolder_2.Serialize(xmlWriter, ((CalendarFolder_Wrapper)(tMP_arr10[tMP_idx10])));
					}
					if ((tMP_arr10[tMP_idx10].GetType() == typeof(Folder_Wrapper))) {
						this.m_rFolder_3 = Folder_XmlSerializer.CreateSerializer("Folder", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.m_rFolder_3.Serialize(xmlWriter, ((Folder_Wrapper)(tMP_arr10[tMP_idx10])));
					}
					if ((tMP_arr10[tMP_idx10].GetType() == typeof(TasksFolder_Wrapper))) {
						this.m_rTasksFolder_4 = TasksFolder_XmlSerializer.CreateSerializer("TasksFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.m_rTasksFolder_4.Serialize(xmlWriter, ((TasksFolder_Wrapper)(tMP_arr10[tMP_idx10])));
					}
					if ((tMP_arr10[tMP_idx10].GetType() == typeof(ContactsFolder_Wrapper))) {
						this.m_rContactsFolder_5 = ContactsFolder_XmlSerializer.CreateSerializer("ContactsFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.m_rContactsFolder_5.Serialize(xmlWriter, ((ContactsFolder_Wrapper)(tMP_arr10[tMP_idx10])));
					}
					if ((tMP_arr10[tMP_idx10].GetType() == typeof(SearchFolder_Wrapper))) {
						this.m_rSearchFolder_6 = SearchFolder_XmlSerializer.CreateSerializer("SearchFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.m_rSearchFolder_6.Serialize(xmlWriter, ((SearchFolder_Wrapper)(tMP_arr10[tMP_idx10])));
					}
				}
				// Closes RelativeFolderPath before the optional outer element.
				xmlWriter.WriteEndElement();
			}
			if ((this.ElementName != null)) {
				xmlWriter.WriteEndElement();
			}
		}
	}
}
