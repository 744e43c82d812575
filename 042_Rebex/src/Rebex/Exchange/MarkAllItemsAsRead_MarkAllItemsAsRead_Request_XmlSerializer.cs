/*
 * Writes a MarkAllItemsAsRead_MarkAllItemsAsRead_Request_Wrapper as XML. After the optional outer
 * element and the shared extensible properties, it writes ToFolderId when present, then a
 * FolderIds container. Each id in the container is written as FolderId or DistinguishedFolderId by
 * its exact runtime type. The EmptyFolder and MoveFolder request serializers fetch this class with
 * a null name and pass their wrappers to it, so changes here alter their output too.
 */
namespace Rebex.Exchange {
	using System.Xml;
	using System.Xml.Serialization;
	
	
	internal class MarkAllItemsAsRead_MarkAllItemsAsRead_Request_XmlSerializer : Rebex.Exchange.XmlSerializer<MarkAllItemsAsRead_MarkAllItemsAsRead_Request_Wrapper> {
		
		/// <summary>
		/// Fetched once in the constructor with a null name; it receives the whole wrapper.
		/// </summary>
		private TExtensibleProperties_XmlSerializer m_rTExtensibleProperties_0;
		
		/// <summary>
		/// Reassigned each time a non-null ToFolderId is written.
		/// </summary>
		private TargetFolderId_XmlSerializer m_rToFolderId_1;
		
		private FolderId_XmlSerializer m_rFolderId_2;
		
		private DistinguishedFolderId_XmlSerializer m_rDistinguishedFolderId_3;
		
		
		public MarkAllItemsAsRead_MarkAllItemsAsRead_Request_XmlSerializer(string qname, string ns) : 
				base(qname, ns) {
			this.m_rTExtensibleProperties_0 = TExtensibleProperties_XmlSerializer.CreateSerializer(null, ns);
		}
		
		
		public static MarkAllItemsAsRead_MarkAllItemsAsRead_Request_XmlSerializer CreateSerializer(string qname, string ns) {
			// For example, ns "N" with a null qname, as used by the delegating serializers, is
			// looked up as "N/".
			MarkAllItemsAsRead_MarkAllItemsAsRead_Request_XmlSerializer serializer_instance = XmlSerializer.GetSerializer<MarkAllItemsAsRead_MarkAllItemsAsRead_Request_XmlSerializer>((ns + ("/" + qname)));
			if ((serializer_instance == null)) {
				serializer_instance = new MarkAllItemsAsRead_MarkAllItemsAsRead_Request_XmlSerializer(qname, ns);
				XmlSerializer.PutSerializer(serializer_instance);
			}
			return serializer_instance;
		}
		
		
		// Serialization method for serializing objects of type: MarkAllItemsAsRead_MarkAllItemsAsRead_Request_Wrapper
		public override void Serialize(System.Xml.XmlWriter xmlWriter, MarkAllItemsAsRead_MarkAllItemsAsRead_Request_Wrapper objectToSerialize) {
			// A null ElementName means the caller's open element receives the children directly,
			// and no end element is written at the bottom.
			if ((this.ElementName != null)) {
				xmlWriter.WriteStartElement(WriterHelper.FixPrefix(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			this.m_rTExtensibleProperties_0.Serialize(xmlWriter, objectToSerialize);
			if ((objectToSerialize.ToFolderId != null)) {
				// Written as ToFolderId in the messages namespace, before FolderIds.
				this.m_rToFolderId_1 = TargetFolderId_XmlSerializer.CreateSerializer("ToFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.m_rToFolderId_1.Serialize(xmlWriter, objectToSerialize.ToFolderId);
			}
			if ((objectToSerialize.FolderIds != null)) {
				// FolderIds uses prefix m and appears even when the array is empty.
				xmlWriter.WriteStartElement("m", "FolderIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				BaseFolderId_Type[] tMP_arr12 = objectToSerialize.FolderIds;
				int tMP_cnt12 = tMP_arr12.Length;
				for (int tMP_idx12 = 0; (tMP_idx12 < tMP_cnt12); tMP_idx12++) {
					// Exact-type tests mean at most one branch runs for each entry. Entries of
					// other types are dropped, and a null entry fails at GetType.
					if ((tMP_arr12[tMP_idx12].GetType() == typeof(FolderId_Wrapper))) {
						this.m_rFolderId_2 = FolderId_XmlSerializer.CreateSerializer("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.m_rFolderId_2.Serialize(xmlWriter, ((FolderId_Wrapper)(tMP_arr12[tMP_idx12])));
					}
					if ((tMP_arr12[tMP_idx12].GetType() == typeof(DistinguishedFolderId_Wrapper))) {
						this.m_rDistinguishedFolderId_3 = DistinguishedFolderId_XmlSerializer.CreateSerializer("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.m_rDistinguishedFolderId_3.Serialize(xmlWriter, ((DistinguishedFolderId_Wrapper)(tMP_arr12[tMP_idx12])));
					}
				}
				xmlWriter.WriteEndElement();
			}
			if ((this.ElementName != null)) {
				xmlWriter.WriteEndElement();
			}
		}
	}
}
