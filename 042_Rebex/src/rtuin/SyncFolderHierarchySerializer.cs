/*
 * Serializes a folder-hierarchy sync request. It writes the base content, an optional FolderShape,
 * an optional SyncFolderId, and a SyncState string, in that order, inside an optional wrapper
 * element. GetInstance reuses or registers the instance through wdrjs under the namespace/element
 * key.
 */
namespace rtuin
{
	internal class SyncFolderHierarchySerializer : fsdzc<krwft>
	{
		private bpjhc baseSerializer;
		private aixhz folderShapeSerializer;
		private xaiqt syncFolderIdSerializer;
		
		public static SyncFolderHierarchySerializer GetInstance(string elementName, string xmlNamespace)
		{
			SyncFolderHierarchySerializer instance = wdrjs.pbdvx<SyncFolderHierarchySerializer>(xmlNamespace + "/" + elementName);
			
			if (instance != null)
			{
				return instance;
			}
			
			instance = new SyncFolderHierarchySerializer(elementName, xmlNamespace);
			wdrjs.qcusm(instance);
			return instance;
		}
		
		public SyncFolderHierarchySerializer(string elementName, string xmlNamespace) : 
				base(elementName, xmlNamespace)
		{
			// The base part is fetched with a null element name so that it does not open a second
			// element.
			this.baseSerializer = bpjhc.ppsao(null, xmlNamespace);
		}
		
		public override void yybsn(System.Xml.XmlWriter writer, krwft value)
		{
			if (this.roqst != null)
			{
				writer.WriteStartElement(fkuaa.qwztb(this.rzbac), this.roqst, this.rzbac);
			}
			
			this.baseSerializer.dresv(writer, value);
			
			// FolderShape and SyncFolderId are each left out when their field is null. Both are
			// written in the messages namespace.
			if (value.vcwbx != null)
			{
				this.folderShapeSerializer = aixhz.wfajx("FolderShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.folderShapeSerializer.yybsn(writer, value.vcwbx);
			}
			
			if (value.mzqer != null)
			{
				this.syncFolderIdSerializer = xaiqt.piknl("SyncFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.syncFolderIdSerializer.yybsn(writer, value.mzqer);
			}
			
			// SyncState goes through vjliv.vlxbk with no null check here, so whether a null oylev
			// writes anything depends on that helper.
			vjliv.vlxbk(writer, value.oylev, "SyncState", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
			
			if (this.roqst != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
